using UnityEngine;

/// <summary>
/// A button that runs its onClick and then opens its modal view.
/// </summary>
public class UIModalButton : UIButton
{
	public GameObject view;

	protected override void OnClick()
	{
		if (!isEnabled)
			return;
		base.OnClick();
		UIModal.Instance.Show(view);
	}
}
