/*
 * Runs the Tetris window around one Game object. The timer advances the game with Mov on each
 * tick, and the arrow keys move or turn the falling piece. After either kind of change, panel1 is
 * invalidated so its Paint handler redraws the board through game.show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tetris
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Created with the form and shared by every handler below; Form1_Load reads its column and
        /// row counts.
        /// </summary>
        Game game = new Game();
        private void Form1_Load(object sender, EventArgs e)
        {
            // 15 columns x 30 px = 450 and 19 rows x 30 px = 570, set as the client area.
            ClientSize = new Size(game.col_count * Squre.width, game.row_count * Squre.width);
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 300 ms, the interval set on timer1.
            game.Mov();
            // Invalidate only queues a repaint; the drawing itself happens in panel1_Paint.
            panel1.Invalidate();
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
                game.Shapeleft();
            }
            if (e.KeyCode == Keys.Right)
            {
                game.Shaperight();
            }
            if (e.KeyCode == Keys.Up)
            {
                game.ShapeTop();
            }
            if (e.KeyCode == Keys.Down)
            {
                game.ShapeDown();
            }
            // Repaints after any key, even one matching none of the four arrows, so a move shows
            // without waiting for the next tick.
            panel1.Invalidate();
        }
    }
}
