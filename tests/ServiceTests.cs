/*
 * Tests that drive scenes with Engine.Open and Frames and then check PlayerPrefs values and
 * console output. Launch opens Home for one frame, and Printed captures whatever an action writes
 * to the console. The tests cover a rewarded continue after game over, best scores posted to the
 * Play Games boards being copied into local HiScore keys, and the results screen printing
 * achievements and leaderboard scores.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>The rewarded video continue and Play Games.</summary>
public class ServiceTests : Play
{
    /// <summary>
    /// One frame lets whatever Home does on its first frame finish before a test reads PlayerPrefs.
    /// </summary>
    static void Launch()
    {
        Engine.Open("Home");
        Frames(1);
    }

    /// <summary>
    /// Console.Out is put back after the action, so output written afterwards reaches the original
    /// writer again.
    /// </summary>
    static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        action();
        Console.SetOut(console);
        return printed.ToString();
    }

    [Fact]
    public void AWatchedVideoContinuesTheRunForFree()
    {
        // The results were shown before in this session.
        Engine.Open("Restart");
        Frames(1);
        // The prefs are set between the two loads, so the second Restart load starts with mode 2,
        // GoldS 3 and Blood 1.
        PlayerPrefs.SetInt("mode", 2);
        PlayerPrefs.SetInt("GoldS", 3);
        PlayerPrefs.SetInt("TotalGoldTg", 5);
        PlayerPrefs.SetInt("Blood", 1);
        Engine.Open("Restart");
        Frames(1);
        Find<RestartScript>("RestartManager").GameOver();
        Frames(1);
        Assert.Equal("LoadAd", Engine.ActiveScene);

        // Assert.Single fails on zero or on duplicate reward callbacks. After the reward, Blood
        // drops from 1 to 0, savead becomes 1 and TotalGoldTg stays at 5, so the continue costs no
        // eggs.
        Assert.Single(Regex.Matches(Printed(() => Frames(1)), "HandleRewardBasedVideoRewarded"));
        Assert.Equal("Space", Engine.ActiveScene);
        Assert.Equal(0, PlayerPrefs.GetInt("Blood"));
        Assert.Equal(1, PlayerPrefs.GetInt("savead"));
        Assert.Equal(5, PlayerPrefs.GetInt("TotalGoldTg"));
    }

    [Fact]
    public void AFirstLaunchSignsInAndLoadsTheBestScores()
    {
        // What an earlier install posted to the service.
        PlayGamesPlatform.Activate();
        PlayGamesScript.AddScoreToNormal(GPGSIds.leaderboard_normal, 12);
        // The board gets 12 and then 5, and HiScore is expected to end at 12, so the later, lower
        // score does not replace the best.
        PlayGamesScript.AddScoreToNormal(GPGSIds.leaderboard_normal, 5);
        PlayGamesScript.AddScoreToTezz(GPGSIds.leaderboard_tezz, 7);
        PlayGamesScript.AddScoreToGravity(GPGSIds.leaderboard_gravity, 30);
        PlayGamesScript.AddScoreToMirror(GPGSIds.leaderboard_mirror, 4);

        Launch();
        Assert.True(Social.localUser.authenticated);
        // Each board has its own key: normal to HiScore, tezz to HiScoreT, gravity to HiScoreS and
        // mirror to HiScoreH.
        Assert.Equal(12, PlayerPrefs.GetInt("HiScore"));
        Assert.Equal(7, PlayerPrefs.GetInt("HiScoreT"));
        Assert.Equal(30, PlayerPrefs.GetInt("HiScoreS"));
        Assert.Equal(4, PlayerPrefs.GetInt("HiScoreH"));

        PlayerPrefs.SetInt("HiScore", 0);
        Launch();
        // A second Launch in the same session does not reload, so the zeroed HiScore stays 0.
        Assert.Equal(0, PlayerPrefs.GetInt("HiScore"));

        Find<ExitScript>("ExitDialog").Yes();
        Launch();
        // Only after the exit dialog's Yes does a later Launch load 12 again.
        Assert.Equal(12, PlayerPrefs.GetInt("HiScore"));
    }

    [Fact]
    public void ABestShownWithGroupedDigitsIsLoadedAndABoardWithoutOneKeepsTheSavedBest()
    {
        PlayerPrefs.SetInt("HiScoreT", 9);
        PlayGamesPlatform.Activate();
        // 1234 is large enough to be shown with a digit separator, and HiScoreH must still come
        // back as 1234.
        PlayGamesScript.AddScoreToMirror(GPGSIds.leaderboard_mirror, 1234);

        Launch();
        Assert.Equal(1234, PlayerPrefs.GetInt("HiScoreH"));
        // The tezz board has no score, so the saved 9 is kept.
        Assert.Equal(9, PlayerPrefs.GetInt("HiScoreT"));
    }

    [Fact]
    public void AchievementsAndIncrementsAreKeptAndTheResultsButtonsShowThem()
    {
        Launch();
        PlayGamesScript.Score10NAchievement(GPGSIds.achievement_normal10_points);
        PlayGamesScript.IncrementAchievement(GPGSIds.achievement_10_games, 3);
        PlayGamesScript.IncrementAchievement(GPGSIds.achievement_10_games, 2);
        PlayGamesScript.AddScoreToGravity(GPGSIds.leaderboard_gravity, 44);
        Engine.Open("Restart");
        Frames(1);
        RestartScript results = Find<RestartScript>("RestartManager");

        string achievements = Printed(results.Achievement);
        Assert.Contains(GPGSIds.achievement_normal10_points + ": 100%", achievements);
        // The two increments of 3 and 2 add up to the expected 5 steps.
        Assert.Contains(GPGSIds.achievement_10_games + ": 5 steps", achievements);
        Assert.Contains(GPGSIds.leaderboard_gravity + ": 44", Printed(results.Leaderboard));
    }
}
