/*
 * Tests the snake game's Bazi.Mov by reading its private snake and goal fields through reflection.
 * Each test builds a fresh Bazi and may steer it through mov_x and mov_y. It then checks the head
 * position, the snake's length, and whether Mov returns false to end the game.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using Snakes;
using Xunit;

public class SnakesTests
{
    /// <summary>
    /// Reads a private instance field by name; the goal test changes the object it gets back and
    /// expects Bazi to see the change.
    /// </summary>
    static object Field(Bazi game, string name)
    {
        return typeof(Bazi).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
    }

    static ArrayList Squres(Bazi game)
    {
        return ((Snake)Field(game, "snake")).squres;
    }

    /// <summary>
    /// True when the head, element 0 of squres, lies in rows 0 to row_count-1 and columns 0 to
    /// col_count-1.
    /// </summary>
    static bool HeadOnBoard(Bazi game)
    {
        Moraba head = (Moraba)Squres(game)[0];
        return head.top >= 0 && head.top < game.row_count && head.left >= 0 && head.left < game.col_count;
    }

    [Fact]
    public void MovStepsTheHeadOneCellInTheSetDirection()
    {
        Bazi game = new Bazi();
        Moraba head = (Moraba)Squres(game)[0];
        int top = head.top, left = head.left;

        Assert.True(game.Mov());

        Moraba moved = (Moraba)Squres(game)[0];
        Assert.Equal(top, moved.top);
        Assert.Equal(left + 1, moved.left);
        Assert.Equal(4, Squres(game).Count);
        // Four distinct top,left pairs mean no two squares of the snake overlap after the step.
        Assert.Equal(4, Squres(game).Cast<Moraba>().Select(s => s.top + "," + s.left).Distinct().Count());
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(-1, 0)]
    [InlineData(0, 1)]
    [InlineData(0, -1)]
    public void MovEndsTheGameOnTheTickTheHeadLeavesTheBoard(int mov_x, int mov_y)
    {
        Bazi game = new Bazi();
        if (mov_x == -1)
        {
            // The snake starts moving right, so it steps down before it turns, not back into itself.
            game.mov_x = 0;
            game.mov_y = 1;
            Assert.True(game.Mov());
        }
        game.mov_x = mov_x;
        game.mov_y = mov_y;

        // Each step that Mov accepts must leave the head on the board, so the first false must
        // come from the step that takes it off.
        while (game.Mov())
        {
            Assert.True(HeadOnBoard(game));
        }

        Assert.False(HeadOnBoard(game));
    }

    [Fact]
    public void MovEatsTheGoalAheadAndGrows()
    {
        Bazi game = new Bazi();
        Moraba head = (Moraba)Squres(game)[0];
        Moraba goal = (Moraba)Field(game, "goal");
        // Places the goal directly ahead of the right-moving head so the first step lands on it.
        goal.top = head.top;
        goal.left = head.left + 1;

        Assert.True(game.Mov());

        Assert.Equal(5, Squres(game).Count);
        // The eaten goal object itself becomes the new head, and a different goal object replaces
        // it.
        Assert.Same(goal, Squres(game)[0]);
        Assert.NotSame(goal, Field(game, "goal"));
    }

    [Fact]
    public void MovEndsTheGameWhenTheHeadRunsIntoTheBody()
    {
        Bazi game = new Bazi();
        // The snake starts moving right, so turning straight back puts the head on its own body.
        game.mov_x = -1;

        Assert.False(game.Mov());
    }
}
