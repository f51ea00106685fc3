/*
 * Runs a bird shop that sells birds for 50 eggs stored in PlayerPrefs. A slot button calls
 * ChooseBird to store the chosen bird under BuyBird, then Buyyyy takes the eggs and raises the
 * ByyBird flag to 5. On the next frame Update consumes that flag, records the sold bird and resets
 * BuyBird to 99, and SwitchAvatar writes the matching B key and hides that slot. Update also reads
 * the B1 to B12 keys every frame, so slots bought earlier stay hidden after the scene reloads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BuyScript : MonoBehaviour
{
	/// <summary>
	/// Working copy of the persisted BirdCount pref, raised by one for each purchase in Buyyyy.
	/// </summary>
	int BirdCount;

	public Sprite[] ByBirds;
	public SpriteRenderer Render;
    public GameObject avatar1, avatar2, avatar3, avatar4, avatar5, avatar6, avatar7, avatar8, avatar9, avatar10, avatar11, avatar12, avatar13;
	int a;
    /// <summary>
    /// Bird index applied by SwitchAvatar; 99 matches no switch case, so nothing is unlocked until
    /// a purchase is consumed. Afterwards it keeps its last value, so the same case is reapplied
    /// every frame.
    /// </summary>
    int Unlockbird = 99;

    int b;

	int TG;

	int i;

    int y;

    int z;

    public GameObject Lowegg;

    public Text NotEgg;

    int temp;


    // Use this for initialization
    void Start()
	{
        i = 0;
		Render = GetComponent<SpriteRenderer>();
		// avatar1 starts hidden; case 0 in SwitchAvatar hides the same slot.
		avatar1.gameObject.SetActive(false);
    }

	void Update()
	{
        z = PlayerPrefs.GetInt("TotalGoldTg", 0);
        // 50 is the price Buyyyy checks, so with fewer eggs the warning text is set.
        if (z < 50)
        {
            NotEgg.text = "NOT ENOUGH EGG";
            i = 0;
        }
        i = i + 1;

        b = PlayerPrefs.GetInt("ByyBird", 0);

        // ByyBird is 5 only right after a successful Buyyyy. This read must come before
        // SwitchAvatar, which resets the flag to 0, so each purchase is consumed exactly once.
        if (b == 5)
        {
            Unlockbird = PlayerPrefs.GetInt("BuyBird");
            PlayerPrefs.SetInt("BlackBirdOpt", Unlockbird);
            if(Unlockbird == 6)
            {
                // Buying bird 6 also sets lock3 to 5.
                PlayerPrefs.SetInt("lock3", 5);
            }
            
            // With BuyBird at 99, later Buyyyy calls fail the t < 20 test until a slot is chosen
            // again, so one choice cannot be charged twice.
            PlayerPrefs.SetInt("BuyBird", 99);
            
            PlayerPrefs.SetInt("BirdSold", Unlockbird);
        }


        SwitchAvatar();

        #region HideOwnedShopItems
        // Key Bn holds n once bird n is bought, so each check hides slot avatar n+1; B0 is not
        // read here.
        y = PlayerPrefs.GetInt("B1");
        if(y == 1)
        {
            avatar2.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B2");
        if (y == 2)
        {
            avatar3.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B3");
        if (y == 3)
        {
            avatar4.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B4");
        if (y == 4)
        {
            avatar5.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B5");
        if (y == 5)
        {
            avatar6.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B6");
        if (y == 6)
        {
            avatar7.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B7");
        if (y == 7)
        {
            avatar8.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B8");
        if (y == 8)
        {
            avatar9.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B9");
        if (y == 9)
        {
            avatar10.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B10");
        if (y == 10)
        {
            avatar11.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B11");
        if (y == 11)
        {
            avatar12.gameObject.SetActive(false);
        }

        y = PlayerPrefs.GetInt("B12");
        if (y == 12)
        {
            avatar13.gameObject.SetActive(false);
        }
        #endregion


    }

	/// <summary>
	/// Clears the purchase flag, then for an Unlockbird value n from 0 to 12 stores n under key Bn
	/// and hides slot avatar n+1. For example, Unlockbird 3 writes B3 = 3 and hides avatar4. Any
	/// other value, such as the initial 99, only clears the flag.
	/// </summary>
	public void SwitchAvatar()
	{
        PlayerPrefs.SetInt("ByyBird", 0); 

        switch (Unlockbird)
		{
			case 0:
                PlayerPrefs.SetInt("B0", 0);
                avatar1.gameObject.SetActive(false);
				break;
			case 1:
                PlayerPrefs.SetInt("B1", 1);
                avatar2.gameObject.SetActive(false);
				break;
			case 2:
                PlayerPrefs.SetInt("B2", 2);
                avatar3.gameObject.SetActive(false);
				break;
			case 3:
                PlayerPrefs.SetInt("B3", 3);
                avatar4.gameObject.SetActive(false);
				break;
			case 4:
                PlayerPrefs.SetInt("B4", 4);
                avatar5.gameObject.SetActive(false);
				break;
			case 5:
                PlayerPrefs.SetInt("B5", 5);
                avatar6.gameObject.SetActive(false);
				break;
			case 6:
                PlayerPrefs.SetInt("B6", 6);
                avatar7.gameObject.SetActive(false);
				break;
			case 7:
                PlayerPrefs.SetInt("B7", 7);
                avatar8.gameObject.SetActive(false);
				break;
			case 8:
                PlayerPrefs.SetInt("B8", 8);
                avatar9.gameObject.SetActive(false);
				break;
			case 9:
                PlayerPrefs.SetInt("B9", 9);
                avatar10.gameObject.SetActive(false);
				break;
			case 10:
                PlayerPrefs.SetInt("B10", 10);
                avatar11.gameObject.SetActive(false);
				break;
			case 11:
                PlayerPrefs.SetInt("B11", 11);
                avatar12.gameObject.SetActive(false);
				break;
			case 12:
                PlayerPrefs.SetInt("B12", 12);
                avatar13.gameObject.SetActive(false);
                break;
        }
	}
	/// <summary>
	/// Shop slot button: slot avatar n+1 offers bird n, which Buyyyy then sells.
	/// </summary>
	public void ChooseBird(int bird)
	{
		PlayerPrefs.SetInt("BuyBird", bird);
	}

	/// <summary>
	/// Charges for the bird stored by ChooseBird. When t is below 20 and at least 50 eggs are held,
	/// it adds one to BirdCount, deducts 50 (60 eggs leave 10) and sets ByyBird to 5 so Update can
	/// finish the unlock. With fewer eggs, or when BuyBird is 20 or more, as the 99 left after a
	/// sale is, nothing is saved.
	/// </summary>
	public void Buyyyy()
	{
        TG = PlayerPrefs.GetInt("TotalGoldTg", 0);

        int t = PlayerPrefs.GetInt("BuyBird");
		if (t < 20)
		{
			if(TG > 50 || TG == 50)
            {
                BirdCount = PlayerPrefs.GetInt("BirdCount", 0);
                BirdCount = BirdCount + 1;
                PlayerPrefs.SetInt("BirdCount", BirdCount);

                PlayerPrefs.SetInt("TotalGoldTg", TG - 50);

                PlayerPrefs.SetInt("ByyBird", 5);
            }
            else
            {
                i = 0;
            }
		}
	}
}
