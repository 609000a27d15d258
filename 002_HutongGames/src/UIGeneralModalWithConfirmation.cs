using UnityEngine;

/// <summary>
/// A modal asking the player to confirm: title, text, and ok and cancel buttons running the caller's actions.
/// </summary>
public class UIGeneralModalWithConfirmation : MonoBehaviour
{
	public UILabel title;

	public UILabel description;

	public UIButton okButton;

	public UIButton cancelButton;

	public GameObject speedUpIcon;

	public void SetValues(EventDelegate.Callback okAction, EventDelegate.Callback cancelAction, string title, string description)
	{
		SetValues(okAction, cancelAction, title, description, true);
	}

	/// <summary>
	/// Fills the modal; when closeOnConfirm is set the ok button also closes it after the action.
	/// </summary>
	public void SetValues(EventDelegate.Callback okAction, EventDelegate.Callback cancelAction, string title, string description, bool closeOnConfirm)
	{
		this.title.text = title;
		this.description.text = description;
		NGUITools.SetActive(speedUpIcon, false);
		EventDelegate.Set(okButton.onClick, okAction);
		if (closeOnConfirm)
			EventDelegate.Add(okButton.onClick, CloseModal);
		EventDelegate.Set(cancelButton.onClick, cancelAction);
	}

	/// <summary>
	/// Marks the ok button as a speed-up.
	/// </summary>
	public void CustomizeForSpeedUp()
	{
		NGUITools.SetActive(speedUpIcon, true);
	}

	public void CloseModal()
	{
		UIModal.Instance.Hide(gameObject);
	}
}
