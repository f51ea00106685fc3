/*
 * Checks coins through the game's scripts: a GameScene coin arrives about two seconds after the
 * tap, and the bird touching it adds one to the saved Gold. A lone CoinSpawner places coins only
 * at three heights. A coin set on a spear or a saw is removed without paying any gold. Each test
 * starts from the cleared engine and prefs that Play's constructor sets up.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Coins come, slide, are picked up and counted, and go on obstacles.</summary>
public class CoinTests : Play
{
    [Fact]
    public void ACoinComesEveryTwoSecondsAndAPickUpIsSaved()
    {
        // Gold starts at 4, so the later check for 5 shows that a pickup adds one to the saved
        // count.
        PlayerPrefs.SetInt("Gold", 4);
        Engine.Open("GameScene");
        Tap();
        Transform bird = ParkBird(new Vector2(-2f, 4f));
        // The tap frame plus 115 frames is 116 frames, about 1.93 s, and no coin exists yet. The
        // 10 frames after that reach 2.1 s, by which time one coin has spawned and slid left to
        // between x 1.5 and 2.
        Frames(115);
        Assert.Null(GameObject.Find("Coin(Clone)"));
        Frames(10);
        GameObject coin = GameObject.Find("Coin(Clone)");
        Assert.InRange(coin.transform.position.x, 1.5f, 2f);

        // Moving the coin onto the parked bird forces the pickup instead of waiting for the two to
        // meet.
        coin.transform.position = bird.position;
        Frames(2);
        Assert.Null(GameObject.Find("Coin(Clone)"));
        Assert.Equal(5, PlayerPrefs.GetInt("Gold"));
        Assert.True(Find<AudioSource>("GameManager").isPlaying);
        Assert.Equal("Coin: 5", Find<UnityEngine.UI.Text>("CoinText").text);
    }

    [Fact]
    public void CoinsComeInAllThreeRows()
    {
        new GameObject("CoinSpawner").AddComponent<CoinScript>().coin = Engine.Prefab("Coin");
        HashSet<float> rows = new HashSet<float>();
        Engine.Frame(2f);
        // Each two-second frame brings one coin. Its height goes into the set, and the coin is
        // destroyed so the next Find meets the newer one. The sorted set must equal exactly the
        // three rows, so a missing row or any other height fails.
        for (int i = 0; i < 60; i++)
        {
            Engine.Frame(2f);
            GameObject coin = GameObject.Find("Coin(Clone)");
            rows.Add(coin.transform.position.y);
            Object.Destroy(coin);
        }
        Assert.Equal(new[] { -2.5f, 0f, 2.5f }, rows.OrderBy(y => y));
    }

    [Fact]
    public void ACoinOnAnObstacleOrSawGoes()
    {
        Engine.Open("GameScene");
        Frames(1);
        GameObject coin = Find<CoinScript>("CoinSpawner").coin;
        // The coin is cloned onto the spear (obstacle 0) and later onto the saw (obstacle 2), both
        // far to the right. Gold staying at 0 shows the coin went without being picked up.
        Object.Instantiate(coin, Obstacle(0, new Vector2(6f, -3f)).position, Quaternion.identity);
        Frames(2);
        Assert.Null(GameObject.Find("Coin(Clone)"));

        Object.Instantiate(coin, Obstacle(2, new Vector2(14f, 0f)).position, Quaternion.identity);
        Frames(2);
        Assert.Null(GameObject.Find("Coin(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
    }
}
