using UnityEngine;
using Xunit;

/// <summary>Job 2: obstacles slide at the score's tier speed, score once past the bird and go.</summary>
public class ObstacleTests : Play
{
    [Fact]
    public void ASpearSlidesScoresOncePastTheBirdAndGoes()
    {
        Engine.Open("GameScene");
        Tap();
        ParkBird(new Vector2(-2f, 4f));

        Frames(280);
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Frames(20);
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("HiScore"));
        Assert.Equal("1", Find<UnityEngine.UI.Text>("TextScore").text);
        Assert.True(Find<AudioSource>("GameManager").isPlaying);

        Frames(90);
        Assert.Null(GameObject.Find("Spear"));
    }

    [Fact]
    public void ThePillarOfAGravityLevelScoresThroughIt()
    {
        PlayerPrefs.SetInt("mode", 2);
        Engine.Open("Space");
        Frames(1);
        Tap();
        ParkBird(new Vector2(-2f, 0f));
        Transform pillar = Find<GravityScript>("GameManager").bottomObstacle;
        Object.Instantiate(pillar, new Vector2(2f, -7f), Quaternion.identity);

        Frames(200);
        Assert.Equal(1, PlayerPrefs.GetInt("ScoreS"));
        Assert.Equal(1, PlayerPrefs.GetInt("HiScoreS"));
        Assert.Equal("1", Find<UnityEngine.UI.Text>("TextScore").text);
    }

    [Fact]
    public void ASawInTheTezzModeScoresUnderItsKeys()
    {
        PlayerPrefs.SetInt("mode", 1);
        Engine.Open("mode");
        Tap();
        ParkBird(new Vector2(-2f, 4f));

        Frames(300);
        Assert.Equal(1, PlayerPrefs.GetInt("ScoreT"));
        Assert.Equal(1, PlayerPrefs.GetInt("HiScoreT"));
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void SpeedFollowsTheScoreOfTheMode()
    {
        Engine.Open("GameScene");
        Frames(1);
        Rigidbody2D spear = Find<Rigidbody2D>("Spear");
        Rigidbody2D saw = Find<Rigidbody2D>("Saw");
        Assert.Equal(-2.5f, spear.velocity.x);

        PlayerPrefs.SetInt("Score", 15);
        Frames(1);
        Assert.Equal(-3.5f, spear.velocity.x);
        PlayerPrefs.SetInt("Score", 60);
        Frames(1);
        Assert.Equal(-7.5f, spear.velocity.x);

        // Saws and coins read the score of the mode they run in.
        PlayerPrefs.SetInt("mode", 2);
        PlayerPrefs.SetInt("ScoreS", 25);
        Frames(1);
        Assert.Equal(-4.5f, saw.velocity.x);
        Rigidbody2D coin = Object.Instantiate(Find<CoinScript>("CoinSpawner").coin, new Vector2(0f, -9f), Quaternion.identity).GetComponent<Rigidbody2D>();
        PlayerPrefs.SetInt("mode", 1);
        Frames(2);
        Assert.Equal(-7.5f, coin.velocity.x);
    }

    [Fact]
    public void TouchingTheBirdEndsTheRun()
    {
        Engine.Open("GameScene");
        Frames(1);
        GameObject.Find("Spear").transform.position = GameObject.Find("Bbird").transform.position;
        Frames(1);
        Assert.Equal("Restart", Engine.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("Blood"));
    }
}
