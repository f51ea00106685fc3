using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The LoadAd scene that GameOver opens: shows the rewarded video that the Restart scene loaded.
/// RestartScript's handlers then continue the run when it is watched.
/// </summary>
public class LoadAdScript : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;

    void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }
}
