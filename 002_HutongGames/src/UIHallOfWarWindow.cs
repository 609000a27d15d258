/*
 * Shows a count badge on each rally tab while the user is in an alliance, and hides a badge when
 * its rally list is empty. Awake caches each badge's parent holder. OnEnable refreshes the badges
 * and subscribes to GameManager.UpdateRally. OnDisable unsubscribes, so a disabled window stops
 * refreshing.
 */
using UnityEngine;

public class UIHallOfWarWindow : MonoBehaviour
{
	[Header("Tabs")]
	public UIToggle warRallyTab;
	public UIToggle defenseRallyTab;

	[Header("Tab Notification Icon")]
	public UILabel warRallyTabNotification;
	public UILabel defenseRallyTabNotification;
	//notification holder that contain the icon with the count text
	GameObject warRallyTabNotificationHolder;
	/// <summary>
	/// Set in Awake from each label's parent; these are shown or hidden as a whole, icon and count
	/// together.
	/// </summary>
	GameObject defenseRallyTabNotificationHolder;

	void OnEnable()
	{
		CheckTabNotifiers();
		GameManager.UpdateRally += CheckTabNotifiers;
	}

	void OnDisable()
	{	
		GameManager.UpdateRally -= CheckTabNotifiers;
	}

	void CheckTabNotifiers()
	{
		if(Game.Instance.User.IsInAlliance)
		{
			if(Game.Instance.Rallies.Count > 0)
			{
				NGUITools.SetActive(warRallyTabNotificationHolder, true);
				warRallyTabNotification.text = Game.Instance.Rallies.Count.ToString();
			}
			else
				NGUITools.SetActive(warRallyTabNotificationHolder, false);
			
			if(Game.Instance.DefensiveRallies.Count > 0)
			{
				NGUITools.SetActive(defenseRallyTabNotificationHolder, true);
				defenseRallyTabNotification.text = Game.Instance.DefensiveRallies.Count.ToString();
			}
			else
				NGUITools.SetActive(defenseRallyTabNotificationHolder, false);
		}
		else
		{
			NGUITools.SetActive(warRallyTabNotificationHolder, false);
			NGUITools.SetActive(defenseRallyTabNotificationHolder, false);
		}
	}

	void Awake()
	{
		//object will be disabled on some edge cases and not get given references on Awake/Start so improved with manual get
		warRallyTabNotificationHolder = warRallyTabNotification.transform.parent.gameObject;
		// Awake runs before OnEnable, so both holders are set before the first CheckTabNotifiers
		// call.
		defenseRallyTabNotificationHolder = defenseRallyTabNotification.transform.parent.gameObject;
	}
}
