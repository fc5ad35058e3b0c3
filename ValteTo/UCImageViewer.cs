/*
 * Holds one image and paints it scaled to fit and centred inside a 4-pixel margin with a gray
 * border. LoadImage reads a file and stores a copy shrunk to a given box; OnPaint scales that copy
 * again to the current control size, adding a shadow when IsThumbnail is set and a blue frame when
 * IsActive is set. Only IsActive and resizing repaint at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ValteTo
{
    public partial class UCImageViewer : UserControl
    {
        private Image m_Image;
        private string m_ImageLocation;
        private bool m_IsThumbnail;
        private bool m_IsActive;

        public UCImageViewer()
        {
            m_IsThumbnail = false;
            m_IsActive = false;
            InitializeComponent();
        }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public string ImageLocation
        {
            get { return m_ImageLocation; }
            set { m_ImageLocation = value; }
        }

        public bool IsActive
        {
            get { return m_IsActive; }
            set
            {
                m_IsActive = value;
                this.Invalidate();
            }
        }

        public bool IsThumbnail
        {
            get { return m_IsThumbnail; }
            set { m_IsThumbnail = value; }
        }

        public void LoadImage(string imageFilename, int width, int height)
        {
            Image img = Image.FromFile(imageFilename);
            m_ImageLocation = imageFilename;
            int imgWidth = img.Width;
            int imgHeight = img.Height;
            int maxWidth = width;
            int maxHeight = height;
            // The smaller ratio keeps the aspect ratio while fitting both limits: an 800×600 file
            // into 200×200 gives ratios 0.25 and 0.333, so 0.25 and a 200×150 copy. Smaller images
            // are scaled up. A zero width or height yields a zero-size Bitmap, which the Bitmap
            // constructor rejects.
            double ratio_Wide = (double)maxWidth / (double)imgWidth;
            double ratio_High = (double)maxHeight / (double)imgHeight;
            double ratio = ((ratio_Wide <= ratio_High) ? ratio_Wide : ratio_High);
            imgWidth = (int)(imgWidth * ratio);
            imgHeight = (int)(imgHeight * ratio);

            // The previous image is disposed before being replaced; the source image and Graphics
            // are disposed after the copy is drawn, which also releases the file opened by
            // FromFile.
            if (m_Image != null) m_Image.Dispose();
            m_Image = new System.Drawing.Bitmap(imgWidth, imgHeight);
            Graphics g = Graphics.FromImage(m_Image);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(img, 0, 0, imgWidth, imgHeight);

            g.Dispose();
            img.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (null == g) return;

            if (null == m_Image) return;

            int imgWidth = m_Image.Width;
            int imgHeight = m_Image.Height;

            // Same fit as LoadImage, against the control size minus 4 pixels per side; a 208×158
            // control with a 200×150 image gives ratio 1 and places the image at (4, 4).
            int maxWidth = this.Width - 2*4;
            int maxHeight = this.Height - 2*4;

            double ratio_Wide = (double)maxWidth / (double)imgWidth;
            double ratio_High = (double)maxHeight / (double)imgHeight;
            double ratio = ((ratio_Wide <= ratio_High) ? ratio_Wide : ratio_High);

            imgWidth = (int)(imgWidth * ratio);
            imgHeight = (int)(imgHeight * ratio);

            int drawPosX = 4 + (maxWidth - imgWidth) / 2;
            int drawPosY = 4 + (maxHeight - imgHeight) / 2;

            using (Pen pen = new Pen(Color.Gray)) g.DrawRectangle(pen, drawPosX, drawPosY, imgWidth, imgHeight);

            // The shadow is three 1-pixel lines along the bottom and right edges, starting 1 pixel
            // outside the image and shifted 3 pixels along the edge.
            if (m_IsThumbnail)
            {
                using (Pen pen = new Pen(Color.DarkGray))
                for (int i = 0; i < 3; i++)
                {
                    g.DrawLine(pen, new Point(drawPosX + 3, drawPosY + imgHeight + 1 + i), new Point(drawPosX + imgWidth + 3, drawPosY + imgHeight + 1 + i));
                    g.DrawLine(pen, new Point(drawPosX + imgWidth + 1 + i, drawPosY + 3), new Point(drawPosX + imgWidth + 1 + i, drawPosY + imgHeight + 3));
                }
            }

            g.DrawImage(m_Image, drawPosX, drawPosY, imgWidth, imgHeight);

            // The active frame is drawn last so it lies over the image: a white line on the image
            // border and a 2-pixel blue rectangle 2 pixels outside it.
            if (m_IsActive)
            {
                using (Pen pen = new Pen(Color.White, 1)) g.DrawRectangle(pen, drawPosX, drawPosY, imgWidth, imgHeight);
                using (Pen pen = new Pen(Color.Blue, 2)) g.DrawRectangle(pen, drawPosX - 2, drawPosY - 2, imgWidth + 4, imgHeight + 4);
            }
        }

        private void OnResize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
