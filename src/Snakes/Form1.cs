/*
 * Hosts the game in a window. Each timer tick calls Mov and stops with a message when it returns
 * false; otherwise it repaints the panel and applies the latest arrow key. KeyDown only sets
 * flags, which the tick turns into a direction, so a press changes the step taken by the next Mov,
 * not the current one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Snakes
{
    public partial class Form1 : Form
    {
        bool key_up = false;
        bool key_down = false;
        bool key_left = false;
        bool Key_right = false;
        public Form1()
        {
            InitializeComponent();
        }
        Bazi game = new Bazi();
        private void Form1_Load(object sender, EventArgs e)
        {
            // 45 columns x 15 px = 675 and 30 rows x 15 px = 450. This sets the client area, so the
            // window's borders take nothing from the board.
            ClientSize = new Size(game.col_count * Moraba.width, game.row_count * Moraba.width);
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (game.Mov() == false)
            {
                timer1.Stop();
                MessageBox.Show("game over");
            }
            else
            {
                panel1.Invalidate();
                // Turning straight back, such as Left while moving right, puts the next head on
                // the square just behind the old head, and Mov reports that as a collision.
                if (key_left == true)
                {
                    // Both axes are cleared first so that Mov sees only one nonzero direction.
                    game.mov_x = game.mov_y = 0;
                    game.mov_x = -1;
                }
                if (Key_right == true)
                {
                    game.mov_y = game.mov_x = 0;
                    game.mov_x = 1;
                }
                if (key_up == true)
                {
                    game.mov_y = game.mov_x = 0;
                    game.mov_y = -1;
                }
                if (key_down == true)
                {
                    game.mov_y = game.mov_x = 0;
                    game.mov_y = 1;
                }
                // If several keys arrive within one tick, the later tests win: down over up over
                // right over left. Clearing the flags makes each press count once.
                key_down = Key_right = key_left = key_up = false;
            }

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphic = e.Graphics;
            game.show(graphic);
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                key_left = true;
            }
            if (e.KeyCode == Keys.Right)
            {
                Key_right = true;
            }
            if (e.KeyCode == Keys.Up)
            {
                key_up = true;
            }
            if (e.KeyCode == Keys.Down)
            {
                key_down = true;
            }
        }
    }
}
