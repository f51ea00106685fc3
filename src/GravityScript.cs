/*
 * Runs one level's game loop: it opens the scene frozen and silent, picks a random background, and
 * restores score and gold from PlayerPrefs keys that end in Keys. The first tap unfreezes time.
 * After that, Update reads the saved score every frame. When the score crosses 11, 21, 31, 41 or
 * 51, Update cancels the running repeating spawner and starts the other one at a shorter interval.
 * The two spawners differ only in the 11–60 band, in coin spacing and in which saw counter they
 * raise. GmAddScore writes each point back to PlayerPrefs, and the Blood key that HardBird sets on
 * a crash makes Update spawn the blood effect and load Restart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GravityScript : MonoBehaviour
{
    /// <summary>
    /// Effect prefab placed at this object's position when Update sees the Blood key set to 1.
    /// </summary>
    public GameObject blood;
    public Text myScoreGUI;
    /// <summary>
    /// Mirror of the PlayerPrefs "savead" key, reread every frame. A stored 1 makes Update re-arm
    /// the spawner for the current band; 99 is then written back, so this happens once per stored
    /// 1.
    /// </summary>
    public int savead;
    public Text myCoinGUI;

	public Transform bottomObstacle;
	public Transform topObstacle;
    /// <summary>
    /// Counts scaled seconds only, so it stays at 0 while timeScale is 0 before the first tap.
    /// </summary>
    public static float playTime = 0;
    public Transform spear;
    public Transform shot;
    public Transform saw;
    public int x;
    public int g;
    /// <summary>
    /// Gold total reread from PlayerPrefs every frame for the coin label.
    /// </summary>
    private int y;   
      

    public AudioSource audioSource;
    private CoinObstacleScript GameOb;
    public Transform coin;
    /// <summary>
    /// Static score that both spawners use to choose their band; Start and GmAddScore reload it
    /// from the saved key.
    /// </summary>
    public static int d;
    public int bll;
    /// <summary>
    /// Bottom-pipe counter, starting at 1, that sets coin cadence: with a step of 5 a coin comes at
    /// a = 5, 10, 15.
    /// </summary>
    public int a = 1;
    /// <summary>
    /// Top-pipe counter with its own cadence: with a step of 6 a coin comes at b = 6, 12, 18.
    /// </summary>
    public int b = 1;
    public int bo;
    /// <summary>
    /// Frame counter restored from and saved to the "delay" key; Update advances and wraps it.
    /// </summary>
    private int delay;
    private ObstacleScript GameObstacle;
    public Sprite[] Backgrounds;
    public int r;
    /// <summary>
    /// Number of saws spawned by ObstacleSpawner.
    /// </summary>
    public int bn;
    /// <summary>
    /// Number of saws spawned by ObstacleSpawnera.
    /// </summary>
    public int bna;
    public int hs = 1;
    /// <summary>
    /// Repeat interval in seconds for the active spawner, falling from 1.5 to 0.4 as the score
    /// bands rise.
    /// </summary>
    public float sd = 1.5f;
    public SpriteRenderer Render;
    public int one;
    /// <summary>
    /// Alternation flag: 1 means the next band to arm starts ObstacleSpawner, 0 means
    /// ObstacleSpawnera. Each band flips it, so a band's branch runs only on the frame the score
    /// first enters it.
    /// </summary>
    public int two;
    private Vector2 coinSpawnPos;

    public Button pauseToggleButton;   //variable for the button to toggle the pause state
    public Sprite pauseOnSprite;       //variable for the sprite for the play image
    public Sprite pauseOffSprite;      //variable for the sprite for the pause image
    /// <summary>
    /// 1 until the first held tap restores time and sound, then 0, so later taps skip that step.
    /// </summary>
    private int onlyone;

    /// <summary>
    /// True while the pause button holds the game at timeScale 0.
    /// </summary>
    public bool pausee;

    /// <summary>
    /// Key suffix of the level this script runs: "S" for Space (mode 2). HardScript runs Hard
    /// under "H".
    /// </summary>
    protected virtual string Keys
    {
        get { return "S"; }
    }


    void Start ()
	{
        // InvokeRepeating runs on scaled time, so the spawner that Update arms on its first frame
        // waits until the first tap sets timeScale to 1.
        Time.timeScale = 0f;
        onlyone = 1;
        two = 1;
        AudioListener.volume = 0f;
        pausee = false;

        delay = PlayerPrefs.GetInt("delay", 0);

        Render = GetComponent<SpriteRenderer>();
        // The int overload of Random.Range excludes its max, so any entry of Backgrounds can be
        // chosen; an empty array throws on the index.
        Render.sprite = Backgrounds [Random.Range(0, Backgrounds.Length)];
        // The running score lives in PlayerPrefs under the level's key. Here and in GmAddScore the
        // static is reloaded from there rather than trusted.
        d= PlayerPrefs.GetInt("Score" + Keys, 0);
		playTime = 0;
		// Both labels are found by object name, so the scene needs objects named TextScore and
		// CoinText, each with a Text component.
		myScoreGUI  = GameObject.Find("TextScore").GetComponent<Text>();
        myCoinGUI = GameObject.Find("CoinText").GetComponent<Text>();
        myScoreGUI.text = d.ToString();             
        CoinObstacleScript.scoin = PlayerPrefs.GetInt("Gold" + Keys, 0);             
         audioSource = gameObject.GetComponent<AudioSource>();        
    }

    /// <summary>
    /// Adds one point to the saved score and raises the level's best when it is beaten. The
    /// saved key, not the in-memory value, is the source of truth. Update reads it every frame to
    /// choose the spawn rate.
    /// </summary>
    public void GmAddScore()
    {
        d = PlayerPrefs.GetInt("Score" + Keys, 0);
        // Example: with 10 saved, this writes 11; if HiScoreS held 10 it becomes 11, and on the
        // next frame Update sees r = 11 and moves to the second band.
        d++;
        hs = d;
        PlayerPrefs.SetInt("Score" + Keys, d);

        if (d > PlayerPrefs.GetInt("HiScore" + Keys, 0))
        {
            PlayerPrefs.SetInt("HiScore" + Keys, d);
        }        
        myScoreGUI.text = d.ToString();
        // Uses the AudioSource fetched in Start as the point sound.
        audioSource.Play();
    }


    void Update()
    {
        UpdatePause();
        
        // Bands follow the saved key, not d, so they track whatever GmAddScore last stored.
        r = PlayerPrefs.GetInt("Score" + Keys, 0);
        savead = PlayerPrefs.GetInt("savead", 0);
        
        // Start leaves two at 1, so this band arms ObstacleSpawner once, with a 0.5 s first delay
        // and a 1.5 s interval.
        if (r >= 0 && r < 11)
        {
            sd = 1.5f;
            if (two == 1 || savead == 1)
            {
                InvokeRepeating("ObstacleSpawner", 0.5f, sd);
                two = 0;
                savead = 99;
                PlayerPrefs.SetInt("savead", savead);
            }
        }
        // Example, score 10 to 11: two is 0, so ObstacleSpawner is cancelled and ObstacleSpawnera
        // repeats every 1 s after a 1 s delay.
        if (r >= 11 && r < 21)
        {
            sd = 1f;
            if (two == 0 || savead == 1)
            {
                CancelInvoke("ObstacleSpawner");
                InvokeRepeating("ObstacleSpawnera", 1f, sd);
                two = 1;
                savead = 99;
                PlayerPrefs.SetInt("savead", savead);
            }
        }
        // Bands alternate methods, so each CancelInvoke names the method the previous band
        // started.
        if (r >= 21 && r < 31)
        {
            sd = 0.8f;
            if (two == 1 || savead == 1)
            {
                CancelInvoke("ObstacleSpawnera");
                InvokeRepeating("ObstacleSpawner", 0.5f, sd);
                two = 0;
                savead = 99;
                PlayerPrefs.SetInt("savead", savead);
            }
        }
        if (r >= 31 && r < 41)
        {
            sd = 0.6f;
            if (two == 0 || savead == 1)
            {
                CancelInvoke("ObstacleSpawner");
                InvokeRepeating("ObstacleSpawnera", 0.3f, sd);
                two = 1;
                savead = 99;
                PlayerPrefs.SetInt("savead", savead);
            }
        }
        if (r >= 41 && r < 51)
        {
            sd = 0.5f;
            if (two == 1 || savead == 1)
            {
                CancelInvoke("ObstacleSpawnera");
                InvokeRepeating("ObstacleSpawner", 0.1f, sd);
                two = 0;
                savead = 99;
                PlayerPrefs.SetInt("savead", savead);
            }
        }
        // No upper bound: from 51 points onward the interval stays at 0.4 s.
        if (r >= 51)
        {
            sd = 0.4f;
            if (two == 0 || savead == 1)
            {
                CancelInvoke("ObstacleSpawner");
                InvokeRepeating("ObstacleSpawnera", 0f, sd);
                two = 1;
                savead = 99;
                PlayerPrefs.SetInt("savead", savead);
            }
            
        }

        // GetMouseButton is true on every frame the button or touch is held; onlyone limits the
        // unfreeze to the first such frame, and sound returns only if Muted is 0.
        if (Input.GetMouseButton(0)){
             if (onlyone == 1)
        {
                Time.timeScale = 1f;
                if (PlayerPrefs.GetInt("Muted", 0) == 0)
                {
                    AudioListener.volume = 1f;
                }                
                onlyone = 0;
        }
        }      
        
             x = CoinObstacleScript.scoin;
            playTime += Time.deltaTime;
                 
            y = PlayerPrefs.GetInt("Gold" + Keys, 0);            
            myCoinGUI.text = y.ToString();            
          bll = PlayerPrefs.GetInt("Blood", 0);
        // The counter wraps back to 0 at 15; that reset and the 3 set on a crash are saved.
        if (delay == 15)
        {
            delay = 0;
            PlayerPrefs.SetInt("delay", delay);
        }
        
        // Example: a crash saves 3. In the next scene each frame adds 1, reaching 15 after 12
        // frames, and the frame after that resets it to 0, because the reset check runs before the
        // increment. Values 0 to 2 stay as they are.
        if(delay > 2)
            {
                delay = delay + 1;
            }
        // The Blood key is cleared before Restart loads, so the next scene's Update does not react
        // to the same crash.
        if (bll == 1)
        {
            Instantiate(blood, transform.position, Quaternion.identity);
            bo = 0;
            PlayerPrefs.SetInt("Blood", bo);
            delay = 3;
            PlayerPrefs.SetInt("delay", delay);
            SceneManager.LoadScene("Restart");
        }
    }

    void ObstacleSpawner()
    {
        // The int Random.Range(0, 2) yields 0 or 1: this value picks bottom (0) or top (1), and
        // randomObstaclea picks pipe (0) or saw (1) above 10 points.
        int randomObstacle = Random.Range(0, 2);

        // Pipes spawn at x = 9, with y in [2, 6] for top pipes and [-6, -2] for bottom pipes.
        float yRangeMinTopObstacle = 2f;
        float yRangeMaxTopObstacle = 6f;
        float yRangeMinBottomObstacle = -6f;
        float yRangeMaxBottomObstacle = -2f;

        int randomObstaclea = Random.Range(0, 2);
        float ayRangeMinTopObstacle = 2.5f;
        float ayRangeMaxTopObstacle = 5f;
        float ayRangeMinBottomObstacle = -1.5f;
        float ayRangeMaxBottomObstacle = -5f;

        // Up to 10 points only pipes appear, so a = 5, 10 and b = 6, 12 bring the coins.
        if (d <= 10)
        {
            switch (randomObstacle)
            {
                case 0:
                    
                        Instantiate(bottomObstacle, new Vector2(9f, Random.Range(yRangeMinBottomObstacle, yRangeMaxBottomObstacle)), Quaternion.identity);
                        if (a % 5 == 0)
                        {
                            // Coin y shrinks the bottom range by 2 at each end, giving
                            // Random.Range(-4, -4), so every bottom coin sits at y = -4, at x = 7
                            // just behind the pipe; top coins likewise land at y = 4.
                            Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinBottomObstacle + 2f, yRangeMaxBottomObstacle - 2f)), Quaternion.identity);
                        }
                        a = a + 1;
                    break;

                case 1:
                   
                        Instantiate(topObstacle, new Vector2(9f, Random.Range(yRangeMinTopObstacle, yRangeMaxTopObstacle)), Quaternion.identity);
                        if (b % 6 == 0)
                        {
                            Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinTopObstacle + 2f, yRangeMaxTopObstacle - 2f)), Quaternion.identity);
                        }
                        b = b + 1;
                    break;
            }
        }
        //second
        if (d <= 60 && d > 10)
        {
            if (randomObstaclea == 0)
            {
                switch (randomObstacle)
                {
                    case 0:
                        
                            Instantiate(bottomObstacle, new Vector2(9f, Random.Range(yRangeMinBottomObstacle, yRangeMaxBottomObstacle)), Quaternion.identity);
                            if (a % 5 == 0)
                            {
                                Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinBottomObstacle + 2f, yRangeMaxBottomObstacle - 2f)), Quaternion.identity);
                            }
                            a = a + 1;
                        break;

                    case 1:
                        
                            Instantiate(topObstacle, new Vector2(9f, Random.Range(yRangeMinTopObstacle, yRangeMaxTopObstacle)), Quaternion.identity);
                            if (b % 6 == 0)
                            {
                                Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinTopObstacle + 2f, yRangeMaxTopObstacle - 2f)), Quaternion.identity);
                            }
                            b = b + 1;
                        break;
                }
            }
            else
            {
                bn = bn + 1;
                switch (randomObstacle)
                {
                    case 0:
                        // The bottom saw range is passed as (-5, -1.5), so y falls between -5 and
                        // -1.5; top saws use 2.5 to 5.
                        Instantiate(saw, new Vector2(9.5f, Random.Range(ayRangeMaxBottomObstacle, ayRangeMinBottomObstacle)), Quaternion.identity);
                        
                        break;

                    case 1:        
                        Instantiate(saw, new Vector2(9.5f, Random.Range(ayRangeMinTopObstacle, ayRangeMaxTopObstacle)), Quaternion.identity);
                      
                        break;
                }
            }
        }
        //third
        if (d > 60)
        {
            if (randomObstaclea == 0)
            {
                switch (randomObstacle)
                {
                    case 0:
                        
                            Instantiate(bottomObstacle, new Vector2(9f, Random.Range(yRangeMinBottomObstacle, yRangeMaxBottomObstacle)), Quaternion.identity);
                            if (a % 3 == 0)
                            {
                                Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinBottomObstacle + 2f, yRangeMaxBottomObstacle - 2f)), Quaternion.identity);
                            }
                            a = a + 1;
                        break;

                    case 1:
                        
                            Instantiate(topObstacle, new Vector2(9f, Random.Range(yRangeMinTopObstacle, yRangeMaxTopObstacle)), Quaternion.identity);
                            if (b % 4 == 0)
                            {
                                Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinTopObstacle + 2f, yRangeMaxTopObstacle - 2f)), Quaternion.identity);
                            }
                            b = b + 1;
                        break;
                }
            }
            else
            {
                bn = bn + 1;
                switch (randomObstacle)
                {
                    case 0:
                        Instantiate(saw, new Vector2(9.5f, Random.Range(ayRangeMaxBottomObstacle, ayRangeMinBottomObstacle)), Quaternion.identity);
                        break;

                    case 1:
                        Instantiate(saw, new Vector2(9.3f, Random.Range(ayRangeMinTopObstacle, ayRangeMaxTopObstacle)), Quaternion.identity);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Same as ObstacleSpawner except in the 11–60 band, where coins come every third bottom and
    /// fourth top pipe and saws are counted in bna.
    /// </summary>
    void ObstacleSpawnera()
    {
        int randomObstacle = Random.Range(0, 2);

        float yRangeMinTopObstacle = 2f;
        float yRangeMaxTopObstacle = 6f;
        float yRangeMinBottomObstacle = -6f;
        float yRangeMaxBottomObstacle = -2f;

        int randomObstaclea = Random.Range(0, 2);
        float ayRangeMinTopObstacle = 2.5f;
        float ayRangeMaxTopObstacle = 5f;
        float ayRangeMinBottomObstacle = -1.5f;
        float ayRangeMaxBottomObstacle = -5f;

        if (d <= 10)
        {
            switch (randomObstacle)
            {
                case 0:

                    Instantiate(bottomObstacle, new Vector2(9f, Random.Range(yRangeMinBottomObstacle, yRangeMaxBottomObstacle)), Quaternion.identity);
                    if (a % 5 == 0)
                    {
                        Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinBottomObstacle + 2f, yRangeMaxBottomObstacle - 2f)), Quaternion.identity);
                    }
                    a = a + 1;
                    break;

                case 1:

                    Instantiate(topObstacle, new Vector2(9f, Random.Range(yRangeMinTopObstacle, yRangeMaxTopObstacle)), Quaternion.identity);
                    if (b % 6 == 0)
                    {
                        Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinTopObstacle + 2f, yRangeMaxTopObstacle - 2f)), Quaternion.identity);
                    }
                    b = b + 1;
                    break;
            }
        }
        //second
        if (d <= 60 && d > 10)
        {
            if (randomObstaclea == 0)
            {
                switch (randomObstacle)
                {
                    case 0:

                        Instantiate(bottomObstacle, new Vector2(9f, Random.Range(yRangeMinBottomObstacle, yRangeMaxBottomObstacle)), Quaternion.identity);
                        if (a % 3 == 0)
                        {
                            Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinBottomObstacle + 2f, yRangeMaxBottomObstacle - 2f)), Quaternion.identity);
                        }
                        a = a + 1;
                        break;

                    case 1:

                        Instantiate(topObstacle, new Vector2(9f, Random.Range(yRangeMinTopObstacle, yRangeMaxTopObstacle)), Quaternion.identity);
                        if (b % 4 == 0)
                        {
                            Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinTopObstacle + 2f, yRangeMaxTopObstacle - 2f)), Quaternion.identity);
                        }
                        b = b + 1;
                        break;
                }
            }
            else
            {
                bna = bna + 1;
                switch (randomObstacle)
                {
                    case 0:
                        Instantiate(saw, new Vector2(9.5f, Random.Range(ayRangeMaxBottomObstacle, ayRangeMinBottomObstacle)), Quaternion.identity);
                        
                        break;

                    case 1:
                        Instantiate(saw, new Vector2(9.5f, Random.Range(ayRangeMinTopObstacle, ayRangeMaxTopObstacle)), Quaternion.identity);
                       
                        break;
                }
            }
        }
        //third
        if (d > 60)
        {
            if (randomObstaclea == 0)
            {
                switch (randomObstacle)
                {
                    case 0:

                        Instantiate(bottomObstacle, new Vector2(9f, Random.Range(yRangeMinBottomObstacle, yRangeMaxBottomObstacle)), Quaternion.identity);
                        if (a % 3 == 0)
                        {
                            Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinBottomObstacle + 2f, yRangeMaxBottomObstacle - 2f)), Quaternion.identity);
                        }
                        a = a + 1;
                        break;

                    case 1:

                        Instantiate(topObstacle, new Vector2(9f, Random.Range(yRangeMinTopObstacle, yRangeMaxTopObstacle)), Quaternion.identity);
                        if (b % 4 == 0)
                        {
                            Instantiate(coin, new Vector2(7f, Random.Range(yRangeMinTopObstacle + 2f, yRangeMaxTopObstacle - 2f)), Quaternion.identity);
                        }
                        b = b + 1;
                        break;
                }
            }
            else
            {
                bna = bna + 1;
                switch (randomObstacle)
                {
                    case 0:
                        Instantiate(saw, new Vector2(9.5f, Random.Range(ayRangeMaxBottomObstacle, ayRangeMinBottomObstacle)), Quaternion.identity);
                        break;

                    case 1:
                        Instantiate(saw, new Vector2(9.3f, Random.Range(ayRangeMinTopObstacle, ayRangeMaxTopObstacle)), Quaternion.identity);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Toggles pausee and applies it. Resuming restores timeScale 1, restores the volume unless
    /// Muted is set, and shows pauseOnSprite. Pausing zeroes both and shows pauseOffSprite;
    /// playTime stops with scaled time.
    /// </summary>
    public void pause()
    {
        pausee = !pausee;
        if (!pausee)
        {
            Time.timeScale = 1f;
            if (PlayerPrefs.GetInt("Muted", 0) == 0)
            {
                AudioListener.volume = 1f;
            }
            
            pauseToggleButton.GetComponent<Image>().sprite = pauseOnSprite;
        }
        else if (pausee)
        {
            Time.timeScale = 0f;
            AudioListener.volume = 0f;

            pauseToggleButton.GetComponent<Image>().sprite = pauseOffSprite;
        }
    }

    public void UpdatePause()
    {
    }
}
