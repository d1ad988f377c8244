// Stand-in for the Google Mobile Ads plugin: a load fills unless NoFill is set.
using System;

namespace GoogleMobileAds.Api;

public class AdRequest
{
    public class Builder { public AdRequest Build() => new(); }
}

public class Reward { }

public class AdFailedToLoadEventArgs { }

public class RewardBasedVideoAd
{
    public static RewardBasedVideoAd Instance = new();
    public static bool NoFill;
    bool loaded;
    public event EventHandler<EventArgs> OnAdLoaded;
    public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
    public event EventHandler<Reward> OnAdRewarded;

    public void LoadAd(AdRequest request, string adUnitId)
    {
        // Raises its event synchronously inside LoadAd, unlike the real plugin, which loads
        // asynchronously.
        loaded = !NoFill;
        if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
        else OnAdFailedToLoad?.Invoke(this, new());
    }

    public bool IsLoaded() => loaded;

    public void Show()
    {
        loaded = false;
        OnAdRewarded?.Invoke(this, new());
    }
}
