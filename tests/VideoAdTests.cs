/*
 * Drives the video-ad manager through a signed-in game whose ad results, ad readiness and server
 * replies are set per test. Each outcome is checked for what it leaves behind: the PlayerPrefs
 * mark naming the pending reward, the UI blocker, the server request, the wait before the next
 * video and the logged purchase. The constructor signs in, adds the notification, store and ad
 * components, and sets a 30-minute interval. Each test then calls a Show method and runs the
 * engine loop so the ad result and the server reply are handled. The video item's text about how
 * much time it takes off a timer is checked on its own.
 */
using System;
using Facebook.Unity;
using GameServer;
using SimpleJson;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class VideoAdTests : EngineTest
{
	private readonly GameManager manager;
	private readonly VideoAdManager ads;

	public VideoAdTests()
	{
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":7,\"name\":\"Ana\"}}");
		manager = Add<GameManager>();
		Add<UINotification>();
		Add<IAPStoreManager>().currencyCode = "EUR";
		ads = Add<VideoAdManager>();
		EngineLoop.Run(0.3f);
		// Every interval assertion below is measured against these 30 minutes, set once the loop
		// has run the sign-in.
		Game.Instance.VideoAdsInterval = TimeSpan.FromMinutes(30);
	}

	/// <summary>
	/// The blocker stays up from a finished video until the server's reply is handled; a skipped or
	/// failed video never leaves it up.
	/// </summary>
	private bool Blocked
	{
		get { return manager.uiComponents.uiBlocker.activeSelf; }
	}

	private static TrainTroopsTimer Training(float timeLeft)
	{
		// A finishAt of 0 gives a parsed timer whose remaining time the caller sets directly, and
		// the video item works from that TimeLeft.
		return new TrainTroopsTimer(JSON.Parse("{\"finishAt\":0}")) { TimeLeft = timeLeft };
	}

	[Fact]
	public void AFinishedSpeedUpVideoSpeedsUpTheTimerOnceAndStartsTheInterval()
	{
		Assert.True(ads.CanShowVideoAd());
		// The pending mark names the timer's type, here "train", and is removed only once the
		// server accepts the speed-up, as the refused-reward test shows.
		ads.ShowSpeedUpVideoAd(Training(600f));
		Assert.True(Blocked);
		Assert.Equal("train", PlayerPrefs.GetString(VideoAdManager.videoAdSpeedupKey));

		EngineLoop.Run(0.3f);
		Assert.Contains("\"type\":\"train\"", Server.LastRequest("videoAd.speedUp").Message);
		Assert.False(Blocked);
		Assert.False(PlayerPrefs.HasKey(VideoAdManager.videoAdSpeedupKey));
		Assert.False(ads.CanShowVideoAd());
		// Right after a view almost the whole 30-minute interval remains, so the range allows only
		// the moments the loop took.
		Assert.InRange(ads.TimeLeftToNextVideo().TotalMinutes, 29.9, 30);
		FB.LoggedPurchase logged = Assert.Single(FB.LoggedPurchases);
		Assert.Equal("EUR", logged.Currency);
	}

	[Fact]
	public void AFinishedDailyVideoCollectsTheReward()
	{
		ads.ShowDailyRewardVideoAd();
		Assert.True(PlayerPrefs.HasKey(VideoAdManager.videoDailyKey));
		EngineLoop.Run(0.3f);
		Assert.NotNull(Server.LastRequest("dailyReward.collectVideoAd"));
		Assert.Null(Server.LastRequest("videoAd.speedUp"));
		Assert.False(PlayerPrefs.HasKey(VideoAdManager.videoDailyKey));
		Assert.False(Blocked);

		UIDailyRewardsModal modal = manager.uiScripts.uiDailyRewardsModal;
		modal.videoAdButton.isEnabled = true;
		modal.gameObject.SetActive(true);
		Assert.False(modal.videoAdButton.isEnabled);
		modal.gameObject.SetActive(false);
		// Reopening the modal re-reads the interval; moving the last view back by the full 30
		// minutes makes it elapsed and turns the button back on.
		Game.Instance.LastViewedVideoAd -= TimeSpan.FromMinutes(30);
		modal.gameObject.SetActive(true);
		Assert.True(modal.videoAdButton.isEnabled);
	}

	[Fact]
	public void ASkippedOrFailedVideoClearsTheMarkAndGrantsNothing()
	{
		// A skipped result is handled at once: the mark is gone right after Show, and no request
		// is sent later.
		Advertisement.SetResult(ShowResult.Skipped);
		ads.ShowSpeedUpVideoAd(Training(600f));
		Assert.False(PlayerPrefs.HasKey(VideoAdManager.videoAdSpeedupKey));
		Assert.False(Blocked);

		Advertisement.SetResult(ShowResult.Failed);
		ads.ShowDailyRewardVideoAd();
		Assert.False(PlayerPrefs.HasKey(VideoAdManager.videoDailyKey));
		Assert.False(Blocked);

		EngineLoop.Run(0.3f);
		Assert.Null(Server.LastRequest("videoAd.speedUp"));
		Assert.Null(Server.LastRequest("dailyReward.collectVideoAd"));
		// Nothing was watched to the end, so the interval has not started.
		Assert.True(ads.CanShowVideoAd());
	}

	[Fact]
	public void ARefusedRewardKeepsTheMarkForTheNextCheck()
	{
		// A 500 reply leaves the pending mark in place and does not start the interval.
		Server.SetReply("videoAd.speedUp", 500, "{}");
		ads.ShowSpeedUpVideoAd(new HealTroopsTimer(JSON.Parse("{\"finishAt\":0}")));
		EngineLoop.Run(0.3f);
		Assert.False(Blocked);
		Assert.Equal("healTroops", PlayerPrefs.GetString(VideoAdManager.videoAdSpeedupKey));
		Assert.True(ads.CanShowVideoAd());

		Server.SetReply("videoAd.speedUp", 200, "{}");
		// The check finds the leftover mark and sends the speed-up again; this second, accepted
		// request clears the mark.
		ads.CheckForVideoAdsCallback();
		EngineLoop.Run(0.3f);
		Assert.Equal(2, Server.Requests.FindAll(r => r.Route == "videoAd.speedUp").Count);
		Assert.False(PlayerPrefs.HasKey(VideoAdManager.videoAdSpeedupKey));
	}

	[Fact]
	public void TheIntervalRunsOnTheGameClock()
	{
		// Game time runs two hours ahead of UtcNow, so this last view is ten minutes before game
		// time and 30 - 10 = 20 minutes remain.
		Game.Instance.TimeOffset = TimeSpan.FromHours(2);
		Game.Instance.LastViewedVideoAd = DateTime.UtcNow + TimeSpan.FromHours(2) - TimeSpan.FromMinutes(10);
		Assert.False(ads.CanShowVideoAd());
		Assert.InRange(ads.TimeLeftToNextVideo().TotalMinutes, 19.9, 20);

		// Against game time this view is 2 h 10 min old, well past the 30-minute interval, so no
		// time remains.
		Game.Instance.LastViewedVideoAd = DateTime.UtcNow - TimeSpan.FromMinutes(10);
		Assert.True(ads.CanShowVideoAd());
		Assert.Equal(TimeSpan.Zero, ads.TimeLeftToNextVideo());
	}

	[Fact]
	public void NoVideoReadyShowsTheNotice()
	{
		Advertisement.SetReady(false);
		ads.ShowDailyRewardVideoAd();
		// With no video ready the notice appears and no placement is shown.
		Assert.Equal("Video not available for the moment.", UINotification.Instance.title.text);
		Assert.Equal("Please try again later.", UINotification.Instance.description.text);
		Assert.Empty(Advertisement.ShownPlacements);
	}

	[Fact]
	public void TheVideoItemShowsTheTimeItTakesOff()
	{
		// Worked values with a 20% speed-up bounded by 60 and 600 s: 3600 s gives 720 s, capped to
		// 600 = 00:10:00; 1000 s gives 200 s = 00:03:20; 100 s gives 20 s, raised to 60 =
		// 00:01:00; 30 s gives 6 s and is shown as the 30 s left.
		Game.Instance.VideoAdsSpeedupPercent = 0.2f;
		Game.Instance.VideoAdsMinTimer = 60f;
		Game.Instance.VideoAdsMaxTimer = 600f;
		UIVideoAdItem item = Add<UIVideoAdItem>();
		UILabel normal = ButtonLabel(item.normalButton);

		item.Set(Training(3600f), false);
		Assert.Equal("Speed up", item.title.text);
		Assert.Equal("Watch an ad to speed up by [b]00:10:00[/b]", item.description.text);
		Assert.Equal("Watch ad", normal.text);
		Assert.False(item.freeButton.gameObject.activeSelf);
		item.Set(Training(1000f), false);
		Assert.Contains("00:03:20", item.description.text);
		item.Set(Training(100f), false);
		Assert.Contains("00:01:00", item.description.text);
		item.Set(Training(30f), false);
		Assert.Contains("00:00:30", item.description.text);

		UIVideoAdItem freeItem = Add<UIVideoAdItem>();
		UILabel free = ButtonLabel(freeItem.freeButton);
		// The free variant needs no timer; it shows the free button and hides the normal one.
		freeItem.Set(null, true);
		Assert.Equal("Free reward", freeItem.title.text);
		Assert.Equal("Free Watch ad", free.text);
		Assert.False(freeItem.normalButton.gameObject.activeSelf);
	}

	/// <summary>
	/// The item writes each button's text into a label under that button, so one is added here to
	/// read the text back.
	/// </summary>
	private static UILabel ButtonLabel(UIButton button)
	{
		UILabel label = new GameObject("label").AddComponent<UILabel>();
		label.transform.SetParent(button.transform, false);
		return label;
	}
}
