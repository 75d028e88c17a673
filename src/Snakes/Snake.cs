/*
 * Holds the snake's squares in order, head at index 0 and tail last, and moves the snake one cell
 * per call to a Shape method. Each move reuses the tail object as the new head beside the old one,
 * so the length stays the same. The snake grows only when Bazi inserts a square at the front.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;

namespace Snakes
{
    class Snake
    {
        Bazi game;
        public ArrayList squres = new ArrayList();
        public Snake(Bazi g)
        {
            game = g;
            Random ran = new Random();
            // Next's exclusive upper bound gives columns 10..34 and rows 10..19. col_count and
            // row_count are already set here because Bazi's field initializers run before its
            // constructor creates the Snake.
            int left = ran.Next(10, game.col_count - 10);
            int top = ran.Next(10, game.row_count - 10);

            // This builds four squares in columns left-1 .. left-4. Index 0, the head, holds column
            // left-1, so the snake starts moving right, away from its body.
            for (int i = left - 1; i >= left - 4; i--)
            {
                squres.Add(new Moraba(Color.Red, top, i));
            }

        }
        public void Shapeleft()
        {
            Moraba head = (Moraba)squres[0];
            Moraba tail = (Moraba)squres[squres.Count - 1];
            squres.Remove(tail);
            tail.left = head.left - 1;
            tail.top = head.top;
            squres.Insert(0, tail);
        }
        public void Shaperight()
        {
            // For example, with row 5 at columns 10, 9, 8, 7, the square at column 7 is removed,
            // moved to column 11 and inserted first, giving 11, 10, 9, 8.
            Moraba head = (Moraba)squres[0];
            Moraba tail = (Moraba)squres[squres.Count - 1];
            squres.Remove(tail);
            tail.left = head.left + 1;
            tail.top = head.top;
            squres.Insert(0, tail);
        }
        public void ShapeTop()
        {
            Moraba head = (Moraba)squres[0];
            Moraba tail = (Moraba)squres[squres.Count - 1];
            squres.Remove(tail);
            tail.top = head.top - 1;
            tail.left = head.left;
            squres.Insert(0, tail);
        }
        public void ShapeDown()
        {
            Moraba head = (Moraba)squres[0];
            Moraba tail = (Moraba)squres[squres.Count - 1];
            squres.Remove(tail);
            tail.top = head.top + 1;
            tail.left = head.left;
            squres.Insert(0, tail);
        }
        public void show(Graphics pargraphic)
        {
            foreach (Moraba item in squres)
            {
                item.show(pargraphic);
            }
        }
    }
}
