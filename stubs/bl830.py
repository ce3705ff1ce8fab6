#!/usr/bin/env python3
"""Stand-in for a BL-830 serial Bluetooth adapter, at the far end of a serial line.

It opens a pseudo-terminal and links its slave end under the port name it is given (COM7, say)
in the current folder, where Mono opens that PortName. It answers the commands the wizard sends,
but only while the line's rate, parity and stop bits are its own: a real adapter hears noise
otherwise (a pseudo-terminal keeps no even parity: even and none are heard alike). It prints each
command it takes and its settings after each.

    stubs/bl830.py COM7 [--rate 9600] [--parity none|even|odd] [--stopbits 1|2]
                        [--model BL-830] [--address 0017E9000830] [--part None]
"""
import argparse
import os
import signal
import sys
import termios
import tty

SPEEDS = {getattr(termios, name): int(name[1:]) for name in dir(termios)
          if name[:1] == 'B' and name[1:].isdigit()}


def heard_as(parity):
    """A Linux pseudo-terminal drops PARENB and keeps PARODD, so even parity reads as none."""
    return 'odd' if parity == 'odd' else 'none'


def line_settings(fd):
    """The rate, parity and stop bits the far end has set on the line."""
    attributes = termios.tcgetattr(fd)
    cflag, ospeed = attributes[2], attributes[5]
    return SPEEDS.get(ospeed), 'odd' if cflag & termios.PARODD else 'none', 2 if cflag & termios.CSTOPB else 1


class Adapter:
    def __init__(self, master, args):
        self.master = master
        self.settings = {'model': args.model, 'ladd': args.address, 'part': args.part,
                         'cset': args.rate, 'parity': args.parity, 'stopbits': args.stopbits}
        self.line = ''
        self.pending = None

    def reply(self, text):
        os.write(self.master, text.encode('ascii'))

    def show(self, command):
        if command:
            print('took', repr(command))
        print('state\t' + '\t'.join('%s=%s' % item for item in sorted(self.settings.items())), flush=True)

    def hear(self, data, line):
        """Takes the bytes that arrived while the line was set as line says."""
        noise = 0
        for c in data.decode('latin-1'):
            own = (self.settings['cset'], heard_as(self.settings['parity']), self.settings['stopbits'])
            if line != own:
                noise += 1
            elif self.pending and not self.line and c not in '\r\n':
                name, value = self.pending
                self.pending = None
                if c in 'Yy':
                    self.settings[name] = value
                    self.reply('\r\nOK\r\n')
                    self.show(name + '=' + value + ' Y')
                else:
                    self.line = c
            elif c in '\r\n':
                if self.line:
                    self.take(self.line.strip())
                self.line = ''
            else:
                self.line += c
        if noise:
            print('noise: %d bytes at %s %s %s' % ((noise,) + line), flush=True)

    def take(self, command):
        settings = self.settings
        name, equals, value = command.partition('=')
        value = value.strip()
        if command == 'ver':
            self.reply('%s Version 1.0\r\n' % settings['model'])
        elif command == 'ladd':
            self.reply('Local Address: %s (%s)\r\n' % (settings['ladd'], settings['model']))
        elif command == 'part':
            self.reply('%s\r\n' % settings['part'])
        elif command == 'delpart':
            settings['part'] = 'None'
            self.reply('OK\r\n')
        elif not equals or not name:
            self.reply('ERROR\r\n')
        elif name in ('dflt', 'menu'):
            self.pending = (name, value)
            self.reply('Are you sure? (Y/N) ')
        elif name == 'cset':
            if not value.isdigit() or int(value) not in SPEEDS.values():
                self.reply('ERROR\r\n')
            else:
                self.reply('OK\r\n')
                # Within scr=1 ... scr=0 the new rate waits for the batch to end.
                settings['cset' if settings.get('scr') != '1' else 'newrate'] = int(value)
        elif command == 'scr=0' and 'newrate' in settings:
            settings['scr'] = value
            settings['cset'] = settings.pop('newrate')
            self.reply('OK\r\n')
        else:
            settings[name] = value
            self.reply('OK\r\n')
        self.show(command)


def main():
    parser = argparse.ArgumentParser(description='A stand-in BL-830 on a pseudo-terminal.')
    parser.add_argument('port', help='the name to link the line under, in the current folder')
    parser.add_argument('--rate', type=int, default=9600)
    parser.add_argument('--parity', choices=('none', 'even', 'odd'), default='none')
    parser.add_argument('--stopbits', type=int, choices=(1, 2), default=1)
    parser.add_argument('--model', default='BL-830')
    parser.add_argument('--address', default='0017E9000830')
    parser.add_argument('--part', default='None')
    args = parser.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.unlink(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    adapter = Adapter(master, args)
    print('%s -> %s' % (args.port, os.ttyname(slave)))
    adapter.show('')
    try:
        while True:
            data = os.read(master, 4096)
            adapter.hear(data, line_settings(slave))
    except KeyboardInterrupt:
        pass
    finally:
        os.unlink(args.port)


if __name__ == '__main__':
    main()
