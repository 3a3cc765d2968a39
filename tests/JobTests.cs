/*
 * Runs the player's scene through a Game harness, one xUnit fact per job. Each test builds a Game,
 * which can be full, Android or seeded. It then feeds Do a script of steps: Class.Method calls
 * with an optional argument, show/hide of an object, "wait" seconds, "key", "pause" and "quit".
 * Afterwards it reads back shown objects, text fields, Score, pool sizes and static values of the
 * ad, sound and back-button classes. Play is given a mode number, Reach a rung and Finish an
 * answer index, and Right and Wrong are passed as answer indices. Saved writes a stored record
 * that the next Start or Restart picks up, so a test can begin from a chosen score or flag.
 */
using AppodealAds.Unity.Android;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, through the player's scene.</summary>
public class JobTests
{
    /// <summary>
    /// The free build starts with version 1.1, the main music, 180 easy and 30 final questions
    /// loaded, the buy button instead of the skins button, and both ad networks ready.
    /// </summary>
    [Fact]
    public void Job01_StartLoadsThePoolsAndTheFreeBuild()
    {
        using var game = new Game();
        Assert.Equal("1.1", game.Text("versionText"));
        Assert.Equal("main", SoundManager.music);
        Assert.Equal(180, game.Script.questionsEasy_1.Count(q => q != null));
        Assert.Equal(30, game.Script.questionsFinal.Count(q => q != null));
        Assert.True(game.Shown("buttonBuy"));
        Assert.False(game.Shown("DiesButton"));
        Assert.True(Appodeal.isLoaded(Appodeal.INTERSTITIAL));
        Assert.True(Advertisement.IsReady());
    }

    /// <summary>
    /// On a first play the intro dialog covers the menu buttons and firstStart becomes 1. Only
    /// after the dialog is hidden, the buttons are shown and play is pressed again does the mode
    /// panel replace the main panel; the one-second wait lets that switch finish.
    /// </summary>
    [Fact]
    public void Job02_FirstPlayShowsTheIntroThenTheModePanel()
    {
        using var game = new Game();
        game.Do("GameScript.OnClickPlay");
        Assert.True(game.Shown("dialogPanel"));
        Assert.False(game.Shown("btnsMM"));
        Assert.Equal(1, game.Script.firstStart);
        game.Do("hide dialogPanel", "show btnsMM", "GameScript.OnClickPlay", "wait 1");
        Assert.True(game.Shown("fireproofPanel"));
        Assert.False(game.Shown("mainPanel"));
    }

    /// <summary>
    /// Original mode (1) keeps play disabled until a safe rung is set, while classic mode (2)
    /// enables it at once. Switching back to 1 disables it again, which shows the gate is checked
    /// on every mode change.
    /// </summary>
    [Fact]
    public void Job03_ModesAndTheSafeRung()
    {
        using var game = new Game();
        game.Do("GameScript.OnClickPlay", "GameScript.OnClickPlay", "wait 1");
        var panel = game.Get<fireproof>();
        Assert.False(panel.playButton.interactable);
        Assert.False(game.Shown("classicTree"));
        game.Do("GameScript.ChangeMode 2");
        Assert.True(game.Shown("classicTree"));
        Assert.False(game.Shown("originalTree"));
        Assert.True(panel.playButton.interactable);
        game.Do("GameScript.ChangeMode 1");
        Assert.True(game.Shown("originalTree"));
        Assert.False(panel.playButton.interactable);
        // Setting safe rung 6 stores 6 in fireproofSum and opens the selector, and only then is
        // play enabled in original mode.
        game.Do("fireproofPanel/fireproof.SetFireproof 6");
        Assert.Equal(6, game.Script.fireproofSum);
        Assert.True(game.Shown("bpSelector"));
        Assert.True(panel.playButton.interactable);
        game.Do("GameScript.buttonBack");
        Assert.False(game.Shown("fireproofPanel"));
        Assert.True(game.Shown("mainPanel"));
        Assert.Equal("main", backButtonSystem.status);
    }

