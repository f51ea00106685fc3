/*
 * Backs a quit prompt: Yes saves onlyone = 5 and quits the application, and No loads the Home
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitScript : MonoBehaviour
{
    public int oz;
	void Start()
	{

	}

	void Update()
	{

    }

	public void Yes()
	{
        oz = 5;
        PlayerPrefs.SetInt("onlyone", oz);
		Application.Quit();
	}

	public void No()
	{
		SceneManager.LoadScene("Home");
	}
}
