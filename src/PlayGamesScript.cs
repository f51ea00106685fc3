/*
 * Starts Google Play Games when its saved flags show a first launch, signs the player in and, once
 * signed in, copies the player's all-time entry from four leaderboards into static fields and
 * PlayerPrefs. Start reads two PlayerPrefs flags to decide whether to set up. SignIn hands control
 * to LoadScore only from inside the authentication callback. The remaining static methods are thin
 * wrappers that other scripts call to report achievements, post scores and open the platform's
 * built-in screens, and none of them acts on the success flag the platform returns.
 */
using UnityEngine;

using GooglePlayGames;
using GooglePlayGames.BasicApi;

using UnityEngine.SocialPlatforms;

public class PlayGamesScript : MonoBehaviour
{
	/// <summary>
	/// n, t, g and m receive the player's all-time value from the normal, tezz, gravity and mirror
	/// boards in LoadScore, and stay 0 until a load returns an entry.
	/// </summary>
	public static int n;
	public static int t;
	public static int g;
	public static int m;
	public static int e;
	public static int gc;
	public static int bc;
	/// <summary>
	/// Start uses oz and on to hold the flag values it reads from and writes to PlayerPrefs.
	/// </summary>
	public static int oz;
	public static int on;

	/// <summary>
	/// ns holds the normal-mode score as display text, exactly as the service formatted it.
	/// </summary>
	public static string ns;
	public static string ts;
	public static string gs;
	public static string ms;

	// Use this for initialization
	void Start() {
		// GetInt returns 0 for a key that was never saved, so a fresh install enters this branch.
		// It writes 5 to both keys, and because "rt" then stays 5, this code does not take the
		// branch again.
		on = PlayerPrefs.GetInt("rt");
		if (on == 0) {
			oz = 5;
			PlayerPrefs.SetInt("onlyone", oz);
			PlayerPrefs.SetInt("rt", oz);
		}
		// The 5 written on first launch opens the setup block once. The block then sets "onlyone"
		// to 0, so a later launch skips setting up and signing in from here.
		oz = PlayerPrefs.GetInt("onlyone");
		if (oz == 5) {
			//init play services
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ().Build ();
			// The instance is configured before Activate makes Play Games the platform behind
			// Unity's Social API, which every Social call in this class goes through.
			GooglePlayGames.PlayGamesPlatform.InitializeInstance (config);
			GooglePlayGames.PlayGamesPlatform.Activate ();
			SignIn();
			// Authenticate returns before the player finishes signing in, so the flag is cleared
			// even if that sign-in later fails.
			oz = 0;
			PlayerPrefs.SetInt("onlyone", oz);
		}

	}
    void SignIn()
    {
        // The callback runs with the outcome. A failed sign-in loads nothing and leaves the saved
        // scores as they were.
        Social.localUser.Authenticate((bool success) => { 
			// The scores can be asked for only once the player is signed in.
			if (success) {
				LoadScore();
			}
        });
	}

    public static void LoadScore()
    {
		// Each request asks for one row centred on the player in the public all-time board. The
		// four requests run independently, so their callbacks may finish in any order.
		GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(GPGSIds.leaderboard_normal,
			LeaderboardStart.PlayerCentered, 1,
			LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) => {
				// A board without the player's entry, or a failed load, has no player score and
				// leaves the saved best as it is. The number is read from value: formattedValue is
				// the shown text, which may group digits. Only normal mode also keeps the text
				// form, under "playscoreh".
				if (data.PlayerScore == null) return;
				PlayerPrefs.SetString("playscoreh", data.PlayerScore.formattedValue);
				ns = data.PlayerScore.formattedValue;
                // The explicit cast runs unchecked by default, so a value above int.MaxValue keeps
                // only its low 32 bits.
                n = (int)data.PlayerScore.value;

                PlayerPrefs.SetInt("HiScore", n);
            });
		// Tezz, gravity and mirror follow the normal pattern but store only the number, under
		// HiScoreT, HiScoreS and HiScoreH.
		GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(GPGSIds.leaderboard_tezz,
		LeaderboardStart.PlayerCentered, 1,
		LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) => {
			if (data.PlayerScore == null) return;
			t = (int)data.PlayerScore.value;

				PlayerPrefs.SetInt("HiScoreT", t);
			});
		GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(GPGSIds.leaderboard_gravity,
		LeaderboardStart.PlayerCentered, 1,
		LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) => {
			if (data.PlayerScore == null) return;
			g = (int)data.PlayerScore.value;

				PlayerPrefs.SetInt("HiScoreS", g);
			});
		GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(GPGSIds.leaderboard_mirror,
		LeaderboardStart.PlayerCentered, 1,
		LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) => {
			if (data.PlayerScore == null) return;
			m = (int)data.PlayerScore.value;

				PlayerPrefs.SetInt("HiScoreH", m);
			});
	}

	/// <summary>
	/// Every achievement wrapper from here through UnlockAchievement does the same thing. It
	/// reports 100 percent for the id it receives, which fully unlocks that achievement, and
	/// discards the success flag. Which achievement unlocks depends only on id, not on the method's
	/// name.
	/// </summary>
	public static void Score10NAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}

	public static void Score20NAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score50NAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score100NAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score500NAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score10TAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}

	public static void Score20TAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score50TAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score100TAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score500TAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score10GAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}

	public static void Score20GAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score50GAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score100GAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score500GAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score10MAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}

	public static void Score20MAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score50MAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score100MAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Score500MAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Unlock1BirdAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Unlock3BirdAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Unlock5BirdAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Unlock7BirdAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void UnlockAllBirdAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Play5GamesAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Play10GamesAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Play50GamesAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Play100GamesAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Play500GamesAchievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Egg10Achievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Egg20Achievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Egg50Achievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Egg100Achievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void Egg500Achievement(string id)
	{
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
	}
	public static void ScoreAchievement(string id)
    {
		Social.ReportProgress(id , 100.0, (bool success) => {
        });
    }

    public static void UnlockAchievement(string id)
    {
        Social.ReportProgress(id , 100.0, (bool success) => {
        });
    }

	// For showing your progress halfway
    public static void IncrementAchievement(string id, int stepsToIncrement)
    {
        // Unlike the wrappers above, this adds steps to an incremental achievement through the
        // Play Games instance directly. The service unlocks the achievement once its step total is
        // reached.
        PlayGamesPlatform.Instance.IncrementAchievement(id, stepsToIncrement,
			(bool success) => {
	        });
    }

    public static void ShowAchievementsUI()
    {
        // Opens the achievements screen of whichever platform is active, which is Play Games once
        // Start has set it up.
        Social.ShowAchievementsUI();
    }

	public static void AddScoreToNormal(string leaderboardId, long score)
	{
		// Posts score to whatever board leaderboardId names and ignores the result. The three
		// methods below differ from this one only in name.
		Social.ReportScore(score, leaderboardId , (bool success) => {
        });
	}
	public static void AddScoreToTezz(string leaderboardId, long score)
	{
		Social.ReportScore(score, leaderboardId, (bool success) => {
		});
	}
	public static void AddScoreToGravity(string leaderboardId, long score)
	{
		Social.ReportScore(score, leaderboardId, (bool success) => {
		});
	}
	public static void AddScoreToMirror(string leaderboardId, long score)
	{
		Social.ReportScore(score, leaderboardId, (bool success) => {
		});
	}

	public static void ShowLeaderboardsUI()
	{
		// Opens the platform's leaderboard list. A new best reaches PlayerPrefs only when
		// LoadScore runs again.
		Social.ShowLeaderboardUI();
	}
}
