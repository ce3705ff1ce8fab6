/*
 * Stand-in for the modem-control lines of a serial port, for testing against stubs/bl830.py.
 *
 * A pseudo-terminal has no RTS, DTR or CTS lines, so it answers the TIOCM* requests with ENOTTY,
 * and Mono's SerialPort.Open, which sets RTS, fails. Preloaded with LD_PRELOAD, this passes each
 * ioctl on; where a TIOCM* request fails with ENOTTY it succeeds as a line with no signals.
 *
 * Build: cc -shared -fPIC -o stubs/serial-lines.so stubs/serial-lines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!next)
        next = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = next(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
