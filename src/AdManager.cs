/*
 * Runs a rewarded-video flow. A load request shows a loader object, and a finished load hides it
 * and shows the ad at once, while a failed load swaps it for a failure object. On reward,
 * InitScript's currentReward picks one of three outcomes: add gems, restore lives or continue a
 * failed level, after which menus are closed. Start must run before Init or ShowRewardBasedAd,
 * because it sets the static instance and the ad reference that both use.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour
{

    /// <summary>
    /// Taken from the plugin singleton in Start and null before then.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;

    public bool watched = false;

    public static bool rewardBasedEventHandlersSet = false;

    public GameObject adloader;

    public GameObject failed;

    /// <summary>
    /// Points at the AdManager that started last, and every event lambda forwards to it.
    /// </summary>
    public static AdManager instance;


    // Use this for initialization
    void Start()
    {
        instance = this;

        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        // The flag is static, so the handlers attach to the shared RewardBasedVideoAd singleton
        // only once per run; each event goes to the instance that started last.
        if (!rewardBasedEventHandlersSet)
        {
            Debug.Log("Viena kart");

            // Called when a rewarded ad fails to load.
            rewardBasedVideo.OnAdFailedToLoad += (s, e) => instance.HandleRewardBasedVideoFailedToLoad(s, e);

            // Called when the user should be rewarded for watching a video.
            rewardBasedVideo.OnAdRewarded += (s, e) => instance.HandleOnAdRewarded(s, e);

            rewardBasedVideo.OnAdLoaded += (s, e) => instance.AdIsLoaded(s, e);

            rewardBasedEventHandlersSet = true;
        }


    }

    public void Init()
    {
        LoadRewardBasedAd();
    }

    public void LoadRewardBasedAd()
    {

        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        // Clears the failure marker from an earlier attempt, and the loaded or failed handler
        // later hides the loader.
        failed.SetActive(false);

        adloader.SetActive(true);
        // Load the rewarded video ad with the request.
        AdRequest request = new AdRequest.Builder().Build();

        this.rewardBasedVideo.LoadAd(request, adUnitId);


        Debug.Log("LALAL");
    }

    public void ShowRewardBasedAd()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();

            Debug.Log("WORKING!");
        }
        else
        {

            // Starts a load when none is ready, and AdIsLoaded calls back into this method, so one
            // tap ends with the ad shown once it arrives.
            Init();
        }
    }



    public void HandleOnAdRewarded(object sender, Reward args)
    {

        watched = true;


        // Found by name when the reward arrives, so the scene must then contain CanvasGlobal with
        // a child named Reward.
        RewardIcon newReward = GameObject.Find("CanvasGlobal").transform.Find("Reward").GetComponent<RewardIcon>();


        if (InitScript.Instance.currentReward == RewardedAdsType.GetGems)
        {


            newReward.SetIconSprite(0);

            newReward.gameObject.SetActive(true);
            InitScript.Instance.AddGems(InitScript.Instance.rewardedGems);

            // Stores when the gem reward was granted as text.
            PlayerPrefs.SetString("PlayDate", System.DateTime.Now.ToString());
            GameObject.Find("GemsShop").transform.Find("Image").transform.Find("Video").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GemsShop").GetComponent<AnimationManager>().CloseMenu();


        }
        else if (InitScript.Instance.currentReward == RewardedAdsType.GetLifesInLevel)
        {

            newReward.SetIconSprite(1);
            newReward.gameObject.SetActive(true);
            InitScript.Instance.RestoreLifes();

            GameObject.Find("CanvasGlobal").transform.Find("LiveShop").GetComponent<AnimationManager>().CloseMenu();



        }
        else if (InitScript.Instance.currentReward == RewardedAdsType.GetGoOn)
        {

            // The continue reward shows no reward icon.
            GameObject.Find("CanvasGlobal").transform.Find("PreFailed").GetComponent<AnimationManager>().GoOnFailed();

        }

        // Runs for every reward type, after any branch-specific menu has closed.
        AnimationManager.instance.CloseMenu();



    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {

        adloader.SetActive(false);

        failed.SetActive(true);

    }


    public void AdIsLoaded(object sender, EventArgs args)
    {
        adloader.SetActive(false);
        failed.SetActive(false);


        // Shows the ad as soon as it loads, with no further user action.
        ShowRewardBasedAd();
    }
}
