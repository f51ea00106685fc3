/*
 * Checks the Gravity levels through GravityScript on the GameManager. The level stays frozen and
 * silent until the first tap, then spawns obstacles at a rate set by the saved score of its mode.
 * A hit saves Blood and leads to Restart, and pause switches time, sound and the icon. Spawned
 * reads the script's own counters, and the spawning test parks the bird at x -50, away from the
 * obstacles.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Gravity levels (modes 2 and 3) that GravityScript runs.</summary>
public class GravityTests : Play
{
    [Fact]
    public void TheLevelWaitsForTheFirstTapThenSpawnsAtItsBandsInterval()
    {
        PlayerPrefs.SetInt("mode", 2);
        // GoldS is mode 2's gold, so the coin text reads 7 before any play.
        PlayerPrefs.SetInt("GoldS", 7);
        Engine.Open("Space");
        Frames(30);
        GravityScript level = Find<GravityScript>("GameManager");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, Spawned(level));
        Assert.Equal("0", Find<Text>("TextScore").text);
        Assert.Equal("7", Find<Text>("CoinText").text);

        Tap();
        ParkBird(new Vector2(-50f, 0f));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, AudioListener.volume);
        // Scores 0-10 spawn every 1.5 s from 0.5 s on; 11-20 every second from 1 s on.
        Frames(215);
        // The tap frame plus 215 more is 216 frames, which is 3.6 s. Spawns at 0.5, 2.0 and 3.5 s
        // make 3.
        Assert.Equal(3, Spawned(level));
        // ScoreS 15 moves the level into the one-second band. The next 185 frames, about 3.1 s,
        // add spawns at about 1, 2 and 3 s, for 6 in all.
        PlayerPrefs.SetInt("ScoreS", 15);
        Frames(185);
        Assert.Equal(6, Spawned(level));
    }

    [Fact]
    public void AnObstacleHitShowsBloodAndLoadsRestart()
    {
        PlayerPrefs.SetInt("mode", 3);
        Engine.Open("Hard");
        Frames(1);
        Tap();
        GravityScript level = Find<GravityScript>("GameManager");
        // Cloning the top obstacle onto the bird makes the hit happen without waiting for a spawn
        // to arrive.
        Object.Instantiate(level.topObstacle, GameObject.Find("Bbird").transform.position, Quaternion.identity);
        Frames(1);
        // On the hit frame Blood is saved as 1 and no Blood(Clone) object exists. One frame later
        // Restart is active and Blood reads 0 again.
        Assert.Equal(1, PlayerPrefs.GetInt("Blood"));
        Assert.Null(GameObject.Find("Blood(Clone)"));

        Frames(1);
        Assert.Equal("Restart", Engine.ActiveScene);
        Assert.Equal(0, PlayerPrefs.GetInt("Blood"));
    }

    [Fact]
    public void PauseTogglesTimeSoundAndIcon()
    {
        PlayerPrefs.SetInt("mode", 2);
        Engine.Open("Space");
        Frames(1);
        Tap();
        GravityScript level = Find<GravityScript>("GameManager");
        Image icon = level.pauseToggleButton.GetComponent<Image>();

        level.pause();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Same(level.pauseOffSprite, icon.sprite);

        // Muted is set before unpausing, so time returns to 1 while volume stays at 0. Resuming
        // therefore follows the mute pref.
        PlayerPrefs.SetInt("Muted", 1);
        level.pause();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Same(level.pauseOnSprite, icon.sprite);
    }
}
