/*
 * Draws FATabStripCloseButton's cross on a green 20x20 bitmap and reads single pixels to see what
 * DrawCross painted, where green means untouched. With the mouse over, the button's rectangle is
 * filled and outlined as well as crossed; without it only the black cross appears.
 */
using System.Drawing;
using System.Windows.Forms;
using FarsiLibrary.Win;
using Xunit;

namespace TORTEZA.Tests
{
    public class FarsiLibraryTests
    {
        /// <summary>
        /// Draws the close button of a 16x16 tab at (2,2) on green and returns the picture.
        /// </summary>
        private static Bitmap Draw(bool p_blMouseOver)
        {
            FATabStripCloseButton objButton = new FATabStripCloseButton(new ToolStripProfessionalRenderer());
            // Bounds cover pixels 2 to 17 on both axes, leaving a two-pixel green margin on every
            // side, for example columns 18 and 19.
            objButton.Bounds = new Rectangle(2, 2, 16, 16);
            objButton.IsMouseOver = p_blMouseOver;
            Bitmap objPicture = new Bitmap(20, 20);
            using (Graphics objGraphics = Graphics.FromImage(objPicture))
            {
                objGraphics.Clear(Color.Green);
                objButton.DrawCross(objGraphics);
            }
            return objPicture;
        }

        [Fact]
        public void DrawCross_WithTheMouseOverFillsAndBordersTheButtonUnderTheCross()
        {
            using (Bitmap objPicture = Draw(true))
            {
                // Pixel (3,15) lies inside the rectangle and away from the cross, so it shows the
                // fill; (2,10) and (17,10) sit on the left and right border, (18,10) lies just
                // outside it, and (9,9) lies on the cross near the centre.
                Assert.Equal(new ProfessionalColorTable().ButtonSelectedHighlight.ToArgb(), objPicture.GetPixel(3, 15).ToArgb());
                Assert.Equal(SystemColors.Highlight.ToArgb(), objPicture.GetPixel(2, 10).ToArgb());
                Assert.Equal(SystemColors.Highlight.ToArgb(), objPicture.GetPixel(17, 10).ToArgb());
                Assert.Equal(Color.Green.ToArgb(), objPicture.GetPixel(18, 10).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), objPicture.GetPixel(9, 9).ToArgb());
            }
        }

        [Fact]
        public void DrawCross_WithoutTheMouseDrawsTheCrossAlone()
        {
            using (Bitmap objPicture = Draw(false))
            {
                // The same points as above: fill and border are gone and only the cross is drawn.
                Assert.Equal(Color.Green.ToArgb(), objPicture.GetPixel(3, 15).ToArgb());
                Assert.Equal(Color.Green.ToArgb(), objPicture.GetPixel(2, 10).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), objPicture.GetPixel(9, 9).ToArgb());
            }
        }
    }
}
