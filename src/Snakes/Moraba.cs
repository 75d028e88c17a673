/*
 * Represents one grid cell with a color, used for both snake squares and the goal; top and left
 * count cells, and show converts them to pixels.
 */
using System.Drawing;

namespace Snakes
{
    class Moraba
    {
        Color color = Color.Red;
        public int top = 0;
        public int left = 0;
        public static int width = 15;
        public Moraba()
        {
        }
        public Moraba(Color parcol, int partop, int parleft)
        {
            color = parcol;
            top = partop;
            left = parleft;
        }
        public void show(Graphics pargraphic)
        {
            SolidBrush s = new SolidBrush(color);
            // Each cell is drawn 1 px in from each edge: column 3, row 2 gives a 13x13 square at x
            // 46, y 31, leaving a gap between neighbours.
            pargraphic.FillRectangle(s, width * left + 1, width * top + 1, width - 2, width - 2);
            s.Dispose();
        }
        public bool contact(Moraba p)
        {
            bool a = false;
            if (top == p.top && left == p.left)
            {
                a = true;
            }
            return a;
        }
    }
}
