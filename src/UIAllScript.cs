using UnityEngine;
using UnityEngine.SceneManagement;

public class UIAllScript : MonoBehaviour
{
    private readonly string[] modeScenes = { "GameScene", "mode", "Space", "Hard" };
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Mode buttons of the Home menu, by the table RestartScript uses.
    /// </summary>
    public void Play(int mode)
    {
        PlayerPrefs.SetInt("mode", mode);
        SceneManager.LoadScene(modeScenes[mode]);
    }

    public void Home()
    {
        SceneManager.LoadScene("Home");
    }

    public void Rate()
    {
       
        // The market: scheme opens the store listing through Google Play on Android.
        Application.OpenURL("market://details?id=com.belvavia.shadowbird");



    }
}
