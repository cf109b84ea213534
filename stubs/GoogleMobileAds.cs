// Stand-in for AdMob: a request fills unless noFill is set; a rewarded video pays.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api;

public enum AdSize { Banner }

public enum AdPosition { Bottom }

public class AdRequest
{
    public static bool noFill;

    public class Builder
    {
        public AdRequest Build() => new();
    }
}

public class Reward : EventArgs { }

public class Ad
{
    protected bool loaded;

    /// <summary>
    /// Loading completes at once here; in the real SDK it is asynchronous, so IsLoaded turns true
    /// only later.
    /// </summary>
    public void LoadAd(AdRequest request) => loaded = !AdRequest.noFill;

    public bool IsLoaded() => loaded;

    public virtual void Show()
    {
        if (loaded) Debug.Log(GetType().Name + " shown");
        loaded = false;
    }
}

public class BannerView : Ad
{
    public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

    public void Hide() => Debug.Log("BannerView hidden");
}

public class InterstitialAd : Ad
{
    public InterstitialAd(string adUnitId) { }
}

public class RewardBasedVideoAd : Ad
{
    public static RewardBasedVideoAd Instance = new();
    public event EventHandler<Reward> OnAdRewarded;

    public void LoadAd(AdRequest request, string adUnitId) => LoadAd(request);

    public override void Show()
    {
        bool rewarded = loaded;
        base.Show();
        if (rewarded) OnAdRewarded?.Invoke(this, new());
    }
}
