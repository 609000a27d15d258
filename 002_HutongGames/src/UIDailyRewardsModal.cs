using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily rewards modal; a watched video collects its extra reward.
/// </summary>
public class UIDailyRewardsModal : MonoBehaviour
{
	public UIButton videoAdButton;

	/// <summary>
	/// The video button is on once the interval since the last video has passed.
	/// </summary>
	void OnEnable()
	{
		videoAdButton.isEnabled = VideoAdManager.Instance.CanShowVideoAd();
	}

	/// <summary>
	/// Collects the video reward from the server; once collected, the video's mark is cleared, the next video
	/// waits the interval and the video button is off.
	/// </summary>
	public void CollectVideoAdReward()
	{
		RequestManager.Instance.Send("dailyReward.collectVideoAd", new Dictionary<string, object>(), (Response response) =>
		{
			GameManager.Instance.UnBlockUI();
			if (response.Code != 200)
				return;
			PlayerPrefs.DeleteKey(VideoAdManager.videoDailyKey);
			Game.Instance.LastViewedVideoAd = DateTime.UtcNow + Game.Instance.TimeOffset;
			videoAdButton.isEnabled = false;
			VideoAdManager.Instance.LogMetrics();
		});
	}
}
