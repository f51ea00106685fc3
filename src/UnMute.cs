/*
 * Toggles a saved Muted flag and applies it every frame to the global listener volume and to the
 * toggle button's icon.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UnMute : MonoBehaviour
{
    public Button musicToggleButton;
    public Sprite musicOnSprite, musicOffSprite;
    // Start is called before the first frame update
    void Start()
    {
        UpdateIconAndVolume();
    }

    // Update is called once per frame
    void Update()
    {
        // Polling every frame picks up a change to Muted made anywhere, not only through this
        // button.
        UpdateIconAndVolume();
    }

    public void mute()
    {
        int m = PlayerPrefs.GetInt("Muted", 0);
        // Only 0 counts as unmuted. Any other saved value is shown as muted, and the next toggle
        // sets it to 0.
        if (m == 0)
        {
            m = 1;
            PlayerPrefs.SetInt("Muted", m);
        }
        else
        {
            m = 0;
            PlayerPrefs.SetInt("Muted", m);
        }

    }


    public void UpdateIconAndVolume()
    {
        if (PlayerPrefs.GetInt("Muted", 0) == 0)
        {
            AudioListener.volume = 1f;
            musicToggleButton.GetComponent<Image>().sprite = musicOnSprite;
        }
        else
        {
            AudioListener.volume = 0f;
            musicToggleButton.GetComponent<Image>().sprite = musicOffSprite;
        }
    }
}
