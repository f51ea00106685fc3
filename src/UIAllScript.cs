using UnityEngine;
using UnityEngine.SceneManagement;

public class UIAllScript : MonoBehaviour
{
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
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
