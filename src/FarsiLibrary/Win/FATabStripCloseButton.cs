/*
 * Tracks where a tab's close button sits and whether the pointer is over it, and paints it. The
 * owner sets Bounds and IsMouseOver, then calls DrawCross with its Graphics.
 */
using System.Windows.Forms;
using System.Drawing;

namespace FarsiLibrary.Win
{
    class FATabStripCloseButton
    {
        private Rectangle crossRect;
        private bool isMouseOver;
        private ToolStripProfessionalRenderer renderer;


        /// <summary>
        /// Gets whether mouse currently hover on tab close button.
        /// </summary>
        public bool IsMouseOver
        {
            get { return isMouseOver; }
            set { isMouseOver = value; }
        }

        /// <summary>
        /// Gets the <see cref="Rectangle"/> object which specifies close button bounds.
        /// </summary>
        public Rectangle Bounds
        {
            get { return crossRect; }
            set { crossRect = value; }
        }

        internal FATabStripCloseButton(ToolStripProfessionalRenderer renderer)
        {
            crossRect = Rectangle.Empty;
            isMouseOver = false;
            this.renderer = renderer;
        }

        public void DrawCross(Graphics g)
        {
            // On hover, the box is filled with the renderer's ButtonSelectedHighlight colour and
            // outlined before the cross is drawn over it.
            if (isMouseOver)
            {
                Color back = renderer.ColorTable.ButtonSelectedHighlight;
                using (SolidBrush b = new SolidBrush(back))
                {
                    g.FillRectangle(b, crossRect);
                }
                // DrawRectangle covers one pixel more than the width and height, so the outline is
                // shrunk by one to stay inside the filled bounds.
                Rectangle r2 = crossRect;
                r2.Width -= 1;
                r2.Height -= 1;
                g.DrawRectangle(SystemPens.Highlight, r2);
            }
           
            using (Pen p = new Pen(Color.Black, 1.6f ))
            {
                // The cross is inset 3 px from the left and top, 5 from the right and 4 from the
                // bottom. A 15x15 box at the origin gets lines from (3,3) to (10,11) and from
                // (10,3) to (3,11).
                g.DrawLine(p, crossRect.Left + 3, crossRect.Top + 3, crossRect.Right - 5, crossRect.Bottom - 4);
                g.DrawLine(p, crossRect.Right - 5, crossRect.Top + 3, crossRect.Left + 3, crossRect.Bottom - 4);
            }
        }
    }
}
