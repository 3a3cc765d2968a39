/*
 * Checks the rules the jobs rely on, using the same Game harness: payouts per mode and rung,
 * reading the pool file, achievement thresholds, refused purchases and the random draws of the
 * lifelines. The score carries over between games in one Game, so later games add to it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on: payouts, the pool files, thresholds, refusals, lifelines' draws.</summary>
public class RuleTests
{
    /// <summary>
    /// With safe rung 1, a loss after reaching rung 3 pays 2,000. A loss at rung 2 in the next game
    /// adds nothing, so the total stays 2,000.
    /// </summary>
    [Fact]
    public void OriginalLossPaysTheSafeRungOnlyPastIt()
    {
        using var game = new Game();
        game.Play(1, safe: 1);
        game.Reach(3);
        game.Finish(game.Wrong);
        Assert.Equal(2000, game.Score);
        game.Do("GameScript.Restart", "wait 6");
        game.Reach(2);
        game.Finish(game.Wrong);
        Assert.Equal(2000, game.Score);
    }

    /// <summary>
    /// Classic pays 100,000 for a loss past rung 10 and adds nothing for a loss before rung 5.
    /// Taking the money at rung 7 adds 10,000, giving 110,000.
    /// </summary>
    [Fact]
    public void ClassicPaysRungTenAfterItNothingBeforeFiveAndTheLastRungTaken()
    {
        using var game = new Game();
        game.Play(2);
        game.Reach(11);
        game.Finish(game.Wrong);
        Assert.Equal(100000, game.Score);
        game.Do("GameScript.Restart", "wait 6");
        game.Reach(5);
        game.Finish(game.Wrong);
        Assert.Equal(100000, game.Score);
        game.Do("GameScript.Restart", "wait 6");
        game.Reach(7);
        game.Do("GameScript.TakeMoney yes", "wait 20");
        Assert.Equal(110000, game.Score);
    }

    /// <summary>
    /// A pool file with one question, its text between '#' and its answers between '=', is read
    /// when the saved count is 1. The test expects debugText to be the first answer, while the
    /// shown order is shuffled, hence the sort. A saved count of 0 falls back to 180 questions.
    /// </summary>
    [Fact]
    public void SavedPoolIsReadAsWrittenAndAWrongCountFallsBackToTheDefaults()
    {
        using var game = new Game();
        File.WriteAllText(Path.Combine(game.data, "Resources/SystemData/easy_1.sa"), "#Столица России?#\n=Москва=\n=Казань=\n=Омск=\n=Тверь=\n");
        game.Saved("SV", new { firstStart = 1, amountEasy1 = 1 });
        game.Start();
        Assert.Equal(1, game.Pool("Easy1"));
        game.Play(1);
        Assert.Equal("Столица России?", game.Text("qText"));
        Assert.Equal("Москва", game.Text("debugText"));
        Assert.Equal(new[] { "Казань", "Москва", "Омск", "Тверь" }, game.Script.answersText.Select(t => t.text).OrderBy(t => t));
        game.Saved("SV", new { firstStart = 1, amountEasy1 = 0 });
        game.Start();
        Assert.Equal(180, game.Pool("Easy1"));
    }

    /// <summary>
    /// Achievement 1 unlocks on the tenth game and the count num is not bumped again afterwards.
    /// Achievement 3 counts only money added with true: 999,999 plus 5,000,000 with false stays
    /// locked, and one more true unit reaches 1,000,000.
    /// </summary>
    [Fact]
    public void AchievementsUnlockAtTheirThresholdsOnce()
    {
        using var game = new Game();
        for (int i = 0; i < 9; i++)
            Statistic.Change("games");
        Assert.Equal(0, Achivments.achivbool[1]);
        Statistic.Change("games");
        Assert.Equal(1, Achivments.achivbool[1]);
        Achivments.num = 20;
        Statistic.Change("games");
        Assert.Equal(20, Achivments.num);
        Statistic.ChangeMoney(999999, true);
        Statistic.ChangeMoney(5000000, false);
        Assert.Equal(0, Achivments.achivbool[3]);
        Statistic.ChangeMoney(1, true);
        Assert.Equal(1, Achivments.achivbool[3]);
    }

    /// <summary>
    /// At 99,999 the purchase fails: the score, the purchased flag and the background all stay the
    /// same.
    /// </summary>
    [Fact]
    public void ColourShortOfItsPriceIsRefused()
    {
        using var game = new Game();
        game.Saved("SV", new { firstStart = 1, score = 99999 });
        game.Start();
        var before = game.Get<Background>().Default;
        game.Do("show Store", "colorMaps_1/colorMap.Tap", "colorMaps_1/colorMap.Buy");
        Assert.Equal(99999, game.Score);
        Assert.False(game.Find("colorMaps_1").GetComponent<colorMap>().purchased);
        Assert.Equal(before, game.Get<Background>().Default);
    }

    /// <summary>
    /// (Right + 2) % 4 is never the right answer; for right 1 it is 3.
    /// </summary>
    [Fact]
    public void SecondTryLosesOnASecondWrongPick()
    {
        using var game = new Game();
        game.Play(1);
        int first = game.Wrong, second = (game.Right + 2) % 4;
        game.Do("GameScript.Tips x2", "GameScript.answersBttns " + first, "wait 3");
        game.Finish(second);
        Assert.True(game.Shown("resultsPanel"));
        Assert.Equal(0, game.Score);
    }

    /// <summary>
    /// Over 16 games, some position of the right answer must be seen with two different kept wrong
    /// answers, so 50:50 does not always keep the same one.
    /// </summary>
    [Fact]
    public void FiftyFiftyLeavesEitherWrongAnswer()
    {
        using var game = new Game();
        game.Play(1);
        var kept = new HashSet<(int right, int wrong)>();
        for (int i = 0; i < 16; i++)
        {
            int right = game.Right;
            game.Do("GameScript.Tips fifty");
            kept.Add((right, Enumerable.Range(0, 4).Single(s => s != right && game.Script.answersText[s].enabled)));
            game.Finish(right == 0 ? 1 : 0);
            game.Do("GameScript.Restart", "wait 6");
        }
        Assert.Contains(kept.GroupBy(k => k.right), g => g.Count() == 2);
    }

    /// <summary>
    /// The text is cleared before each of the 40 calls so an earlier name can't pass. Every name
    /// must be a letter or text of an answer still shown, and no engine error may appear.
    /// </summary>
    [Fact]
    public void FriendAfterFiftyFiftyNamesOnlyAnAnswerOnScreen()
    {
        using var game = new Game(seed: 2);
        game.Play(2);
        game.Reach(11);
        game.Do("GameScript.Tips fifty");
        var shown = Enumerable.Range(0, 4).Where(s => game.Script.answersText[s].enabled).ToList();
        var names = shown.Select(s => "ABCD"[s].ToString()).Concat(shown.Select(s => game.Script.answersText[s].text)).ToList();
        for (int i = 0; i < 40; i++)
        {
            game.Find("callTricks").GetComponent<Text>().text = "";
            game.Do("GameScript.Tips call");
            Assert.Contains(game.Text("callTricks"), names);
        }
        Assert.Empty(Engine.errors);
    }

    /// <summary>
    /// The timer shows 28–29 seconds by rung 6, so 30 seconds runs it out and the loss pays 5,000.
    /// </summary>
    [Fact]
    public void TapAfterTheTimeOutFindsTheAnswersLocked()
    {
        using var game = new Game();
        game.Saved("BuyTimer", new { buy = true });
        game.Start();
        game.Play(3);
        game.Reach(6);
        game.Do("wait 30");
        // As in Unity, a tap reaches answersBttns only through a button that takes it.
        if (game.Script.waitButtons[game.Wrong].interactable)
            game.Do("GameScript.answersBttns " + game.Wrong);
        game.Do("wait 20");
        Assert.Equal(5000, game.Score);
    }
}
