/*
 * Flies the bird through the scenes' own scripts. Holding the button lifts it until it leaves the
 * top, and the bound lies just past 5.3. An obstacle hit ends a Circle or Tezz run. The Space bird
 * rises with no input and heads down on a press, and the Tezz bird's second flap leaves it slower
 * than the first. A run that ends shows as Restart becoming the active scene, with Blood saved as
 * 1.
 */
using UnityEngine;
using Xunit;

/// <summary>Flying the bird, and the ways a run ends.</summary>
public class FlightTests : Play
{
    [Fact]
    public void HoldingTheButtonFlapsAndLeavingTheScreenEndsTheRun()
    {
        Engine.Open("GameScene");
        // The button is never released, so the hold serves as the starting tap and then keeps the
        // bird climbing. After 10 frames the bird is above y 1, and within 40 more it passes the
        // top bound.
        Engine.MouseHeld = true;
        Frames(10);
        Assert.True(GameObject.Find("Bbird").transform.position.y > 1f);

        Frames(40);
        Assert.Equal("Restart", Engine.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("Blood"));
    }

    [Fact]
    public void TheBoundIsPastFivePointThreeOnEitherSide()
    {
        Engine.Open("GameScene");
        Frames(1);
        Transform bird = GameObject.Find("Bbird").transform;
        // No tap has been made here. A bird at exactly y 5.3 keeps GameScene running, while one at
        // -5.31 ends the run.
        bird.position = new Vector2(-2f, 5.3f);
        Frames(1);
        Assert.Equal("GameScene", Engine.ActiveScene);

        bird.position = new Vector2(-2f, -5.31f);
        Frames(1);
        Assert.Equal("Restart", Engine.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("Blood"));
    }

    [Fact]
    public void AnObstacleHitEndsTheRunAfterTheBirdsWait()
    {
        // CircleScript's bird, built as the scenes build the others, meets a pillar.
        Engine.Open("Circle");
        Scenes.MakeBird<CircleScript>("Bbird", "Bbird");
        // The pillar is tagged Obstacles, given a BoxCollider2D and placed on the bird. The 20
        // frames, a third of a second, cover the bird's wait before Restart loads.
        new GameObject("Pillar") { tag = "Obstacles" }.AddComponent<BoxCollider2D>().transform.position = GameObject.Find("Bbird").transform.position;
        Frames(20);
        Assert.Equal(1, PlayerPrefs.GetInt("Blood"));
        Assert.Equal("Restart", Engine.ActiveScene);

        // So does the Tezz avatar.
        Engine.Open("mode");
        Tap();
        Transform avatar = ParkBird(new Vector2(-2f, 0f));
        // This half checks only the scene, and the Tezz run is given 40 frames for its wait.
        new GameObject("Pillar") { tag = "Obstacles" }.AddComponent<BoxCollider2D>().transform.position = avatar.position;
        Frames(40);
        Assert.Equal("Restart", Engine.ActiveScene);
    }

    [Fact]
    public void TheSpaceBirdFallsUpAndAPressSendsItDown()
    {
        PlayerPrefs.SetInt("mode", 2);
        Engine.Open("Space");
        Frames(1);
        // Time is set running directly instead of by a tap, so the climb over the next 20 frames
        // happens with no press at all.
        Time.timeScale = 1f;
        Rigidbody2D body = Find<Rigidbody2D>("Bbird");
        float start = body.transform.position.y;
        Frames(20);
        Assert.True(body.transform.position.y > start);

        // The press turns the bird's vertical speed negative at once, with no frame run in
        // between.
        Tap();
        Assert.True(body.velocity.y < 0f);
    }

    [Fact]
    public void TheTezzBirdFlapsUpThenDown()
    {
        Engine.Open("mode");
        Frames(1);
        // With no bird chosen, the fourth avatar (bird 3) is the one shown and flown.
        Rigidbody2D body = Find<Rigidbody2D>("Bbird");
        SwitchBirdTez bird = body.GetComponent<SwitchBirdTez>();
        Assert.Same(bird.avatar4, body.gameObject);

        // Flap is called twice with no frame in between. The first call gives an upward speed, and
        // the second leaves a lower one.
        bird.Flap();
        float up = body.velocity.y;
        bird.Flap();
        Assert.True(up > 0f);
        Assert.True(body.velocity.y < up);
    }
}
