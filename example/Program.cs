/*
 * Builds an in-memory scene with a reward icon, three hidden menus, an InitScript and an
 * AdManager. For each command-line word, it opens that word's menu, asks the AdManager to load a
 * rewarded ad and prints gems and lives.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Kept in RewardedAdsType order because OpenMenu indexes this array by the enum value, so
    /// GetGoOn, which is 2, opens PreFailed.
    /// </summary>
    static string[] menus = { "GemsShop", "LiveShop", "PreFailed" };

    public static void LoadScene()
    {
        GameObject.all.Clear();
        GameObject canvas = new("CanvasGlobal");
        GameObject reward = new("Reward", canvas);
        RewardIcon icon = reward.AddComponent<RewardIcon>();
        icon.icon = reward.AddComponent<Image>();
        icon.sprites = new[] { new Sprite(), new Sprite() };
        foreach (string menu in menus)
            new GameObject(menu, canvas).AddComponent<AnimationManager>().gameObject.SetActive(false);
        new GameObject("Video", new("Image", canvas.transform.Find("GemsShop").gameObject));
        new GameObject("InitScript").AddComponent<InitScript>();
        AdManager ads = new GameObject("AdManager").AddComponent<AdManager>();
        ads.adloader = new("AdLoader");
        ads.failed = new("Failed");
    }

    public static void OpenMenu(RewardedAdsType reward)
    {
        GameObject.Find("CanvasGlobal").transform.Find(menus[(int)reward]).gameObject.SetActive(true);
        InitScript.Instance.currentReward = reward;
    }

    public static void Main(string[] args)
    {
        LoadScene();
        foreach (string word in args)
        {
            OpenMenu(Enum.Parse<RewardedAdsType>(word));
            AdManager.instance.LoadRewardBasedAd();
            Console.WriteLine($"{word}: gems {InitScript.Instance.gems}, lifes {InitScript.Instance.lifes}");
        }
    }
}
