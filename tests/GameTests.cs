/*
 * Each test rebuilds Program's scene and checks its status line after scripted steps; a
 * Program.Run call after Play carries on from the state Play left.
 */
using Xunit;

// each test plays the start's own scene, one step a line
public class GameTests
{
    // one hit on the tree, then the wood taken to the fire
    static readonly string[] feedFive = { "enter Tree", "13 Mouse0", "exit Tree", "enter Fire", "1 Mouse0" };

    /// <summary>
    /// Reloads first, so separate Play calls share no state; returns the last screen, or null when
    /// given no steps.
    /// </summary>
    static string Play(params string[] lines)
    {
        Program.Load();
        string shown = null;
        foreach (var line in lines)
        {
            shown = Program.Run(line);
        }
        return shown;
    }

    [Fact]
    public void KeysPushThePlayerAndLettingGoSlowsIt()
    {
        // Fifty frames are 1 s of game time; the second case checks one frame after LeftArrow is
        // let go.
        Assert.EndsWith("velocity (3.00, 20.00)", Play("50 D"));
        Assert.EndsWith("velocity (-1.00, 20.00)", Play("50 LeftArrow", "1"));
    }

    [Fact]
    public void LeftFlipsTheSpriteAndRightTurnsItBack()
    {
        Assert.Contains("flipX True", Play("1 A"));
        Assert.Contains("flipX False", Play("1 LeftArrow", "1 D"));
    }

    [Fact]
    public void ChoppingTheTreeGivesWoodUntilItFallsThenItGrowsBack()
    {
        // Mouse0 held across both steps counts as one press; the later steps check the wood at 10,
        // capped at 40 with the tree down, regrown after 80 idle frames and then reaching 80.
        Assert.StartsWith("Wood: 5 |", Play("enter Tree", "13 Mouse0", "12 Mouse0"));
        Assert.StartsWith("Wood: 10 |", Program.Run("1 Mouse0"));
        Assert.StartsWith("Wood: 40 | StockPile: 0 | fire off | tree off", Program.Run("999 Mouse0"));
        Assert.Contains("tree on", Program.Run("80"));
        Assert.StartsWith("Wood: 80 | StockPile: 0 | fire off | tree off", Program.Run("200 Mouse0"));
    }

    [Fact]
    public void MouseAwayFromTheFireShowsChopping()
    {
        Assert.Contains("chopping True", Play("1 Mouse0"));
        Assert.Contains("chopping False", Play("1 Mouse0", "1"));
    }

    [Fact]
    public void WoodLabelFollowsTheWoodCarried()
    {
        Assert.StartsWith("Wood: 10 |", Play("enter Tree", "26 Mouse0"));
    }

    [Fact]
    public void MouseAtTheFireStockpilesTheWoodAndLightsIt()
    {
        Assert.StartsWith("Wood: 0 | StockPile: 5 | fire on", Play(feedFive));
    }

    [Fact]
    public void FireBurnsAWoodASecondAndGoesOutAtZero()
    {
        Play(feedFive);
        // Counting from the end of feedFive, 40 frames are 0.8 s.
        Assert.Contains("StockPile: 4 | fire on", Program.Run("40"));
        Assert.Contains("StockPile: 3 | fire on", Program.Run("50"));
        Assert.Contains("StockPile: 0 | fire off", Program.Run("200"));
    }

    [Fact]
    public void StockpileLabelFollowsTheStockpile()
    {
        // The spread syntax joins two rounds of feedFive with an exit from the fire between them.
        Assert.Contains("StockPile: 10 |", Play([.. feedFive, "exit Fire", .. feedFive]));
    }

    [Fact]
    public void NoWoodAwayFromTheTreeNoFireWithoutWoodNoPushPastTen()
    {
        Assert.StartsWith("Wood: 0 |", Play("enter Tree", "exit Tree", "13 Mouse0"));
        Assert.Contains("fire off", Play("enter Fire", "1 Mouse0"));
        // 170 frames are 3.4 s; the asserted x is the same size in either direction.
        Assert.EndsWith("velocity (10.02, 66.80)", Play("170 D"));
        Assert.EndsWith("velocity (-10.02, 66.80)", Play("170 A"));
    }
}