    /// <summary>
    /// Original mode with safe rung 4, played to the last question and answered right, adds
    /// 3,000,000 to a starting score of 0.
    /// </summary>
    [Fact]
    public void Job04_OriginalGameWonPaysTheTopPrize()
    {
        using var game = new Game();
        game.Play(1, safe: 4);
        Assert.Contains(game.Text("debugText"), game.Script.answersText.Select(t => t.text));
        // Answering the first question right shows 1,000 and waits for a tap; the three-second
        // wait covers the answer reveal.
        game.Do("GameScript.answersBttns " + game.Right, "wait 3");
        Assert.Equal("1,000", game.Text("successText"));
        Assert.True(game.Shown("successfullTextTap"));
        game.Do("GameScript.waitingForTap successfull", "wait 1");
        game.Reach(12);
        game.Finish(game.Right);
        Assert.Equal(3000000, game.Score);
        Assert.Equal("3,000,000", game.Text("scoreText"));
        Assert.Equal("Вы стали миллионером!", game.Text("_Text"));
        // The full game leaves 178 of the 180 easy questions and 29 of the 30 final ones in the
        // pools.
        Assert.Equal(178, game.Pool("Easy1"));
        Assert.Equal(29, game.Pool("Final"));
    }

    /// <summary>
    /// In classic mode a wrong answer once rung 6 is reached pays 5,000, together with the matching
    /// consolation line.
    /// </summary>
    [Fact]
    public void Job05_ClassicLossAfterRungFivePaysIt()
    {
        using var game = new Game();
        game.Play(2);
        game.Reach(6);
        game.Finish(game.Wrong);
        Assert.Equal(5000, game.Score);
        Assert.Equal("Жаль, но первые вопросы уже позади.", game.Text("_Text"));
    }

    /// <summary>
    /// The timed mode costs 5,000,000. At 4,999,999 the purchase is refused: buy stays false, the
    /// lock stays up and gets the "noM" trigger. At exactly 5,000,000 both locks go.
    /// </summary>
    [Fact]
    public void Job06_TimedModeUnlocksAtItsPriceAndCountsDown()
    {
        using var game = new Game();
        game.Saved("SV", new { firstStart = 1, score = 4999999 });
        game.Start();
        game.Do("show BuyTimer", "BuyTimer.BuyButton", "wait 2");
        Assert.False(game.Get<BuyTimer>().buy);
        Assert.True(game.Shown("Lock"));
        Assert.Contains("noM", game.Find("Lock").GetComponent<Animator>().triggers);
        game.Saved("SV", new { firstStart = 1, score = 5000000 });
        game.Start();
        game.Do("show BuyTimer", "BuyTimer.BuyButton", "wait 2");
        Assert.False(game.Shown("Lock"));
        Assert.False(game.Shown("miniLock"));
        // After a restart the purchase is kept and the score is still 5,000,000, so unlocking
        // reads the score without spending it.
        game.Restart();
        Assert.True(game.Get<BuyTimer>().buy);
        Assert.Equal(5000000, game.Score);
        game.Play(3);
        // The countdown starts at 13–14 seconds and shows 28–29 by rung 6. The 40-second wait is
        // longer than that, so time runs out and the loss pays 5,000, giving 5,000,000 + 5,000 =
        // 5,005,000.
        Assert.InRange(int.Parse(game.Text("timerText")), 13, 14);
        game.Reach(6);
        Assert.InRange(int.Parse(game.Text("timerText")), 28, 29);
        game.Do("wait 40");
        Assert.True(game.Shown("resultsPanel"));
        Assert.Equal(5005000, game.Score);
    }

