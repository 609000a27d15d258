/*
 * Plays Unity rewarded videos for speed-ups and daily rewards and limits how often they can be
 * watched. Instance is set in Awake and then used by callers, who start a video with
 * ShowSpeedUpVideoAd or ShowDailyRewardVideoAd. Each records the ad type, removes its PlayerPrefs
 * key and starts playback with the UI blocked. HandleShowResult writes the key only when the video
 * finishes, and CheckForVideoAdsCallback hands out a reward for each key present. CanShowVideoAd
 * and TimeLeftToNextVideo compare the server-adjusted clock with the last view time and the
 * configured interval.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;
using Facebook.Unity;
using UnityEngine.Advertisements;

public class VideoAdManager : MonoBehaviour
{
    public static VideoAdManager Instance;

    public const string videoDailyKey = "videoAdDailyReward";
    public const string videoAdSpeedupKey = "videoAdSpeedupType";

    /// <summary>
    /// Timer kind chosen in ShowSpeedUpVideoAd and stored as the key's value after a finished
    /// video; the daily-reward path does not change it.
    /// </summary>
    private string speedUpType;
    /// <summary>
    /// PlayerPrefs key picked from videoAdType inside HandleShowResult.
    /// </summary>
    private string playerPrefsString;
    private VideoAdType videoAdType;

    void Awake()
    {
        Instance = this;
    }

    private void StartWatchUnityVideoAd()
    {
        // Shows the notification instead when the rewardedVideo placement is not ready, and the UI
        // is never blocked in that case.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            GameManager.Instance.BlockUI();
            var options = new ShowOptions {resultCallback = HandleShowResult};
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            UINotification.Instance.Show("Video not available for the moment.", ScriptLocalization.PleaseTryAgainLater, 
            "error_icon");
        }
    }
    
    void HandleShowResult (ShowResult result)
    {
        // An ad type other than these two keeps the key from the previous result.
        if (videoAdType == VideoAdType.SpeedUp)
        {
            playerPrefsString = videoAdSpeedupKey;
        }
        else if (videoAdType == VideoAdType.DailyReward)
        {
            playerPrefsString = videoDailyKey;
        }

        
        switch (result)
        {
            case ShowResult.Finished:
            {
                // Only a finished video writes the key, and CheckForVideoAdsCallback pays out
                // based on that key being present.
                PlayerPrefs.SetString(playerPrefsString, speedUpType);
                CheckForVideoAdsCallback();
                break;
            }
            case ShowResult.Skipped:
            {
                // Skipped and Failed unblock the UI here. After Finished, unblocking is left to the
                // reward handling.
                if (PlayerPrefs.HasKey(playerPrefsString))
                {
                    PlayerPrefs.DeleteKey(playerPrefsString);
                }
                GameManager.Instance.UnBlockUI();
                break;
            }
            case ShowResult.Failed:
            {
                if (PlayerPrefs.HasKey(playerPrefsString))
                {
                    PlayerPrefs.DeleteKey(playerPrefsString);
                }
                GameManager.Instance.UnBlockUI();
                break;
            }

        }
    }    public void ShowSpeedUpVideoAd(QueueTimer timer)
    {
        videoAdType = VideoAdType.SpeedUp;

        // A null timer, or a type not listed here, keeps speedUpType from an earlier call.
        if (timer != null)
        {
            if (timer is UpgradeBuildingTimer)
                speedUpType = "upgrade";
            else if (timer is UpgradeHeroEquipmentTimer)
                speedUpType = "equipment";
            else if (timer is TrainTroopsTimer)
                speedUpType = "train";
            else if (timer is ResearchTimer)
                speedUpType = "research";
            else if (timer is DailyQuestTimer)
                speedUpType = "dailyQuest";
            else if (timer is AllianceQuestTimer)
                speedUpType = "allianceQuest";
            else if (timer is VipQuestTimer)
                speedUpType = "vipQuest";
            else if (timer is HealTroopsTimer)
                speedUpType = "healTroops";
        }

        // Removes any key left from an earlier video so only a newly finished one can trigger a
        // reward.
        if (PlayerPrefs.HasKey(videoAdSpeedupKey))
        {
            PlayerPrefs.DeleteKey(videoAdSpeedupKey);
        }

        StartWatchUnityVideoAd();
    }
    public void ShowDailyRewardVideoAd()
    {
        videoAdType = VideoAdType.DailyReward;
        if (PlayerPrefs.HasKey(videoDailyKey))
        {
            PlayerPrefs.DeleteKey(videoDailyKey);
        }
        
        StartWatchUnityVideoAd();
    }

    public void CheckForVideoAdsCallback()
    {
        // Both keys are checked on their own, so if both are set, both rewards run in the same
        // call.
        if (PlayerPrefs.HasKey(videoDailyKey))
        {
            GameManager.Instance.uiScripts.uiDailyRewardsModal.CollectVideoAdReward();
        }
        if (PlayerPrefs.HasKey(videoAdSpeedupKey))
        {
            GameManager.Instance.VideoAdSuccessView();
        }
    }
    
    private TimeSpan TimeSinceLastView()
    {
        // Uses UTC now plus the game's time offset, so the result follows the game's clock, not
        // the device's.
        return (DateTime.UtcNow + Game.Instance.TimeOffset) - Game.Instance.LastViewedVideoAd;
    }
    
    public TimeSpan TimeLeftToNextVideo()
    {
        // Example: with a 30 minute interval and the last view 10 minutes ago, CanShowVideoAd is
        // false and 20 minutes are left; once it is true the result is zero.
        return CanShowVideoAd() ? TimeSpan.FromHours(0) : Game.Instance.VideoAdsInterval - TimeSinceLastView();
    }
    
    public void LogMetrics()
    {
        //Analytics, Facebook, and MAT code. 
        Dictionary<string, object> iapParameters = new Dictionary<string, object>();
        // Records each watched video as a fixed purchase of 0.01 in the store's currency code,
        // sent to Facebook and through MobileAppTrackerHandler.
        string productID = "VideoAd";
        string productName = "unityRewardedVideoAds";

        iapParameters.Add("Package Name", productName);
        iapParameters.Add("Package ID", productID);

        //default time of $0.01 per video ad
        if (!Facebook.Unity.FB.IsInitialized)
        {
            // If Facebook is not initialized yet, the purchase is logged in the init callback; the
            // tracker call below runs right away either way.
            Facebook.Unity.FB.Init(delegate { Facebook.Unity.FB.LogPurchase(0.01f, IAPStoreManager.Instance.currencyCode,
                iapParameters);
            }, null);
        }
        else
        {
            Facebook.Unity.FB.LogPurchase(0.01f, IAPStoreManager.Instance.currencyCode, iapParameters);
        }
        MobileAppTrackerHandler.TrackPurchaseCompleted("0.01", productID, productName, 
            IAPStoreManager.Instance.currencyCode);
    }

    public bool CanShowVideoAd()
    {
        return (TimeSinceLastView() >= Game.Instance.VideoAdsInterval);
    }
}
