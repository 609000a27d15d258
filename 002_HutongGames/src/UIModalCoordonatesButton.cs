/*
 * Button that opens the coordinates modal and, on click, fills it with the coordinates given to
 * SetCoordinates.
 */
using UnityEngine;

public class UIModalCoordonatesButton : UIModalButton
{
	private void Start()
	{
		view = GameManager.Instance.uiModals.coordinatesOptionModal.gameObject;
	}

	/// <summary>
	/// Each call adds another click handler that captures its own coordinates.
	/// </summary>
	public void SetCoordinates(Vector3 coordinates)
	{
		EventDelegate onClickEvent = new EventDelegate(delegate()
		{
			GameManager.Instance.uiModals.coordinatesOptionModal.SetInfo(coordinates);
		});
		onClick.Add(onClickEvent);
	}
}
