/*
 * Runs a snake game on a grid of col_count by row_count cells, owning the Snake, the goal square
 * and the step direction in mov_x and mov_y. Each Mov call either lets the head step onto the
 * goal, which grows the snake, or slides the snake one cell. It then returns false if the new head
 * hits the body or leaves the grid. Mov tests each axis separately, so callers keep only one of
 * mov_x and mov_y nonzero.
 */
using System;
using System.Drawing;
using System.Collections;
namespace Snakes
{
    class Bazi
    {
        Snake snake;
        public int row_count = 30;
        public int col_count = 45;
        /// <summary>
        /// The starting direction is right, which matches the Snake constructor putting the head at
        /// the right end of the body.
        /// </summary>
        public int mov_x = 1;
        public int mov_y = 0;
        public ArrayList squres = new ArrayList();
        Moraba goal = new Moraba();
        public ArrayList block = new ArrayList();
        public Bazi()
        {
            snake = new Snake(this);
            CreatGoal();
        }
        private void CreatGoal()
        {
            Random ran = new Random();
            goal = new Moraba();
            // Random.Next excludes its upper bound, so the goal lands in columns 1..43 and rows
            // 1..28 and never on the outer ring of cells.
            goal.left = ran.Next(1, col_count - 1);
            goal.top = ran.Next(1, row_count - 1);
        }
        private void CreateNewShape()
        {

        }
        public void jazb()
        {
            // The goal object itself becomes the new head, so the snake grows by one square
            // without moving its tail. For example, a head at row 5, column 10 moving right onto a
            // goal at column 11 leaves five squares with the head at column 11.
            snake.squres.Insert(0, goal);
        }
        public void show(Graphics pargraphic)
        {
            foreach (Moraba item in squres)
            {
                item.show(pargraphic);
            }
            snake.show(pargraphic);
            goal.show(pargraphic);

        }

        public bool Mov()
        {
            bool re = true;
            bool get = false;
            Moraba m = (Moraba)snake.squres[0];
            if (mov_x == 1)
            {
                if (m.top == goal.top && m.left + 1 == goal.left)
                {
                    jazb();
                    get = true;
                }
                else
                {
                    snake.Shaperight();

                }
            }
            if (mov_x == -1)
            {
                if (m.top == goal.top && m.left - 1 == goal.left)
                {
                    jazb();
                    get = true;
                }
                else
                {
                    snake.Shapeleft();

                }
            }
            if (mov_y == -1)
            {
                if (m.top - 1 == goal.top && m.left == goal.left)
                {
                    jazb();
                    get = true;
                }
                else
                {
                    snake.ShapeTop();

                }
            }
            if (mov_y == 1)
            {
                if (m.top + 1 == goal.top && m.left == goal.left)
                {
                    jazb();
                    get = true;
                }
                else
                {
                    snake.ShapeDown();

                }
            }
            // The head that this tick's step made ends the game if it lands on the rest of the snake.
            foreach (Moraba item in snake.squres)
            {
                if (item != snake.squres[0] && ((Moraba)snake.squres[0]).contact(item))
                {
                    re = false;
                }

            }

            // The wall test reads the head that this tick's step has just made.
            m = (Moraba)snake.squres[0];
            if (m.top < 0 || m.top >= row_count || m.left < 0 || m.left >= col_count)
            {
                re = false;
            }
            // CreatGoal waits until both checks are done, then replaces goal with a new object
            // while the old one stays in the snake.
            if (get == true)
            {
                CreatGoal();

            }
            return re;
        }
    }
}
