/*
 * Runs a falling-block game on a 15-column by 19-row grid where squares hold all state: one list
 * keeps every square ever spawned, both settled ones and those of the piece in play. Each tick
 * goes through Mov, which asks the current shape to fall one row. When it cannot fall, full rows
 * are cleared and a new random shape is spawned in the top-left corner. Shapeleft, Shaperight and
 * ShapeTop act directly on the current shape's squares, and show paints every square in the list.
 */
using System;

namespace Tetris
{
    class Game
    {
        /// <summary>
        /// Piece in play; CreateNewShape replaces it each time the old one lands, while its squares
        /// stay in squres.
        /// </summary>
        Shape shape;
        public int row_count = 19;
        public int col_count = 15;
        /// <summary>
        /// Squares are never removed from this list: cleared ones stay here parked at row -100.
        /// Collision, row clearing and drawing all scan it.
        /// </summary>
        public System.Collections.ArrayList squres = new System.Collections.ArrayList();

        /// <summary>
        /// Spawning the first piece here means shape is set as soon as a Game exists.
        /// </summary>
        public Game()
        {
            CreateNewShape();
        }

        public void Shapeleft() 
        {
            // Only the grid's left edge is checked; one square at column 0 blocks the whole move,
            // so the piece keeps its form.
            foreach (Squre sq in shape.square_array)
            {
                if (sq.left - 1 < 0)
                    return;
            }

            // The origin moves with the squares so ShapeTop keeps pivoting about the same corner.
            shape.left--;
            foreach (Squre sq in shape.square_array)
            {
                sq.left--;
            }
        }

        public void Shaperight()
        {
            foreach (Squre sq in shape.square_array)
            {
                // Column col_count - 1, which is 14 by default, is the last one allowed.
                if (sq.left + 1 >= col_count)
                    return;
            }

            shape.left++;
            foreach (Squre sq in shape.square_array)
            {
                sq.left++;
            }

        }

        public void ShapeTop()
        {
            foreach (Squre sq in shape.square_array)
            {
                // Swaps each square's row and column offsets from the shape origin: a square at
                // offset row 0, column 2 ends at row 2, column 0.
                int x = sq.left - shape.left;
                sq.left = sq.top - shape.top + shape.left;
                sq.top = x + shape.top;
            }
        }

        public void ShapeDown()
        {
            Mov();
        }

        void CreateNewShape()
        {
            int[,] state = new int[3, 3];
            Random ran = new Random();
            // Next's upper bound is exclusive, so num runs 1 to 8 and one case below always
            // replaces the White default and empty state.
            int num = ran.Next(1, 9);
            System.Drawing.Color col = System.Drawing.Color.White;

            // In each pattern a 1 marks a filled cell; the row index becomes the square's top and
            // the column index its left.
            if (num == 1)
            {
                col = System.Drawing.Color.Blue;
                state = new int[3, 3]
                {
                    {0,0,0},
                    {1,1,1},
                    {0,0,0}
                };
            }

            if (num == 2)
            {
                col = System.Drawing.Color.Black;
                state = new int[3, 3]
                {
                    {1,1,1},
                    {1,1,1},
                    {0,0,0}
                };
            }

            if (num == 3)
            {
                col = System.Drawing.Color.Yellow;
                state = new int[3, 3]
                {
                    {1,1,1 },
                    {1,1,1 },
                    {1,1,1 },
                };
            }

            if (num == 4)
            {
                col = System.Drawing.Color.DarkBlue;
                state = new int[3, 3]
                {
                    { 0,1,0 },
                    { 1,1,1 },
                    { 1,1,1 },
                };
            }
            if (num == 5)
            {
                col = System.Drawing.Color.Pink;
                state = new int[3, 3]
                {
                    {0,1,0},
                    {1,1,1},
                    {0,0,0}
                };
            }
            if (num == 6)
            {
                col = System.Drawing.Color.Pink;
                state = new int[3, 3]
                {
                    { 1,1,0 },
                    { 1,1,1 },
                    { 0,1,1 },
                };
            }
            if (num == 7)
            {
                col = System.Drawing.Color.Green;
                state = new int[3, 3]
                {
                    { 0,1,0 },
                    { 1,1,1 },
                    { 0,1,0 },
                };
            }
            if (num == 8)
            {
                col = System.Drawing.Color.Gray;
                state = new int[3, 3]
                {
                    { 1,1,0 },
                    { 1,1,0 },
                    { 0,0,0 },
                };
            }


            shape = new Shape(col, state);
            // The new squares join squres at once, so they are drawn and, after this piece lands,
            // are obstacles for later pieces.
            foreach (Squre sq in shape.square_array)
            {
                squres.Add(sq);
            }
            // Shape.Mov reads row_count and squres through this link, so it must be set before the
            // first tick.
            shape.game = this;
        }

        public void recostraction()
        {
            // Rows are scanned bottom up, starting at row_count although a landed square never
            // sits below row_count - 1.
            for (int i = row_count; i >= 0; i--)
            {
                bool isFull = true;
                bool isExist;
                for (int j = 0; j < col_count; j++)
                {
                    isExist = false;
                    // A cell counts as filled when any square in squres sits there, including
                    // those of the landed piece.
                    foreach (Squre sq in squres)
                    {
                        if (sq.left == j && sq.top == i)
                            isExist = true;
                    }
                    if (isExist == false)
                    {
                        isFull = false;
                        break;
                    }
                }
                if (isFull == true)
                {
                    // Cleared squares are parked at row -100 rather than removed; the shift below
                    // skips them because it only moves squares with top of 0 or more.
                    foreach (Squre sq in squres)
                    {
                        if (sq.top == i)
                            sq.top = -100;
                    }

                    // Every square above the cleared row drops one; with row 18 cleared, a square
                    // at row 5 goes to 6.
                    foreach (Squre sq in squres)
                    {
                        if (sq.top >= 0 && sq.top < i)
                            sq.top++;
                    }

                }

            }
        }

        public void show(System.Drawing.Graphics pargraphic)
        {
            foreach (Squre sq in squres)
            {
                sq.show(pargraphic);
            }
        }

        public void Mov()
        {
            // Shape.Mov returns true when the piece could not fall, and in that case leaves it
            // where it was.
            bool isFinish = shape.Mov();
            if (isFinish)
            {
                // Each pass looks at a row index once, so a row that slides into an index already
                // passed is caught only by the second call: with rows 17 and 18 full, the first
                // pass clears 18, moves 17 into 18, then goes on to 17.
                recostraction();
                recostraction();
                // The next shape comes after the rows clear, so the shift leaves its origin true.
                CreateNewShape();
            }
        }
    }
}