    /// <summary>
    /// 50:50 hides exactly two answers, never the right one. It also disables their buttons and the
    /// lifeline's own button (index 0).
    /// </summary>
    [Fact]
    public void Job07_FiftyFiftyHidesTwoWrongAnswers()
    {
        using var game = new Game();
        game.Play(1);
        int right = game.Right;
        game.Do("GameScript.Tips fifty");
        var hidden = Enumerable.Range(0, 4).Where(i => !game.Script.answersText[i].enabled).ToList();
        Assert.Equal(2, hidden.Count);
        Assert.DoesNotContain(right, hidden);
        Assert.All(hidden, i => Assert.False(game.Script.waitButtons[i].interactable));
        Assert.False(game.Script.tipsButton[0].interactable);
    }

    /// <summary>
    /// Switch replaces the question text but keeps the player on rung 1, and it takes one more
    /// question out of the easy pool (180 to 179).
    /// </summary>
    [Fact]
    public void Job08_SwitchAsksAnotherQuestionOnTheSameRung()
    {
        using var game = new Game();
        game.Play(1);
        string question = game.Text("qText");
        game.Do("GameScript.Tips switch", "wait 4");
        Assert.NotEqual(question, game.Text("qText"));
        Assert.Equal(1, game.Script.numberQuestion);
        Assert.Equal(179, game.Pool("Easy1"));
    }

    /// <summary>
    /// The poll's four percentages add up to 100 give or take 2 for rounding. Each column is 3
    /// units per percent within 1.5, so 40% expects a height from 118.5 to 121.5.
    /// </summary>
    [Fact]
    public void Job09_AudiencePollSumsToAHundred()
    {
        using var game = new Game();
        game.Play(1);
        game.Do("GameScript.Tips audience", "wait 3");
        var percent = game.Script.audienceText.Select(t => int.Parse(t.text.TrimEnd('%'))).ToList();
        Assert.InRange(percent.Sum(), 98, 102);
        for (int i = 0; i < 4; i++)
            Assert.InRange(game.Script.audienceColum[i].rectTransform.sizeDelta.y, 3 * percent[i] - 1.5f, 3 * percent[i] + 1.5f);
        // Closing the poll resets every label to 0%, so the next game starts from clean labels.
        game.Do("MyAnimation.Vision audience", "wait 1");
        Assert.All(game.Script.audienceText, t => Assert.Equal("0%", t.text));
        game.Finish(game.Wrong);
        // After a 50:50 in a new game, only the two answers still on screen get votes (about 100
        // in total) and the hidden ones get none.
        game.Do("GameScript.Restart", "wait 6", "GameScript.Tips fifty", "GameScript.Tips audience", "wait 3");
        percent = game.Script.audienceText.Select(t => int.Parse(t.text.TrimEnd('%'))).ToList();
        Assert.Equal(2, percent.Count(p => p > 0));
        Assert.InRange(percent.Sum(), 99, 101);
        Assert.Equal(0, Enumerable.Range(0, 4).Where(i => !game.Script.answersText[i].enabled).Sum(i => percent[i]));
    }

    /// <summary>
    /// With the second-try lifeline, the first wrong pick hides that answer instead of ending the
    /// game, and the right answer can still be taken afterwards.
    /// </summary>
    [Fact]
    public void Job10_SecondTryHidesTheFirstWrongPick()
    {
        using var game = new Game();
        game.Play(1);
        int wrong = game.Wrong;
        game.Do("GameScript.Tips x2", "GameScript.answersBttns " + wrong, "wait 3");
        Assert.False(game.Script.answersText[wrong].enabled);
        Assert.False(game.Shown("resultsPanel"));
        game.Do("GameScript.answersBttns " + game.Right, "wait 3");
        Assert.True(game.Shown("successfullTextTap"));
    }

