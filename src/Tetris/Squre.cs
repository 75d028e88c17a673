/*
 * Holds one grid cell's colour and its row and column position, and paints it as a filled square
 * on a Graphics surface.
 */
using System.Drawing;

namespace Tetris
{
    class Squre
    {
        System.Drawing.Color color = System.Drawing.Color.Red;
        public int top = 0;
        public int left = 0;
        /// <summary>
        /// Cell size in pixels, shared by all squares.
        /// </summary>
        static public int width = 30;

        public Squre()
        { }

        public Squre(System.Drawing.Color parcol, int partop, int parleft)
        {
            color = parcol;
            top = partop;
            left = parleft;
        }

        public void show(System.Drawing.Graphics pargraphic)
        {
            // A 1-pixel inset on each side leaves a gap between cells; left 2, top 3 gives a 28 by
            // 28 fill at (61, 91).
            Rectangle rect = new Rectangle(width * left + 1, width * top + 1, width - 2, width - 2);
            SolidBrush s = new SolidBrush(this.color);
            pargraphic.FillRectangle(s, rect);
            s.Dispose();
            
        }
    }
}
