/*
 * Fills a watch-video offer row: a free offer uses fixed localized texts, and a paid offer shows
 * how much time the video takes off the given timer.
 */
using System.Linq;
using I2.Loc;
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

public class UIVideoAdItem : MonoBehaviour
{
    public UIButton normalButton;
    public UIButton freeButton;
    public UILabel title;
    public UILabel description;

    public void Set(QueueTimer queueTimer, bool freeAd)
    {
        UIButton currentButton = freeAd ? freeButton : normalButton;
        UILabel buttonLabel = currentButton.GetComponentInChildren<UILabel>();
        NGUITools.SetActive(normalButton.gameObject, !freeAd);
        NGUITools.SetActive(freeButton.gameObject, freeAd);
        if (freeAd)
        {
            title.text = ScriptLocalization.WatchAdFreeTitle;
            description.text = ScriptLocalization.WatchAdFreeDescription;
            buttonLabel.text = ScriptLocalization.Free + " " + ScriptLocalization.WatchAdButton;
        }
        else
        {
            int reduceAmount;
            // Example: a 0.25 share of 1000 seconds left gives 250, which stays as is between a
            // minimum of 60 and a maximum of 600. With 100 left, 25 is raised to 60. With 30 left,
            // 60 is then cut to 30, so the figure never exceeds the time remaining.
            float timeAdReduce = Game.Instance.VideoAdsSpeedupPercent * queueTimer.TimeLeft;

			timeAdReduce = Mathf.Max(Mathf.Min(timeAdReduce, Game.Instance.VideoAdsMaxTimer), Game.Instance.VideoAdsMinTimer);
            reduceAmount = (int) Mathf.Min(queueTimer.TimeLeft, timeAdReduce);
            
            title.text = ScriptLocalization.WatchAdTitle;
            // The {TIME} placeholder is swapped for the formatted time in bold markup.
            description.text = ScriptLocalization.WatchAdDescription.Replace("{TIME}", " [b]"+Utils.FormatTime(reduceAmount)+"[/b]");

            buttonLabel.text = ScriptLocalization.WatchAdButton;
        }
    }
}
