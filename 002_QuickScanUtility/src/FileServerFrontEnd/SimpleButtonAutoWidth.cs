/*
 * A DevExpress SimpleButton that can widen itself to fit its caption, measuring the text in its
 * paint appearance on a scratch bitmap, adding 24 pixels, and only ever growing.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FileServerFrontEnd
{
    class SimpleButtonAutoWidth : SimpleButton
    {
        public void AdjustWidth()
        {
            int width = GetWidth();
            if (width > this.Width)
            {
                this.Width = width;
            }
        }

        private int GetWidth()
        {
            using (Bitmap bitmap = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                return ViewInfo.PaintAppearance.CalcTextSize(g, Text, 1000).ToSize().Width + 24;
            }
        }
    }
}
