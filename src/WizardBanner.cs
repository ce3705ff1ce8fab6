using System;
using System.Drawing;
using System.Windows.Forms;

namespace BL_875PairUnPairApp
{
    public partial class WizardBanner : UserControl
    {
        /// <summary>
        /// The band at the top of a wizard page: a title, a subtitle below it and an image on the
        /// right.
        /// </summary>
        public WizardBanner()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string Subtitle
        {
            get { return lblSubtitle.Text; }
            set { lblSubtitle.Text = value; }
        }

        /// <summary>
        /// May be null, which leaves the right of the banner empty.
        /// </summary>
        public Image Image
        {
            get { return picImage.Image; }
            set { picImage.Image = value; }
        }

        public Color BannerSubtitleForeColor
        {
            get { return lblSubtitle.ForeColor; }
            set { lblSubtitle.ForeColor = value; }
        }
    }
}
