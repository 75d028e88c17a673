/*
 * Groups the squares of one falling piece and moves them down one row per call to Mov. The piece
 * stops when it reaches the grid's last row or lies directly above a square of another piece. The
 * origin top/left tracks where its 3x3 pattern box sits. The game link, set by Game after
 * construction, gives access to the grid size and the shared square list.
 */
using System;

namespace Tetris
{
    class Shape
    {
        public int top = 0;
        public int left = 0;
        public Game game;
        public System.Collections.ArrayList square_array = new System.Collections.ArrayList();

        /// <summary>
        /// Each 1 in the 3x3 pattern becomes one square at row i, column j, so a new piece starts
        /// in the grid's top-left corner with its origin at 0,0.
        /// </summary>
        public Shape(System.Drawing.Color col, int[,] state)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (state[i, j] == 0)
                        continue;

                    Squre sq = new Squre(col, i, j);
                    square_array.Add(sq);
                }
            }
        }

        public Boolean Mov()
        {
            bool isFinish = false;
            foreach (Squre sq in square_array)
            {
                // A square at row row_count - 1, which is 18 with the default 19 rows, is on the
                // floor.
                if (sq.top + 1 == game.row_count)
                {
                    isFinish = true;
                    return isFinish;
                }
            }

            foreach (Squre sq1 in game.squres)
            {
                foreach (Squre sq2 in square_array)
                {
                    // The piece's own squares are skipped, since one of them sitting above another
                    // would otherwise count as a landing.
                    if (IsBelongTo(sq1) == false && sq2.top + 1 == sq1.top && sq2.left == sq1.left)
                    {
                        isFinish = true;
                        break;
                    }
                }
                if (isFinish)
                    break;
            }

            if (isFinish == false)
            {
                top++;
                foreach (Squre sq in square_array)
                {
                    sq.top++;
                }
            }
            return isFinish;
        }

        /// <summary>
        /// Matches by reference, not by position.
        /// </summary>
        bool IsBelongTo(Squre parsq)
        {
            bool isExist = false;
            foreach (Squre sq in square_array)
            {
                if (sq == parsq)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }
    }
}
