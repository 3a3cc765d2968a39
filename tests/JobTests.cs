using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, through the player's scene.</summary>
public class JobTests
{
    [Fact]
    public void Job04_OriginalGameWonPaysTheTopPrize()
    {
        using var game = new Game();
        game.Play(1, safe: 4);
        Assert.Contains(game.Text("debugText"), game.Script.answersText.Select(t => t.text));
        game.Reach(12);
        game.Finish(game.Right);
        Assert.Equal(3000000, game.Score);
        Assert.Equal("3,000,000", game.Text("scoreText"));
        Assert.Equal("Вы стали миллионером!", game.Text("_Text"));
        Assert.Equal(178, game.Pool("Easy1"));
        Assert.Equal(29, game.Pool("Final"));
    }
}