    /// <summary>
    /// The friend names the right answer either by its letter or by its text; "ABCD"[right] turns
    /// index 2 into "C".
    /// </summary>
    [Fact]
    public void Job11_FriendNamesAnAnswer()
    {
        using var game = new Game();
        game.Play(2);
        game.Do("GameScript.Tips call");
        Assert.True(game.Shown("callPanel"));
        int right = game.Right;
        Assert.Contains(game.Text("callTricks"), new[] { "ABCD"[right].ToString(), game.Script.answersText[right].text });
        game.Do("GameScript.CallClose", "wait 1");
        Assert.False(game.Shown("callPanel"));
    }

    /// <summary>
    /// Freeze holds the timer text for 20 seconds with no timeout. It still holds after a switch
    /// and a further 25 seconds, so the freeze carries over to the new question.
    /// </summary>
    [Fact]
    public void Job12_FreezeStopsTheCountdown()
    {
        using var game = new Game();
        game.Play(3);
        game.Do("GameScript.Tips freeze");
        string left = game.Text("timerText");
        game.Do("wait 20");
        Assert.Equal(left, game.Text("timerText"));
        Assert.False(game.Shown("resultsPanel"));
        game.Do("GameScript.Tips switch", "wait 25");
        Assert.Equal(left, game.Text("timerText"));
        Assert.False(game.Shown("resultsPanel"));
    }

    /// <summary>
    /// Declining the take-money panel only closes it. Accepting highlights the right answer with
    /// sprite right + 4 (index 1 uses sprite 5), and after the reveal the player is paid 2,000 for
    /// stopping at rung 3.
    /// </summary>
    [Fact]
    public void Job13_TakingTheMoneyPaysTheLastRungCleared()
    {
        using var game = new Game();
        game.Play(1);
        game.Reach(3);
        game.Do("GameScript.TakeMoney open");
        Assert.True(game.Shown("takeMoneyPanel"));
        game.Do("GameScript.TakeMoney no");
        Assert.False(game.Shown("takeMoneyPanel"));
        int right = game.Right;
        game.Do("GameScript.TakeMoney open", "GameScript.TakeMoney yes", "wait 1.1");
        Assert.Same(game.Script.imgButtonsSelect[right + 4], game.Script.waitButtons[right].image.overrideSprite);
        game.Do("wait 20");
        Assert.Equal(2000, game.Score);
    }

    /// <summary>
    /// Eight seconds into a game the prize tree is gone. A tap brings it back with the tap-out
    /// target, and tapping out followed by a wait of seven seconds hides it again.
    /// </summary>
    [Fact]
    public void Job14_TapSwapsTheTreeAndTheLogo()
    {
        using var game = new Game();
        game.Play(1);
        game.Do("wait 8");
        Assert.False(game.Shown("visionManyTreeOriginal"));
        game.Do("MyAnimation.tapPanel in", "wait 1");
        Assert.True(game.Shown("visionManyTreeOriginal"));
        Assert.True(game.Shown("tapOut"));
        game.Do("MyAnimation.tapPanel out", "wait 7");
        Assert.False(game.Shown("visionManyTreeOriginal"));
    }

    /// <summary>
    /// After a loss, restart opens a fresh question panel at question 1. Home closes the results
    /// and returns to the main menu with the back-key status "main".
    /// </summary>
    [Fact]
    public void Job15_AfterAGameRestartOrGoHome()
    {
        using var game = new Game();
        game.Play(1);
        game.Finish(game.Wrong);
        Assert.True(game.Shown("resultsButton"));
        game.Do("GameScript.Restart", "wait 6");
        Assert.True(game.Shown("questionPanel"));
        Assert.False(game.Shown("resultsPanel"));
        Assert.Equal(1, game.Script.numberQuestion);
        game.Finish(game.Wrong);
        game.Do("GameScript.resultPanel home");
        Assert.True(game.Shown("startPanel"));
        Assert.True(game.Shown("mainPanel"));
        Assert.False(game.Shown("resultsPanel"));
        Assert.Equal("main", backButtonSystem.status);
    }

