/*
 * Checks RestartScript on the Restart screen. On opening it shows the run and adds the run's gold
 * to the shared TotalGoldTg egg count. SaveGame spends ten eggs to continue the run in its mode's
 * scene. ReStartGame and HomeGame clear the run of every mode, and GameOver takes back the eggs
 * added on opening. OpenResults sets the mode first, since the mode picks the keys the screen
 * reads and the scene a continue or restart loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Restart screen's tally and its buttons.</summary>
public class ResultsTests : Play
{
    static RestartScript OpenResults(int mode)
    {
        PlayerPrefs.SetInt("mode", mode);
        Engine.Open("Restart");
        Frames(1);
        return Find<RestartScript>("RestartManager");
    }

    static string Shown(string name)
    {
        return Find<Text>(name).text;
    }

    [Fact]
    public void TheScreenTalliesTheRunAndTenEggsContinueIt()
    {
        PlayerPrefs.SetInt("Gold", 3);
        PlayerPrefs.SetInt("TotalGoldTg", 8);
        PlayerPrefs.SetInt("TotalGold", 20);
        PlayerPrefs.SetInt("Score", 4);
        PlayerPrefs.SetInt("HiScore", 9);
        // Opening adds Gold 3 to the 8 eggs, making 11, and Totalgold shows 20 + 3 = 23. With 11
        // eggs, LowEgg keeps its default text.
        RestartScript results = OpenResults(0);
        Assert.Equal("Score:4", Shown("Score"));
        Assert.Equal("Best :9", Shown("Best"));
        Assert.Equal("3", Shown("Gold"));
        Assert.Equal("23", Shown("Totalgold"));
        Assert.Equal("New Text", Shown("LowEgg"));

        PlayerPrefs.SetInt("Blood", 1);
        // SaveGame spends ten eggs (11 - 10 = 1), clears Blood and keeps Score at 4, then resumes
        // mode 0 in GameScene.
        results.SaveGame();
        Frames(1);
        Assert.Equal("GameScene", Engine.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("TotalGoldTg"));
        Assert.Equal(0, PlayerPrefs.GetInt("Blood"));
        Assert.Equal(4, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void NineEggsContinueNothing()
    {
        PlayerPrefs.SetInt("TotalGoldTg", 9);
        // Mode 1 has no run gold, so the count stays at 9, below ten. The warning shows, and
        // SaveGame neither loads a scene nor spends eggs.
        RestartScript results = OpenResults(1);
        Assert.Equal("Not Enough EGG\nFor Save Game", Shown("LowEgg"));

        results.SaveGame();
        Frames(1);
        Assert.Equal("Restart", Engine.ActiveScene);
        Assert.Equal(9, PlayerPrefs.GetInt("TotalGoldTg"));
    }

    [Fact]
    public void RestartCountsTheGameAndClearsEveryModesRun()
    {
        PlayerPrefs.SetInt("ScoreS", 12);
        PlayerPrefs.SetInt("GoldS", 2);
        PlayerPrefs.SetInt("ScoreH", 5);
        RestartScript results = OpenResults(2);
        // ReStartGame counts the game and moves GoldS 2 into TotalGoldS. It zeroes ScoreS and
        // GoldS, and also mode 3's ScoreH, before loading Space.
        results.ReStartGame();
        Frames(1);
        Assert.Equal("Space", Engine.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("GameCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("ScoreS"));
        Assert.Equal(0, PlayerPrefs.GetInt("GoldS"));
        Assert.Equal(0, PlayerPrefs.GetInt("ScoreH"));
        Assert.Equal(2, PlayerPrefs.GetInt("TotalGoldS"));
    }

    [Fact]
    public void HomeClearsEveryModesRunAndGameOverTakesItsEggsBack()
    {
        PlayerPrefs.SetInt("Score", 6);
        PlayerPrefs.SetInt("ScoreT", 2);
        PlayerPrefs.SetInt("GoldT", 4);
        // HomeGame zeroes GameScene's Score as well as mode 1's ScoreT and GoldT.
        OpenResults(1).HomeGame();
        Frames(1);
        Assert.Equal("Home", Engine.ActiveScene);
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.Equal(0, PlayerPrefs.GetInt("ScoreT"));
        Assert.Equal(0, PlayerPrefs.GetInt("GoldT"));

        PlayerPrefs.SetInt("GoldH", 4);
        PlayerPrefs.SetInt("TotalGoldTg", 10);
        RestartScript results = OpenResults(3);
        // Opening adds GoldH 4 to the 10 eggs, making 14. GameOver then takes the 4 back,
        // returning the count to 10, and loads LoadAd.
        Assert.Equal(14, PlayerPrefs.GetInt("TotalGoldTg"));
        results.GameOver();
        Frames(1);
        Assert.Equal("LoadAd", Engine.ActiveScene);
        Assert.Equal(10, PlayerPrefs.GetInt("TotalGoldTg"));
    }

    [Fact]
    public void AContinuedSpaceRunPastTenSpawnsAgain()
    {
        PlayerPrefs.SetInt("ScoreS", 15);
        PlayerPrefs.SetInt("TotalGoldTg", 10);
        // ScoreS 15 and exactly ten eggs are enough to continue, and the score of 15 is kept.
        OpenResults(2).SaveGame();
        Frames(1);
        Assert.Equal("Space", Engine.ActiveScene);
        Frames(1);
        Tap();
        ParkBird(new Vector2(-50f, 0f));
        Frames(150);
        // The kept score puts the level in the one-second band. The tap frame plus 150 frames,
        // about 2.5 s, bring spawns at about 1 and 2 s, for 2.
        Assert.Equal(2, Spawned(Find<GravityScript>("GameManager")));
    }
}
