using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows and hides the game's modal objects, after an optional delay.
/// </summary>
public class UIModal : Singleton<UIModal>
{
	private readonly List<GameObject> openModals = new List<GameObject>();

	public void Show(GameObject modal)
	{
		Show(modal, 0f, false);
	}

	public void Show(GameObject modal, float delay)
	{
		Show(modal, delay, false);
	}

	/// <summary>
	/// Shows the modal after the delay; on top of the open modals, or alone when not. A modal already open stays
	/// shown.
	/// </summary>
	public void Show(GameObject modal, float delay, bool onTop)
	{
		if (delay > 0f)
			StartCoroutine(After(delay, () => Show(modal, 0f, onTop)));
		else
		{
			if (!onTop)
				HideAllBut(modal);
			openModals.Remove(modal);
			openModals.Add(modal);
			NGUITools.SetActive(modal, true);
		}
	}

	public void Hide(GameObject modal)
	{
		Hide(modal, 0f);
	}

	public void Hide(GameObject modal, float delay)
	{
		if (delay > 0f)
			StartCoroutine(After(delay, () => Hide(modal, 0f)));
		else
		{
			openModals.Remove(modal);
			NGUITools.SetActive(modal, false);
		}
	}

	public void HideAll()
	{
		HideAllBut(null);
	}

	private void HideAllBut(GameObject kept)
	{
		foreach (GameObject modal in openModals.ToArray())
		{
			if (modal != kept)
				Hide(modal, 0f);
		}
	}

	private IEnumerator After(float delay, System.Action action)
	{
		yield return new WaitForSeconds(delay);
		action();
	}
}