    /// <summary>
    /// After rung 3 the video lifeline is offered. Accepting it plays one rewarded video, and using
    /// it moves the statistic in texts_9 to 1. The offer does not come back on rung 4 of the same
    /// game.
    /// </summary>
    [Fact]
    public void Job16_BonusLifelineForAVideoOnceAGame()
    {
        using var game = new Game();
        game.Play(1);
        game.Reach(3);
        game.Do("wait 3");
        Assert.True(game.Shown("rewardedTip"));
        game.Do("GameScript.ConfirmationAward open");
        Assert.True(game.Shown("rewardedPanel"));
        Assert.NotEqual("", game.Text("rewardNameTip"));
        int videos = Advertisement.videosShown;
        game.Do("GameScript.ConfirmationAward yes", "wait 1.1");
        Assert.Equal(videos + 1, Advertisement.videosShown);
        Assert.True(game.Shown("dialogReward"));
        game.Do("GameScript.ConfirmationAward use", "wait 5", "Statistic.OpenStatisticPanel");
        Assert.Equal("1", game.Text("texts_9"));
        game.Do("Statistic.Close");
        game.Reach(4);
        game.Do("wait 4");
        Assert.False(game.Shown("rewardedTip"));
    }

    /// <summary>
    /// A loss on rung 1 shows no interstitial, while a loss after reaching rung 4 shows exactly
    /// one. The count is taken before the first game so that shows from other steps don't affect
    /// the check.
    /// </summary>
    [Fact]
    public void Job17_InterstitialAfterAGamePastRungThree()
    {
        using var game = new Game();
        game.Play(1);
        int shown = AndroidAppodealClient.interstitialsShown;
        game.Finish(game.Wrong);
        Assert.Equal(shown, AndroidAppodealClient.interstitialsShown);
        game.Do("GameScript.Restart", "wait 6");
        game.Reach(4);
        game.Finish(game.Wrong);
        Assert.Equal(shown + 1, AndroidAppodealClient.interstitialsShown);
    }

    /// <summary>
    /// The full build hides the buy button, shows skins and the extra lifeline. Using that lifeline
    /// removes its in-game button, closes its panel and moves texts_9 to 1.
    /// </summary>
    [Fact]
    public void Job18_FullBuildHasTheExtraLifelineAndSkins()
    {
        using var game = new Game(full: true);
        Assert.False(game.Shown("buttonBuy"));
        Assert.True(game.Shown("DiesButton"));
        Assert.True(game.Shown("addTipInGameFull"));
        game.Play(1);
        game.Do("GameScript.ConfirmationAddTip open");
        Assert.True(game.Shown("addTipPanel"));
        game.Do("GameScript.ConfirmationAddTip yes", "wait 1");
        Assert.True(game.Shown("dialogAddTip"));
        Assert.False(game.Shown("addTipInGameFull"));
        game.Do("GameScript.ConfirmationAddTip use", "wait 5", "Statistic.OpenStatisticPanel");
        Assert.False(game.Shown("addTipUsePanel"));
        Assert.Equal("1", game.Text("texts_9"));
    }

