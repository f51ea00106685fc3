// The host's part (what Unity's scene files would hold): one builder per scene, making the objects
// and setting their fields as the Inspector would.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["Home"] = Home;
        Engine.Scenes["GameScene"] = GameScene;
        Engine.Scenes["mode"] = Tezz;
        Engine.Scenes["Space"] = () => Gravity<SpaceBird, GravityScript>("BbirdS");
        Engine.Scenes["Hard"] = Hard;
        Engine.Scenes["Restart"] = Restart;
        Engine.Scenes["LoadAd"] = () => new GameObject("AdLoader").AddComponent<LoadAdScript>();
    }

    static void Home()
    {
        new GameObject("UI").AddComponent<UIAllScript>();
        new GameObject("PlayGames").AddComponent<PlayGamesScript>();
        new GameObject("ExitDialog").AddComponent<ExitScript>();
        UnMute mute = new GameObject("Sound").AddComponent<UnMute>();
        mute.musicToggleButton = MakeButton("MuteButton");
        mute.musicOnSprite = new Sprite();
        mute.musicOffSprite = new Sprite();
        ContinousScaling pulse = new GameObject("PlayButton").AddComponent<ContinousScaling>();
        pulse.animationCurve = new AnimationCurve(new Keyframe(0f, 0.5f), new Keyframe(1f, 0.6f));
        SwingingEffect swing = new GameObject("Logo").AddComponent<SwingingEffect>();
        swing.animationCurve = new AnimationCurve(new Keyframe(0f, -0.5f), new Keyframe(1f, 0.5f));
        swing.speed = 40f;
    }

    static void GameScene()
    {
        MakeBird<DragonScript>("Bbird", "Bbird");
        GameManagerScript manager = new GameObject("GameManager").AddComponent<GameManagerScript>();
        manager.audioSource = manager.gameObject.AddComponent<AudioSource>();
        manager.obstacles = new[] { MakeObstacle<SpearScript>("Spear"), MakeObstacle<ShotScript>("Shot"), MakeSaw() };
        MakeRun();
    }

    /// <summary>Mode 1: every avatar is a "Bbird" that carries SwitchBirdTez; the chosen one shows.</summary>
    static void Tezz()
    {
        GameObject[] avatars = new GameObject[13];
        for (int i = 0; i < avatars.Length; i++)
        {
            avatars[i] = MakeBody("Bbird", new Vector2(-2f, 0f), 0.3f, false);
            avatars[i].tag = "BbirdT";
            avatars[i].GetComponent<Rigidbody2D>().mass = 20f;
            avatars[i].AddComponent<Animator>();
            avatars[i].SetActive(i < 7);
        }
        foreach (GameObject avatar in avatars)
        {
            SwitchBirdTez bird = avatar.AddComponent<SwitchBirdTez>();
            for (int i = 0; i < avatars.Length; i++)
            {
                typeof(SwitchBirdTez).GetField("avatar" + (i + 1)).SetValue(bird, avatars[i]);
            }
        }
        NewBehaviourScript manager = new GameObject("GameManager").AddComponent<NewBehaviourScript>();
        manager.audioSource = manager.gameObject.AddComponent<AudioSource>();
        manager.obstacles = new[] { MakeSaw() };
        MakeRun();
    }

    static void Hard()
    {
        Gravity<HardBird, HardScript>("BbirdH");
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<Cam>().flipHorizontal = true;
    }

    /// <summary>Modes 2 and 3: GravityScript (HardScript in 3) spawns the level from its own prefabs.</summary>
    static void Gravity<TBird, TLevel>(string tag) where TBird : MonoBehaviour, new() where TLevel : GravityScript, new()
    {
        MakeBird<TBird>("Bbird", tag);
        MakeText("TextScore");
        MakeText("CoinText");
        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<SpriteRenderer>();
        manager.AddComponent<AudioSource>();
        GravityScript level = manager.AddComponent<TLevel>();
        level.blood = Engine.Prefab("Blood");
        level.bottomObstacle = MakePillar();
        level.topObstacle = MakePillar();
        level.saw = MakeSaw();
        level.coin = MakeCoin().transform;
        level.Backgrounds = new[] { new Sprite() };
        level.pauseToggleButton = MakeButton("PauseButton");
        level.pauseOnSprite = new Sprite();
        level.pauseOffSprite = new Sprite();
    }

    static void Restart()
    {
        RestartScript restart = new GameObject("RestartManager").AddComponent<RestartScript>();
        restart.add = new GameObject("VideoButton");
        restart.myScoreGUI = MakeText("Score");
        restart.myScorerGUI = MakeText("Best");
        restart.gold = MakeText("Gold");
        restart.Totalgold = MakeText("Totalgold");
        restart.LowEgg = MakeText("LowEgg");
    }

    /// <summary>What modes 0 and 1 share: texts, the coin spawner and the start overlay.</summary>
    static void MakeRun()
    {
        MakeText("TextScore");
        MakeText("CoinText").gameObject.AddComponent<CoinCounterScript>();
        new GameObject("CoinSpawner").AddComponent<CoinScript>().coin = MakeCoin();
        new GameObject("Ground").AddComponent<GroundScript>();
    }

    public static void MakeBird<T>(string name, string tag) where T : MonoBehaviour, new()
    {
        GameObject bird = MakeBody(name, new Vector2(-2f, 0f), 1f, false);
        bird.tag = tag;
        bird.AddComponent<Animator>();
        bird.AddComponent<AudioSource>();
        bird.AddComponent<T>();
    }

    static Transform MakeObstacle<T>(string name) where T : MonoBehaviour, new()
    {
        return MakeSliding<T>(Engine.Prefab(name), "Obstacles").transform;
    }

    static Transform MakeSaw()
    {
        SawScript saw = MakeSliding<SawScript>(Engine.Prefab("Saw"), "Sawob");
        saw.gameObject.AddComponent<Animator>();
        return saw.transform;
    }

    /// <summary>Obstacles and coins: a body without gravity and a trigger box.</summary>
    static T MakeSliding<T>(GameObject obstacle, string tag) where T : MonoBehaviour, new()
    {
        obstacle.AddComponent<Rigidbody2D>().gravityScale = 0f;
        obstacle.AddComponent<BoxCollider2D>().isTrigger = true;
        obstacle.tag = tag;
        return obstacle.AddComponent<T>();
    }

    static Transform MakePillar()
    {
        GameObject pillar = Engine.Prefab("Pillar");
        pillar.AddComponent<Animator>();
        MakeSliding<ObstacleScript>(pillar, "Obstacles");
        BoxCollider2D box = pillar.GetComponent<BoxCollider2D>();
        box.isTrigger = false;
        box.size = new Vector2(1f, 6f);
        return pillar.transform;
    }

    static GameObject MakeCoin()
    {
        return MakeSliding<CoinObstacleScript>(Engine.Prefab("Coin"), "Coin").gameObject;
    }

    static GameObject MakeBody(string name, Vector2 position, float gravityScale, bool trigger)
    {
        GameObject body = new GameObject(name);
        body.transform.position = position;
        body.AddComponent<Rigidbody2D>().gravityScale = gravityScale;
        BoxCollider2D box = body.AddComponent<BoxCollider2D>();
        box.isTrigger = trigger;
        box.size = new Vector2(0.8f, 0.8f);
        return body;
    }

    static Text MakeText(string name)
    {
        Text text = new GameObject(name).AddComponent<Text>();
        text.text = "New Text";
        return text;
    }

    static Button MakeButton(string name)
    {
        Button button = new GameObject(name).AddComponent<Button>();
        button.gameObject.AddComponent<Image>();
        return button;
    }
}
