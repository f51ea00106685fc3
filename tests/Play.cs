using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine, prefs and Play Games service for each test, with the example's scene builders.</summary>
public abstract class Play
{
    protected const float Step = 1f / 60f;

    protected Play()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        GooglePlayGames.PlayGamesPlatform.Reset();
        Scenes.Register();
    }

    protected static void Frames(int count, float seconds = Step)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(seconds);
        }
    }

    /// <summary>One frame with the button held: the tap that starts a frozen level.</summary>
    protected static void Tap()
    {
        Engine.MouseHeld = true;
        Engine.Frame(Step);
        Engine.MouseHeld = false;
    }

    /// <summary>Keeps the bird still at a place, out of the way of what a test watches.</summary>
    protected static Transform ParkBird(Vector2 position)
    {
        Rigidbody2D bird = Find<Rigidbody2D>("Bbird");
        bird.gravityScale = 0f;
        bird.velocity = new Vector2(0f, 0f);
        bird.transform.position = position;
        return bird.transform;
    }

    /// <summary>How many obstacles a Gravity level has spawned: its own counters.</summary>
    protected static int Spawned(GravityScript level)
    {
        return level.a - 1 + level.b - 1 + level.bn + level.bna;
    }

    /// <summary>One of the obstacles that the GameScene manager spawns, placed by the test.</summary>
    protected static Transform Obstacle(int index, Vector3 position)
    {
        Transform prefab = Find<GameManagerScript>("GameManager").obstacles[index];
        return Object.Instantiate(prefab, position, Quaternion.identity);
    }

    protected static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