    /// <summary>
    /// From 3,000,000, buying colour 2 leaves 2,800,000, shows "-200,000" and makes it the default
    /// background. A later tap on an owned colour charges nothing.
    /// </summary>
    [Fact]
    public void Job19_StoreSellsAndRemembersColours()
    {
        using var game = new Game();
        game.Saved("SV", new { firstStart = 1, score = 3000000 });
        game.Start();
        game.Do("backButtonSystem.SetStore", "show Store", "hide btnsMM");
        Assert.Equal("shop", backButtonSystem.status);
        Assert.Equal("3,000,000", game.Text("score"));
        game.Do("Store.ChangeTab 1");
        Assert.True(game.Shown("DiesView"));
        game.Do("Store.ChangeTab 0", "colorMaps_2/colorMap.Tap");
        Assert.True(game.Shown("colorMaps_2.offer"));
        game.Do("colorMaps_2/colorMap.Buy");
        var colour = game.Find("colorMaps_2").GetComponent<colorMap>()._thisColor;
        Assert.Equal(2800000, game.Score);
        Assert.Equal("-200,000", game.Text("price"));
        Assert.Equal(colour, game.Get<Background>().Default);
        Assert.Contains("achivName: Первый цвет", game.output);
        // Tapping colour 5 and then colour 0 leaves no offer open for colour 5 and makes colour 0
        // the default, so the last tap decides the background.
        game.Do("colorMaps_5/colorMap.Tap", "colorMaps_0/colorMap.Tap");
        Assert.False(game.Shown("colorMaps_5.offer"));
        Assert.Equal(game.Find("colorMaps_0").GetComponent<colorMap>()._thisColor, game.Get<Background>().Default);
        game.Do("colorMaps_2/colorMap.Tap", "Store.Closed", "Statistic.OpenStatisticPanel");
        Assert.Equal(2800000, game.Score);
        Assert.True(game.Shown("btnsMM"));
        Assert.Equal("1", game.Text("texts_14"));
        Assert.Equal("200,000", game.Text("texts_15"));
        Assert.Equal("3", game.Text("texts_16"));
        // The purchase and the chosen colour both survive a restart.
        game.Restart();
        Assert.True(game.Find("colorMaps_2").GetComponent<colorMap>().purchased);
        Assert.Equal(colour, game.Get<Background>().Default);
    }

    /// <summary>
    /// Applying skin Dies_1 swaps the button sprites. Button 0 gets imgButtons_8, the first
    /// selection sprite becomes imgButtons_0, and after a restart button 3 shows imgButtons_11.
    /// </summary>
    [Fact]
    public void Job20_SkinIsAppliedAndKept()
    {
        using var game = new Game();
        game.Do("wait 1", "Dies_1/Dies.Replacement");
        Assert.Equal("Dies_1.imgButtons_8", game.Script.waitButtons[0].image.overrideSprite.name);
        Assert.Equal("Dies_1.imgButtons_0", game.Script.imgButtonsSelect[0].name);
        game.Restart();
        game.Do("wait 1");
        Assert.Equal("Dies_1.imgButtons_11", game.Script.waitButtons[3].image.overrideSprite.name);
    }

    /// <summary>
    /// The first game unlocks its achievement, and the mini panel is shown and hidden again in the
    /// log. The statistics window opens on achievements with status "achiv" and closes back to
    /// "main".
    /// </summary>
    [Fact]
    public void Job21_StatisticsAndAchievements()
    {
        using var game = new Game();
        game.Play(1);
        Assert.Contains("shown  MiniAchivPanel", game.output);
        Assert.Contains("achivName: Первая игра", game.output);
        Assert.Contains("hidden MiniAchivPanel", game.output);
        game.Do("Statistic.OpenStatisticPanel");
        Assert.True(game.Shown("AchivPanel"));
        Assert.False(game.Shown("StatPanel"));
        Assert.Equal("1", game.Text("texts_0"));
        Assert.Equal("achiv", backButtonSystem.status);
        game.Do("Statistic.ChangePanel");
        Assert.True(game.Shown("StatPanel"));
        Assert.False(game.Shown("AchivPanel"));
        game.Do("Statistic.Close");
        Assert.False(game.Shown("StatisticPanel"));
        Assert.Equal("main", backButtonSystem.status);
        // After a restart the first achievement's "Look" marker stays off and the second's is on,
        // so seen markers are stored.
        game.Restart();
        Assert.False(game.Shown("achivments_0.Look"));
        Assert.True(game.Shown("achivments_1.Look"));
    }

