/*
 * Shows one scoring category's title and wires its button to open the world-domination details
 * panel for that category's requirements.
 */
using UnityEngine;
using SimpleJson;

public class UIGameEventPointCategoryListing : MonoBehaviour 
{
	public UILabel pointEventTitle;
	public UIButton moreButton;
	public string key;

	public void Set(string pointEvent, WorldDominationEvent eventActive)
	{
		string name = Utils.UppercaseFirst(pointEvent);
		// If localisation returns null or empty, the title falls back to the capitalised name
		// itself.
		if (!string.IsNullOrEmpty(I2.Loc.ScriptLocalization.Get(name)))
		{
			pointEventTitle.text = I2.Loc.ScriptLocalization.Get(name);
		}
		else
		{
			pointEventTitle.text = name;
		}

		
		// NGUI fills parameters by position: slot 0 feeds ShowMore's event argument and slot 1 its
		// key, so their order must match the method signature.
		EventDelegate ed = new EventDelegate(this, "ShowMore");
		ed.parameters[0].value = eventActive;
		ed.parameters[1].value = pointEvent;
		EventDelegate.Add(moreButton.onClick, ed);
	}

	public void ShowMore(WorldDominationEvent eventActive, string key)
	{
		GameManager.Instance.uiScripts.uiShowMoreWorldDomination.DisplayRequirements(key, eventActive);
		UIWindow.Show(GameManager.Instance.uiScripts.uiShowMoreWorldDomination.GetComponent<UIPanel>());
	}
}
