/*
 * Checks obstacles in GameScene, Hard and the Tezz mode. Each one that passes the parked bird adds
 * a point under its mode's own Score and HiScore keys, and old ones do not pile up past the left
 * edge. Their speed follows the saved score of the running mode, and touching the bird ends the
 * run. Obstacle clones one of the GameScene manager's prefabs wherever a test needs it.
 */
using UnityEngine;
using Xunit;

/// <summary>Obstacles slide at the score's tier speed, score once past the bird and go.</summary>
public class ObstacleTests : Play
{
    [Fact]
    public void ObstaclesKeepComingAndEachOnePassedScores()
    {
        Engine.Open("GameScene");
        Tap();
        // The bird is parked at y 5, inside the 5.3 bound, so it stays in play for the whole 20 s
        // without flapping.
        ParkBird(new Vector2(-2f, 5f));

        // One comes every 1.5 s from 1 s on and passes the bird 6 s later: nine by 20 s.
        Frames(20 * 60);
        // Spawns at 1, 2.5 and 4 s, and every 1.5 s after, pass the bird at 7, 8.5, and so on up
        // to 19 s. That makes nine by 20 s, with the tenth due at 20.5 s. HiScore started at 0, so
        // it follows the score to 9.
        Assert.Equal(9, PlayerPrefs.GetInt("Score"));
        Assert.Equal(9, PlayerPrefs.GetInt("HiScore"));
        Assert.Equal("9", Find<UnityEngine.UI.Text>("TextScore").text);
        Assert.True(Find<AudioSource>("GameManager").isPlaying);
        // The oldest clone of each kind must be gone or still to the right of x -10, so obstacles
        // that have passed are removed.
        foreach (string name in new[] { "Spear(Clone)", "Shot(Clone)", "Saw(Clone)" })
        {
            GameObject oldest = GameObject.Find(name);
            Assert.True(oldest == null || oldest.transform.position.x > -10f);
        }
    }

    [Fact]
    public void ThePillarOfTheHardLevelScoresUnderItsKeys()
    {
        PlayerPrefs.SetInt("mode", 3);
        // GoldH is mode 3's gold and appears as 2 in the coin text.
        PlayerPrefs.SetInt("GoldH", 2);
        Engine.Open("Hard");
        Frames(1);
        Assert.Equal("2", Find<UnityEngine.UI.Text>("CoinText").text);
        Tap();
        ParkBird(new Vector2(-2f, 0f));
        Transform pillar = Find<GravityScript>("GameManager").bottomObstacle;
        // A pillar is cloned at x 2, to the right of the bird parked at x -2. Its single point
        // lands in ScoreH and HiScoreH, while mode 2's ScoreS stays 0.
        Object.Instantiate(pillar, new Vector2(2f, -7f), Quaternion.identity);

        Frames(200);
        Assert.Equal(1, PlayerPrefs.GetInt("ScoreH"));
        Assert.Equal(1, PlayerPrefs.GetInt("HiScoreH"));
        Assert.Equal(0, PlayerPrefs.GetInt("ScoreS"));
        Assert.Equal("1", Find<UnityEngine.UI.Text>("TextScore").text);
    }

    [Fact]
    public void ASawInTheTezzModeScoresUnderItsKeys()
    {
        PlayerPrefs.SetInt("mode", 1);
        Engine.Open("mode");
        Tap();
        ParkBird(new Vector2(-2f, 5f));

        // 430 frames are about 7.2 s. The point goes to ScoreT and HiScoreT, and GameScene's Score
        // stays 0.
        Frames(430);
        Assert.Equal(1, PlayerPrefs.GetInt("ScoreT"));
        Assert.Equal(1, PlayerPrefs.GetInt("HiScoreT"));
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void SpeedFollowsTheScoreOfTheMode()
    {
        Engine.Open("GameScene");
        Frames(1);
        Rigidbody2D spear = Obstacle(0, new Vector2(6f, -3f)).GetComponent<Rigidbody2D>();
        Rigidbody2D saw = Obstacle(2, new Vector2(14f, 0f)).GetComponent<Rigidbody2D>();
        // No tap is made, yet one frame is enough for the clones' speed to be set from the saved
        // score.
        Frames(1);
        Assert.Equal(-2.5f, spear.velocity.x);

        // Each score change shows up one frame later, so the speed is read from prefs frame by
        // frame. Score 0 gives -2.5, 15 gives -3.5 and 60 gives -7.5.
        PlayerPrefs.SetInt("Score", 15);
        Frames(1);
        Assert.Equal(-3.5f, spear.velocity.x);
        PlayerPrefs.SetInt("Score", 60);
        Frames(1);
        Assert.Equal(-7.5f, spear.velocity.x);

        // Saws and coins read the score of the mode they run in.
        PlayerPrefs.SetInt("mode", 2);
        // With mode 2 the saw reads ScoreS, and 25 gives it -4.5.
        PlayerPrefs.SetInt("ScoreS", 25);
        Frames(1);
        Assert.Equal(-4.5f, saw.velocity.x);
        // The coin is cloned at y -9, far below the bird, only so its speed can be read.
        Rigidbody2D coin = Object.Instantiate(Find<CoinScript>("CoinSpawner").coin, new Vector2(0f, -9f), Quaternion.identity).GetComponent<Rigidbody2D>();
        PlayerPrefs.SetInt("mode", 1);
        // With mode 1 and ScoreT 35, the saw moves at -5.5 while the coin moves at -7.5. ScoreT 60
        // then brings the coin to -8.5.
        PlayerPrefs.SetInt("ScoreT", 35);
        Frames(2);
        Assert.Equal(-5.5f, saw.velocity.x);
        Assert.Equal(-7.5f, coin.velocity.x);
        PlayerPrefs.SetInt("ScoreT", 60);
        Frames(1);
        Assert.Equal(-8.5f, coin.velocity.x);
    }

    [Fact]
    public void TouchingTheBirdEndsTheRun()
    {
        Engine.Open("GameScene");
        Frames(1);
        // No tap is needed: a spear placed on the bird ends the run within 2 frames.
        Obstacle(0, GameObject.Find("Bbird").transform.position);
        Frames(2);
        Assert.Equal("Restart", Engine.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("Blood"));
    }
}