    /// <summary>
    /// The settings and rules panels set the back-key status, and reading the rules unlocks an
    /// achievement. Closing the rules returns to "setting", and closing settings returns to "main".
    /// Confirming the exit panel sets Engine.quitting.
    /// </summary>
    [Fact]
    public void Job22_SettingsRulesAndExit()
    {
        using var game = new Game();
        game.Do("setting.Open");
        Assert.True(game.Shown("settingPanel"));
        Assert.Equal("setting", backButtonSystem.status);
        game.Do("setting.OpenRules");
        Assert.True(game.Shown("rulesPanel"));
        Assert.Contains("achivName: Прочитал правила", game.output);
        game.Do("setting.ClosedRules");
        Assert.False(game.Shown("rulesPanel"));
        Assert.Equal("setting", backButtonSystem.status);
        game.Do("setting.Closed");
        Assert.False(game.Shown("settingPanel"));
        Assert.Equal("main", backButtonSystem.status);
        game.Do("setting.ExitPannel open");
        Assert.True(game.Shown("exitPanel"));
        game.Do("setting.ExitPannel no");
        Assert.False(game.Shown("exitPanel"));
        game.Do("setting.ExitPannel yes");
        Assert.True(Engine.quitting);
    }

    /// <summary>
    /// A full reset from a state with a 6,000,000 score, the timed mode bought, a hint dismissed
    /// and colour 1 bought brings everything back. It zeroes score and firstStart, relocks the
    /// timer, shows the hint, clears every achievement and falls back to colour 0.
    /// </summary>
    [Fact]
    public void Job23_ResetBringsEverythingBackToNew()
    {
        using var game = new Game();
        game.Saved("SV", new { firstStart = 1, score = 6000000 });
        game.Start();
        game.Do("show BuyTimer", "BuyTimer.BuyButton", "hide BuyTimer", "newTexts_0/NewText.Edit", "show Store",
            "colorMaps_1/colorMap.Tap", "colorMaps_1/colorMap.Buy", "Store.Closed", "setting.Open", "setting.ResetDialog", "wait 0.5");
        Assert.True(game.Shown("warning"));
        game.Do("Reset.FullReset", "wait 1.5");
        Assert.True(game.Shown("succes"));
        Assert.Equal("resetOK", backButtonSystem.status);
        Assert.Equal(0, game.Score);
        Assert.Equal(0, game.Script.firstStart);
        Assert.False(game.Get<BuyTimer>().buy);
        Assert.True(game.Shown("newTexts_0"));
        Assert.Equal(0, Achivments.achivbool.Sum());
        Assert.Equal(game.Find("colorMaps_0").GetComponent<colorMap>()._thisColor, game.Get<Background>().Default);
        game.Do("setting.ResetDialogClose", "Statistic.OpenStatisticPanel");
        Assert.False(game.Shown("resetPanel"));
        Assert.Equal("0", game.Text("texts_14"));
    }

    /// <summary>
    /// On Android, Escape toggles the exit panel on the main menu and closes the store, statistics
    /// and mode panel. It also steps back one level from rules or the reset dialog, and closes both
    /// panels after a finished reset.
    /// </summary>
    [Fact]
    public void Job24_AndroidBackKey()
    {
        using var game = new Game(android: true);
        game.Do("wait 1", "key Escape");
        Assert.True(game.Shown("exitPanel"));
        game.Do("key Escape");
        Assert.False(game.Shown("exitPanel"));
        game.Do("backButtonSystem.SetStore", "show Store", "key Escape");
        Assert.False(game.Shown("Store"));
        game.Do("setting.Open", "setting.OpenRules", "key Escape");
        Assert.False(game.Shown("rulesPanel"));
        Assert.True(game.Shown("settingPanel"));
        game.Do("key Escape");
        Assert.False(game.Shown("settingPanel"));
        game.Do("Statistic.OpenStatisticPanel", "key Escape");
        Assert.False(game.Shown("StatisticPanel"));
        game.Do("setting.Open", "setting.ResetDialog", "key Escape");
        Assert.False(game.Shown("resetPanel"));
        Assert.True(game.Shown("settingPanel"));
        game.Do("setting.ResetDialog", "wait 0.5", "Reset.FullReset", "wait 1.5", "key Escape");
        Assert.False(game.Shown("resetPanel"));
        Assert.False(game.Shown("settingPanel"));
        game.Do("GameScript.OnClickPlay", "GameScript.OnClickPlay", "wait 1", "key Escape");
        Assert.False(game.Shown("fireproofPanel"));
        Assert.True(game.Shown("mainPanel"));
        // During a game, Escape shows or hides nothing.
        game.Play(1);
        game.Do("key Escape");
        Assert.DoesNotContain("shown", game.output);
        Assert.DoesNotContain("hidden", game.output);
    }

