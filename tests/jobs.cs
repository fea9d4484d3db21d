/*
 * Checks the game's jobs through start's own methods. Each test calls Build first, because the
 * scene and start's fields are static and carry over between tests. Tests on the best score set
 * the stored value first, since it lives in a file that outlasts each run. The helpers wait in
 * half-seconds, read the current sound and steer a ball onto or away from its colour.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, through the start's own methods.</summary>
public class jobs
{
    static readonly string[] colours = { "red", "green", "blue", "yellow" };

    /// <summary>
    /// Each empty command runs half a second; the last status is returned, or an empty string for
    /// zero.
    /// </summary>
    static string Wait(int halfSeconds)
    {
        var status = "";
        for (var i = 0; i < halfSeconds; i++)
        {
            status = start.Command("");
        }
        return status;
    }

    /// <summary>
    /// Level builds add only one audio source, the sound manager's.
    /// </summary>
    static string Sound() => Object.FindObjectsOfType<AudioSource>()[0].clip.name;

    static string Land(bool onColour)
    {
        while (start.Balls().Length == 0)
        {
            start.Command("");
        }
        var ball = start.Balls()[0];
        // Gives the r steps from the facing side to the ball's colour, or to the opposite side
        // when onColour is false. For a blue ball (2) with yellow (3) facing, onColour gives
        // (2-3+4)%4 = 3 and off colour gives (2-3+6)%4 = 1.
        var turns = (System.Array.IndexOf(colours, ball.tag) - System.Array.IndexOf(colours, start.Facing().tag) + (onColour ? 4 : 6)) % 4;
        // Three right steps become one left tap, and each tap is followed by half a second.
        for (var i = 0; i < (turns == 3 ? 1 : turns); i++)
        {
            start.Command(turns == 3 ? "l" : "r");
            start.Command("");
        }
        var status = "";
        // Stops once a caught ball leaves the scene, or after five half-seconds.
        for (var i = 0; i < 5 && start.Balls().Contains(ball); i++)
        {
            status = start.Command("");
        }
        return status;
    }

    [Fact]
    public void StartSetsTheLevelGoing()
    {
        // Cleared first, so the 60 shows that Start set it.
        Application.targetFrameRate = 0;
        start.Build("1");
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal("level 1 | facing red | points 0", start.Command(""));
    }

    [Fact]
    public void TapsTurnTheBoxEachWayButNotTooOften()
    {
        start.Build("1");
        // The r sent one frame after the l is ignored, leaving yellow.
        start.Command("l");
        start.Command("r");
        Assert.Contains("facing yellow", start.Command(""));
        start.Command("r");
        Assert.Contains("facing red", start.Command(""));
        Assert.Equal("tap", Sound());
    }

    [Fact]
    public void OneBallAfterThreeAndAHalfSeconds()
    {
        start.Build("1");
        // Three seconds bring no ball; four bring exactly one.
        Wait(6);
        Assert.Empty(start.Balls());
        Wait(2);
        Assert.Single(start.Balls());
    }

    [Fact]
    public void ACatchScoresAndTheNextBallFollows()
    {
        start.Build("1");
        Assert.EndsWith("points 1", Land(true));
        Assert.Equal("catch", Sound());
        Wait(1);
        Assert.Single(start.Balls());
    }

    [Fact]
    public void AMissInLevelOneStoresANewBest()
    {
        PlayerPrefs.SetInt("highscore", 0);
        start.Build("1");
        Land(true);
        // A catch and then a miss beats the stored 0.
        Assert.EndsWith("NEW HIGH SCORE: 1 in green", Land(false));
        Assert.Equal("game over", Sound());
        Assert.Equal(1, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void ANewBestInAnotherLevelIsNeitherStoredNorShown()
    {
        PlayerPrefs.SetInt("highscore", 0);
        start.Build("2");
        Land(true);
        // On level 2 the best-score text stays hidden.
        Assert.EndsWith("points 1", Land(false));
        Assert.Equal(0, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void AMissThatTiesShowsTheBestAndStopsTheBox()
    {
        PlayerPrefs.SetInt("highscore", 1);
        start.Build("1");
        Land(true);
        var status = Land(false);
        Assert.EndsWith("HIGH SCORE: 1 in blue", status);
        // After the game ends a tap still sounds, but half a second later the status is unchanged.
        start.Command("r");
        Assert.Equal("tap", Sound());
        Assert.Equal(status, start.Command(""));
    }

    [Fact]
    public void FiveCatchesInTheTutorialLoadLevelOne()
    {
        start.Build("3");
        for (var i = 0; i < 5; i++)
        {
            Land(true);
        }
        // Frame builds level 1 after the fifth catch, so the box faces red again.
        Assert.StartsWith("level 1 | facing red", start.Command(""));
    }

    [Fact]
    public void TheMenuLaunchesABallEveryTwoSeconds()
    {
        start.Build("0");
        // The menu has no sides, so its balls never land and pile up.
        Wait(5);
        Assert.Single(start.Balls());
        Wait(4);
        Assert.Equal(2, start.Balls().Length);
    }
}
