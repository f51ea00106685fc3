// Stand-in for the Google Mobile Ads plugin (not Google's code): no ad is fetched or played. A load
// succeeds at once, and a shown rewarded video plays through and pays the ad unit's reward.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class RewardBasedVideoAd
    {
        // The reward an ad unit is set up with; here every unit pays what the SDK's test unit does.
        static readonly Reward unitReward = new Reward { Type = "coins", Amount = 10 };
        string loadedUnit;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        // Here no load fails and no ad leaves the app, so two of the events are never raised.
#pragma warning disable CS0067
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loadedUnit = adUnitId;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loadedUnit != null;
        }

        /// <summary>Plays the loaded video to the end; once shown, it is no longer loaded.</summary>
        public void Show()
        {
            if (loadedUnit == null)
            {
                return;
            }
            loadedUnit = null;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, unitReward);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
