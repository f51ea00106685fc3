using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the normal mode (0, "GameScene"): spawns the scene's obstacles, keeps the run's score in
/// "Score", raises "HiScore" when it is beaten and plays the sound that obstacles and coins share.
/// </summary>
public class GameManagerScript : MonoBehaviour
{
    public AudioSource audioSource;
    public Text myScoreGUI;
    public int d;
    public Transform[] obstacles;

    /// <summary>
    /// Key suffix of the mode this manager runs, as RestartScript names them.
    /// </summary>
    protected virtual string Keys
    {
        get { return ""; }
    }

    void Start()
    {
        myScoreGUI = GameObject.Find("TextScore").GetComponent<Text>();
        myScoreGUI.text = PlayerPrefs.GetInt("Score" + Keys, 0).ToString();
        // As in GravityScript, the shared coin count is reloaded from this mode's gold key.
        CoinObstacleScript.scoin = PlayerPrefs.GetInt("Gold" + Keys, 0);
        // Scaled time, as in GravityScript: nothing comes before the first tap.
        InvokeRepeating("ObstacleSpawner", 1f, 1.5f);
    }

    /// <summary>
    /// Spawns one of the scene's obstacles just off the right edge, at a random height on screen.
    /// </summary>
    void ObstacleSpawner()
    {
        Transform obstacle = obstacles[Random.Range(0, obstacles.Length)];
        Instantiate(obstacle, new Vector2(9f, Random.Range(-4f, 4f)), Quaternion.identity);
    }

    public void GmAddScore()
    {
        d = PlayerPrefs.GetInt("Score" + Keys, 0);
        d++;
        PlayerPrefs.SetInt("Score" + Keys, d);

        if (d > PlayerPrefs.GetInt("HiScore" + Keys, 0))
        {
            PlayerPrefs.SetInt("HiScore" + Keys, d);
        }
        myScoreGUI.text = d.ToString();
        audioSource.Play();
    }
}