    /// <summary>
    /// Runs once for desktop and once for Android. Desktop saves on quit to the .sa file under
    /// data, and Android saves on pause to the .txt file under saves.
    /// </summary>
    [Fact]
    public void Job25_ProgressComesBackAfterQuitOrAndroidPause()
    {
        foreach (bool android in new[] { false, true })
        {
            using var game = new Game(android);
            game.Play(1);
            game.Reach(3);
            game.Do("GameScript.TakeMoney yes", "wait 20");
            if (android)
                game.Do("pause");
            else
                game.Do("quit");
            // Each question sits between two '#', so the count of '#' divided by 2 gives the
            // questions left, and 356 marks mean 178. The test expects 179 after the Android pause
            // and 178 after the desktop quit.
            int left = android ? 179 : 178;
            Assert.Equal(left, File.ReadAllText(android ? Path.Combine(game.saves, "easy_1.txt") : Path.Combine(game.data, "Resources/SystemData/easy_1.sa")).Count(c => c == '#') / 2);
            game.Start(android);
            game.Do("wait 1", "Statistic.OpenStatisticPanel");
            Assert.Equal(2000, game.Score);
            Assert.Equal(left, game.Pool("Easy1"));
            Assert.Equal("2,000", game.Text("texts_5"));
        }
    }

    /// <summary>
    /// A dismissed hint stays hidden after a restart and doesn't affect the other hint.
    /// </summary>
    [Fact]
    public void Job26_DismissedHintStaysHidden()
    {
        using var game = new Game();
        game.Do("newTexts_1/NewText.Edit");
        Assert.False(game.Shown("newTexts_1"));
        game.Restart();
        Assert.False(game.Shown("newTexts_1"));
        Assert.True(game.Shown("newTexts_0"));
    }

    /// <summary>
    /// Rating, the group link and buying each open one URL, and the list is checked in call order.
    /// </summary>
    [Fact]
    public void Job27_LinksAndTheBuyWindow()
    {
        using var game = new Game();
        game.Do("GameScript.RateGame", "GameScript.GroupVK", "GameScript.BuyWindow open");
        Assert.True(game.Shown("buyPanel"));
        game.Do("GameScript.BuyWindow buy", "GameScript.BuyWindow close");
        Assert.False(game.Shown("buyPanel"));
        Assert.Equal(new[] { "market://details?id=com.example.quizgame", "https://vk.com/example_quiz_group", "market://details?id=com.example.quizgame.full" }, Application.openedURLs);
    }

    /// <summary>
    /// Runs the sound demo without the Game harness and uses the temp folder for both data paths.
    /// The demo scene starts on "Start" music, and its sound plays at volume 0.8.
    /// </summary>
    [Fact]
    public void Job28_SoundDemoScene()
    {
        var player = new Player();
        player.Start(Path.GetTempPath(), Path.GetTempPath(), false, demo: true);
        Assert.Equal("Start", SoundManager.music);
        player.Do("DemoScene.PlayNewMusic");
        Assert.Equal("x2_1", SoundManager.music);
        player.Do("DemoScene.PlayNewSound");
        Assert.Equal("50_50", SoundManager.sounds.Last().name);
        Assert.Equal(0.8f, SoundManager.sounds.Last().volume);
    }
}
