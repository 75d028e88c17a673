using System.Collections;
using System.Reflection;
using Snakes;
using Xunit;

public class SnakesTests
{
    static object Field(Bazi game, string name)
    {
        return typeof(Bazi).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
    }

    static ArrayList Squres(Bazi game)
    {
        return ((Snake)Field(game, "snake")).squres;
    }

    [Fact]
    public void MovStepsTheHeadOneCellInTheSetDirection()
    {
        Bazi game = new Bazi();
        game.mov_x = 0;
        game.mov_y = 1;
        Moraba head = (Moraba)Squres(game)[0];
        int top = head.top, left = head.left;

        Assert.True(game.Mov());

        Moraba moved = (Moraba)Squres(game)[0];
        Assert.Equal(top + 1, moved.top);
        Assert.Equal(left, moved.left);
        Assert.Equal(4, Squres(game).Count);
    }

    [Fact]
    public void MovEatsTheGoalAheadAndGrows()
    {
        Bazi game = new Bazi();
        Moraba head = (Moraba)Squres(game)[0];
        Moraba goal = (Moraba)Field(game, "goal");
        goal.top = head.top;
        goal.left = head.left + 1;

        Assert.True(game.Mov());

        Assert.Equal(5, Squres(game).Count);
        Assert.Same(goal, Squres(game)[0]);
        Assert.NotSame(goal, Field(game, "goal"));
    }
}
