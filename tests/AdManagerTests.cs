/*
 * xUnit tests drive Program.OpenMenu and AdManager, then check gems, lives, the reward icon sprite
 * and which objects end up hidden. The scene and InitScript are static and shared, and only Gems
 * reloads the scene, so the other tests run on whatever state is current.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdManagerTests
{
    static AdManagerTests() => Program.LoadScene();

    static InitScript Init => InitScript.Instance;

    static RewardIcon Icon => GameObject.Find("Reward").transform.GetComponent<RewardIcon>();

    [Fact]
    public void Gems()
    {
        Program.LoadScene();
        // The expected total is taken before the ad, so gems 0 with rewardedGems 5 must end at 5.
        int gems = Init.gems + Init.rewardedGems;
        Program.OpenMenu(RewardedAdsType.GetGems);
        AdManager.instance.LoadRewardBasedAd();
        Assert.Equal(gems, Init.gems);
        Assert.Same(Icon.sprites[0], Icon.icon.sprite);
        // GameObject.Find skips objects whose activeSelf is false, so null means the menu was
        // deactivated.
        Assert.Null(GameObject.Find("GemsShop"));
        Assert.True(AdManager.instance.watched);
    }

    [Fact]
    public void Lifes()
    {
        Program.OpenMenu(RewardedAdsType.GetLifesInLevel);
        AdManager.instance.LoadRewardBasedAd();
        Assert.Equal(Init.CapOfLife, Init.lifes);
        Assert.Same(Icon.sprites[1], Icon.icon.sprite);
        Assert.Null(GameObject.Find("LiveShop"));
    }

    [Fact]
    public void GoOnShownWithNoVideoLoaded()
    {
        Program.OpenMenu(RewardedAdsType.GetGoOn);
        AdManager.instance.ShowRewardBasedAd();
        Assert.Null(GameObject.Find("PreFailed"));
    }

    [Fact]
    public void NoFill()
    {
        int gems = Init.gems;
        RewardBasedVideoAd.NoFill = true;
        Program.OpenMenu(RewardedAdsType.GetGems);
        AdManager.instance.LoadRewardBasedAd();
        // The flag is reset before the asserts, so a failing assert cannot leave later tests
        // loading with no fill.
        RewardBasedVideoAd.NoFill = false;
        Assert.Equal(gems, Init.gems);
        Assert.Null(GameObject.Find("AdLoader"));
        Assert.NotNull(GameObject.Find("Failed"));
    }
}
