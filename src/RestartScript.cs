/*
 * Runs the end-of-run screen. On start it folds the finished run's eggs into the totals kept in
 * PlayerPrefs and shows score, best and totals for the current mode. Its public methods then
 * restart, continue for 10 eggs, go home or leave for the LoadAd scene. All state between scenes
 * passes through PlayerPrefs keys: mode (0 to 3) picks the per-mode key suffix and the scene to
 * load, while TotalGoldTg is one pool shared by every mode. One rewarded-video ad object is
 * requested at start and requested again whenever it is not loaded, and its rewarded handler
 * reloads the mode scene as a continue.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;


public class RestartScript : MonoBehaviour
{
    /// <summary>
    /// Written to savead by ReStartGame and SaveGame, which both set it to 1 first.
    /// </summary>
    public int sss = 1;
    /// <summary>
    /// Written to Blood; ReStartGame, SaveGame and HomeGame each set it to 0 before writing.
    /// </summary>
    public int bo = 1;

    /// <summary>
    /// Hidden in Start and shown again only by addd.
    /// </summary>
    public GameObject add;

    private RewardBasedVideoAd rewardBasedVideo;
    // The video is shown in the LoadAd scene, after this screen is gone, so the handlers stay on
    // the ad. They are added once a session, not again on each showing of this screen.
    static bool handlersAdded;

    public int mo;
    public int ad;
    public int game;
    public int myScorer;
    public int delay;

    /// <summary>
    /// Scratch values for Start: r holds the run's eggs, z the mode's old total and old their sum.
    /// </summary>
    public int r = 0;
    public int old = 0;
    public int z = 0;

    /// <summary>
    /// Written to Gold by ReStartGame, HomeGame, NextLevel and Achievement; in the first two,
    /// ClearRuns then writes 0 over it.
    /// </summary>
    public int s;
    public int d;
    public int i;
    public int toog;
    public int f;
  public UnityEngine.UI.Text LowEgg;
 

    public Text myScorerGUI;
    public Text myScoreGUI;
    public Text gold;
    public Text Totalgold;


    private GameManagerScript GameManager;

    public int ssc;
    public int ToG;

   
    public string deviceid;

	void Start ()
    {
        // Time scale is set to 1 here, in every Update and before scene loads, so this screen and
        // the next scene run at normal speed.
        Time.timeScale = 1;
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        add.gameObject.SetActive(false);


        if (!handlersAdded)
        {
            handlersAdded = true;
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
        }

        // First request; Update and the failure handler request again while no ad is loaded.
        RequestRewardBasedVideo();

        // A mode outside 0 to 3 matches no branch, so no totals change and the texts keep their
        // scene values.
        mo = PlayerPrefs.GetInt("mode");
        if (mo == 0)
        {
            r = PlayerPrefs.GetInt("Gold");
            toog = PlayerPrefs.GetInt("TotalGoldTg");
            // Example: a pool of 8 with a run of 5 eggs is stored as 13, which is enough for a
            // continue, so no warning is shown.
            toog = toog + r;
            PlayerPrefs.SetInt("TotalGoldTg", toog);
            // The threshold matches the cost in SaveGame; at 10 or more, LowEgg keeps its existing
            // text.
            if(toog<10)
            {
                LowEgg.text = "Not Enough EGG\nFor CONTINUE";
            }
            z = PlayerPrefs.GetInt("TotalGold");
            // Example: TotalGold 20 plus this run's 5 stores and displays 25.
            old = r + z;
            PlayerPrefs.SetInt("TotalGold", old);
            Totalgold.text = PlayerPrefs.GetInt("TotalGold").ToString();
            gold.text = PlayerPrefs.GetInt("Gold").ToString();

            ssc = PlayerPrefs.GetInt("Score");
            // Only mode 0 copies the run's score into SaveScore.
            PlayerPrefs.SetInt("SaveScore", ssc); 

            myScoreGUI.text = "Score:" + PlayerPrefs.GetInt("Score").ToString();
            myScorerGUI.text = "Best :" + PlayerPrefs.GetInt("HiScore").ToString();

        }
        // Modes 1 to 3 repeat mode 0 with key suffixes T, S and H, except for the SaveScore copy
        // and the warning wording.
        if (mo == 1)
        {           
            r = PlayerPrefs.GetInt("GoldT");
            toog = PlayerPrefs.GetInt("TotalGoldTg");
            toog = toog + r;
            PlayerPrefs.SetInt("TotalGoldTg", toog);
                if (toog < 10)
                     {
                         LowEgg.text = "Not Enough EGG\nFor Save Game";
                     }
            z = PlayerPrefs.GetInt("TotalGoldT");
            old = r + z;
            PlayerPrefs.SetInt("TotalGoldT", old);
            Totalgold.text = PlayerPrefs.GetInt("TotalGoldT").ToString();

            gold.text = PlayerPrefs.GetInt("GoldT").ToString();
            myScoreGUI.text = "Score:" + PlayerPrefs.GetInt("ScoreT").ToString();
            myScorerGUI.text = "Best :" + PlayerPrefs.GetInt("HiScoreT").ToString();

        }
        if(mo==2)
        {
            r = PlayerPrefs.GetInt("GoldS");
            toog = PlayerPrefs.GetInt("TotalGoldTg");
            toog = toog + r;
            PlayerPrefs.SetInt("TotalGoldTg", toog);
            if (toog < 10)
            {
                LowEgg.text = "Not Enough EGG\nFor Save Game";
            }
            z = PlayerPrefs.GetInt("TotalGoldS");
            old = r + z;
            PlayerPrefs.SetInt("TotalGoldS", old);
            Totalgold.text = PlayerPrefs.GetInt("TotalGoldS").ToString();

            gold.text = PlayerPrefs.GetInt("GoldS").ToString();
            myScoreGUI.text = "Score:" + PlayerPrefs.GetInt("ScoreS").ToString();
            myScorerGUI.text = "Best :" + PlayerPrefs.GetInt("HiScoreS").ToString();
        }
        if (mo == 3)
        {
            r = PlayerPrefs.GetInt("GoldH");
            toog = PlayerPrefs.GetInt("TotalGoldTg");
            toog = toog + r;
            PlayerPrefs.SetInt("TotalGoldTg", toog);
            if (toog < 10)
            {
                LowEgg.text = "Not Enough EGG\nFor Save Game";
            }
            z = PlayerPrefs.GetInt("TotalGoldH");
            old = r + z;
            PlayerPrefs.SetInt("TotalGoldH", old);
            Totalgold.text = PlayerPrefs.GetInt("TotalGoldH").ToString();

            gold.text = PlayerPrefs.GetInt("GoldH").ToString();
            myScoreGUI.text = "Score:" + PlayerPrefs.GetInt("ScoreH").ToString();
            myScorerGUI.text = "Best :" + PlayerPrefs.GetInt("HiScoreH").ToString();
        }

        // Sums the four per-mode totals after this start's update has been stored.
        ToG = PlayerPrefs.GetInt("TotalGold") + PlayerPrefs.GetInt("TotalGoldT") + PlayerPrefs.GetInt("TotalGoldS") + PlayerPrefs.GetInt("TotalGoldH");
    }


    void Update()
    {
        Time.timeScale = 1;
        // Runs every frame, so a new load is requested on each frame in which no ad is loaded.
        if (rewardBasedVideo.IsLoaded())
        {
            print("Ad out");
        }
        else
        {
            RequestRewardBasedVideo();  
        }
    }

    public void ReStartGame()
    {
        // GameCount defaults to 0, so the first restart stores 1.
        game = PlayerPrefs.GetInt("GameCount",0);
        game = game + 1;
        PlayerPrefs.SetInt("GameCount", game);
   
        PlayerPrefs.SetInt("Gold", s);
        ClearRuns();
       
        Time.timeScale = 1;
        bo = 0;
        sss = 1;
        // Blood 0 and savead 1 are the same flags that SaveGame and the rewarded-ad handler write
        // before reloading a mode scene; savead makes GravityScript restart its spawner.
        PlayerPrefs.SetInt("Blood", bo);
        PlayerPrefs.SetInt("savead", sss);

        mo = PlayerPrefs.GetInt("mode");
        if (mo == 0)
        {
            SceneManager.LoadScene("GameScene");
        }
        if (mo == 1)
        {
            SceneManager.LoadScene("mode");
        }
        if (mo == 2)
        {
            SceneManager.LoadScene("Space");
        }
        if (mo == 3)
        {
            SceneManager.LoadScene("Hard");
        }

    }

    public void SaveGame()
    {
        Time.timeScale = 1;

        bo = 0;
        sss = 1;
        PlayerPrefs.SetInt("Blood", bo);
        PlayerPrefs.SetInt("savead", sss);

        mo = PlayerPrefs.GetInt("mode");
        if (mo == 0)
        {
            // A continue costs 10 from the shared pool whatever the mode. With fewer than 10, no
            // scene loads, but Blood and savead have already been written.
            i = PlayerPrefs.GetInt("TotalGoldTg");
            // Example: a pool of 14 becomes 4 and the scene loads, while a pool of 9 stays at 9
            // and the screen remains.
            if (i >= 10)
            {
                i = i - 10;
                PlayerPrefs.SetInt("TotalGoldTg", i);
                SceneManager.LoadScene("GameScene");
            }
        }
        if (mo == 1)
        {
            i = PlayerPrefs.GetInt("TotalGoldTg");
            if (i >= 10)
            {
                i = i - 10;
                PlayerPrefs.SetInt("TotalGoldTg", i);
                SceneManager.LoadScene("mode");
            }
        }
        if (mo == 2)
        {
            i = PlayerPrefs.GetInt("TotalGoldTg");
            if (i >= 10)
            {
                i = i - 10;
                PlayerPrefs.SetInt("TotalGoldTg", i);
                SceneManager.LoadScene("Space");
            }
        }
        if (mo == 3)
        {
            i = PlayerPrefs.GetInt("TotalGoldTg");
            if (i >= 10)
            {
                i = i - 10;
                PlayerPrefs.SetInt("TotalGoldTg", i);
                SceneManager.LoadScene("Hard");
            }
        }

    }

    



    public void HomeGame()
    {

        // As in ReStartGame, every mode's run is cleared; savead is not written.
        PlayerPrefs.SetInt("Gold", s);
        ClearRuns();

        Time.timeScale = 1;
        bo = 0;
        PlayerPrefs.SetInt("Blood", bo);
        // Stores the inspector value of delay before the Home scene loads.
        PlayerPrefs.SetInt("delay", delay);
        SceneManager.LoadScene("Home");

        

    }

    /// <summary>
    /// Zeroes SaveScore and the current-run score and egg keys of all four modes; per-mode totals,
    /// HiScore keys and TotalGoldTg are kept.
    /// </summary>
    void ClearRuns()
    {
        d = 0;
        PlayerPrefs.SetInt("SaveScore", d);
        PlayerPrefs.SetInt("Gold", d);
        PlayerPrefs.SetInt("Score", d);
        PlayerPrefs.SetInt("GoldH", d);
        PlayerPrefs.SetInt("ScoreH", d);
        PlayerPrefs.SetInt("GoldS", d);
        PlayerPrefs.SetInt("ScoreS", d);
        PlayerPrefs.SetInt("GoldT", d);
        PlayerPrefs.SetInt("ScoreT", d);
    }

    public void NextLevel()
    {
        PlayerPrefs.SetInt("Gold", s);
        Time.timeScale = 1;
        // Only Gold and the time scale are written before this load; run keys are not cleared.
        SceneManager.LoadScene("NextLevel");

    }

    public void Achievement()
    {
        PlayerPrefs.SetInt("Gold", s);
        PlayGamesScript.ShowAchievementsUI();
    }

    public void Leaderboard()
    {
        Time.timeScale = 1;
        PlayGamesScript.ShowLeaderboardsUI();
        }
    public void RateApp()
    {
    }
    public void RequestRewardBasedVideo()
    {
        // Every load uses this one ad unit id and a request built with default settings.
        string adUnitId = "ca-app-pub-3940256099942544/5224354917";
        AdRequest request = new AdRequest.Builder().Build();

        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void GameOver()
    {
        // These three flags are written on each call, before the mode's eggs are taken back and
        // the LoadAd scene loads.
        PlayerPrefs.SetInt("RestartAd", 5);
        PlayerPrefs.SetInt("lad", 2);
        PlayerPrefs.SetInt("AdDone", 1);

        int mode = PlayerPrefs.GetInt("mode");


        // These locals hide the ToG field, which keeps the sum Start computed.
        int ToG, gg;
        if(mode==0)
        {
            
            // Takes the run's eggs back out of the shared pool that Start added them to. While the
            // key is unchanged the pool returns to its earlier value, e.g. 13 with Gold 5 goes
            // back to 8.
            ToG = PlayerPrefs.GetInt("TotalGoldTg");
            gg = PlayerPrefs.GetInt("Gold");
            ToG = ToG - gg;
            PlayerPrefs.SetInt("TotalGoldTg", ToG);
        }
        if(mode==1)
        {
            ToG = PlayerPrefs.GetInt("TotalGoldTg");
            gg = PlayerPrefs.GetInt("GoldT");
            ToG = ToG-gg;
            PlayerPrefs.SetInt("TotalGoldTg", ToG);
        }
        if (mode == 2)
        {
            ToG = PlayerPrefs.GetInt("TotalGoldTg");
            gg = PlayerPrefs.GetInt("GoldS");
            ToG = ToG - gg;
            PlayerPrefs.SetInt("TotalGoldTg", ToG);
        }
        if (mode == 3)
        {
            ToG = PlayerPrefs.GetInt("TotalGoldTg");
            gg = PlayerPrefs.GetInt("GoldH");
            
            ToG = ToG - gg;
            PlayerPrefs.SetInt("TotalGoldTg", ToG);
        }
        
        
        SceneManager.LoadScene("LoadAd");
    }
    void addd()
    {
        // Undoes the hiding done in Start.
        add.gameObject.SetActive(true);
    }

    public void Share()
    {
    }

    //Callbacks

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoLoaded event received");      
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
        // Requests again after a failure unless an ad is already loaded.
        if (rewardBasedVideo.IsLoaded())
        {
            print("Ad out");
        }
        else
        {
            RequestRewardBasedVideo();
        }
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded
        (object sender, Reward args)
    {
        // Writes the same flags as ReStartGame and SaveGame, but this path takes no eggs from
        // TotalGoldTg.
        PlayerPrefs.SetInt("Blood", 0);
        PlayerPrefs.SetInt("savead", 1);

        int mode = PlayerPrefs.GetInt("mode");

        if (mode == 0)
        {
            SceneManager.LoadScene("GameScene");
        }
        if (mode == 1)
        {
            SceneManager.LoadScene("mode");
        }
        if (mode == 2)
        {
            SceneManager.LoadScene("Space");
        }
        if(mode==3)
        {
            SceneManager.LoadScene("Hard");
        }

        // LoadScene does not replace the scene until later in the frame, so this code still runs
        // and requests the next ad.
        if (rewardBasedVideo.IsLoaded())
        {
            print("Ad out");
        }
        else
        {
            RequestRewardBasedVideo();
        }
        // Type and amount come from the ad's reward and are only logged; no PlayerPrefs value
        // changes with them.
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoLeftApplication event received");
    }

}
