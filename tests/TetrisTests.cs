/*
 * Tests the Tetris Game: sideways moves and their wall limits, ShapeTop's turn, landing on the
 * last row, and row clearing in recostraction. The private current piece is read through
 * reflection. The tests inspect or seed game.squres, which holds every square on the board, both
 * the landed ones and those of the falling piece.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Tetris;
using Xunit;

public class TetrisTests
{
    static Shape Piece(Game game)
    {
        return (Shape)typeof(Game).GetField("shape", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
    }

    static int[] Lefts(Game game)
    {
        return Piece(game).square_array.Cast<Squre>().Select(sq => sq.left).ToArray();
    }

    [Fact]
    public void ShapeleftAndShaperightMoveThePieceOneColumnBetweenTheWalls()
    {
        Game game = new Game();
        int[] lefts = Lefts(game);

        game.Shaperight();
        // Shaperight adds one to the left column of every square in the piece.
        Assert.Equal(lefts.Select(left => left + 1), Lefts(game));
        game.Shapeleft();
        Assert.Equal(lefts, Lefts(game));

        // Every piece starts with a square in column 0.
        game.Shapeleft();
        Assert.Equal(lefts, Lefts(game));
        // col_count presses are more than enough to reach the right wall; the extra ones must
        // leave the piece against it with its width unchanged.
        for (int i = 0; i < game.col_count; i++)
        {
            game.Shaperight();
        }
        Assert.Equal(game.col_count - 1, Lefts(game).Max());
        Assert.Equal(lefts.Max() - lefts.Min(), Lefts(game).Max() - Lefts(game).Min());
    }

    [Fact]
    public void ShapeTopSwapsEachSquaresRowAndColumnOffsets()
    {
        Game game = new Game();
        game.Mov();
        game.Shaperight();
        game.Shaperight();
        Shape shape = Piece(game);
        // Offsets are measured from the shape's own top and left, so a turn that swaps them sends
        // a square at offset (1, 2) to (2, 1).
        int[][] before = shape.square_array.Cast<Squre>().Select(sq => new[] { sq.top - shape.top, sq.left - shape.left }).ToArray();

        game.ShapeTop();

        int[][] after = shape.square_array.Cast<Squre>().Select(sq => new[] { sq.left - shape.left, sq.top - shape.top }).ToArray();
        Assert.Equal(before, after);
    }

    [Fact]
    public void MovLandsThePieceOnTheLastRowAndBringsTheNext()
    {
        Game game = new Game();
        Shape first = Piece(game);
        // Mov is called at most row_count times and stops as soon as the current piece is
        // replaced.
        for (int i = 0; i < game.row_count && Piece(game) == first; i++)
        {
            game.Mov();
        }

        Assert.NotSame(first, Piece(game));
        // The first piece's lowest square ends on row row_count-1, which is row 18 on the 19-row
        // board.
        Assert.Equal(game.row_count - 1, first.square_array.Cast<Squre>().Max(sq => sq.top));
        // The count covers both pieces, so the landed piece stayed in squres and the next piece's
        // squares were added to it.
        Assert.Equal(first.square_array.Count + Piece(game).square_array.Count, game.squres.Count);
        Assert.All(Piece(game).square_array.Cast<Squre>(), sq => Assert.Contains(sq, game.squres.Cast<Squre>()));
    }

    [Fact]
    public void RecostractionTakesAFullRowOffAndMovesTheRowsAboveDown()
    {
        Game game = new Game();
        // Clearing also drops the starting piece's squares, so only the seeded squares remain.
        game.squres.Clear();
        int row = game.row_count - 2;
        ArrayList full = new ArrayList();
        for (int j = 0; j < game.col_count; j++)
        {
            full.Add(new Squre(Color.Red, row, j));
        }
        Squre above = new Squre(Color.Red, row - 1, 3);
        Squre below = new Squre(Color.Red, row + 1, 3);
        game.squres.AddRange(full);
        game.squres.Add(above);
        game.squres.Add(below);

        game.recostraction();

        // The test only requires each square of the cleared row to end with a negative top.
        Assert.All(full.Cast<Squre>(), sq => Assert.True(sq.top < 0));
        // With 19 rows, row is 17: the square above moves from 16 to 17, and the one below stays
        // at 18.
        Assert.Equal(row, above.top);
        Assert.Equal(row + 1, below.top);
    }

    [Fact]
    public void MovBringsTheNextPieceWithItsOriginOnItsSquaresAfterRowsClear()
    {
        Game game = new Game();
        Shape first = Piece(game);
        // Fills the bottom two rows completely, so the first piece lands on full rows.
        for (int j = 0; j < game.col_count; j++)
        {
            game.squres.Add(new Squre(Color.Red, game.row_count - 1, j));
            game.squres.Add(new Squre(Color.Red, game.row_count - 2, j));
        }
        for (int i = 0; i < game.row_count && Piece(game) == first; i++)
        {
            game.Mov();
        }

        Shape next = Piece(game);
        Assert.NotSame(first, next);
        // Every square of the next piece must lie 0 to 2 rows below the piece's top, which shows
        // its origin stayed with its squares.
        Assert.All(next.square_array.Cast<Squre>(), sq => Assert.InRange(sq.top - next.top, 0, 2));
    }
}
