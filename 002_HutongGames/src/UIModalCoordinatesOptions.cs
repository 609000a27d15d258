/*
 * Backs the coordinates options modal: SetInfo stores the picked kingdom coordinates,
 * CopyCoordinates copies their grid position and closes the modal, and GoToMap moves the map to
 * them.
 */
using UnityEngine;

// coords Menu
public class UIModalCoordinatesOptions : MonoBehaviour
{
	public UILabel coordonatesTitle;

	private Vector2 coordinates2D = Vector2.zero;
	private Vector3 coordinates3D = Vector3.zero;

	public void SetInfo(Vector3 coordinates)
	{
		// Components are truncated to int; z is shown as S in the title and passed as the third
		// argument.
		coordinates2D = Game.Instance.Kingdoms.GetGridPosition((int) coordinates.x, (int) coordinates.y,
			(int) coordinates.z);
		coordinates3D = coordinates;
		coordonatesTitle.text = "Coordinates: [S:" + coordinates.z + " X:" + coordinates.x + " Y:" + coordinates.y + "]";
	}

	public void CopyCoordinates()
	{
		GameManager.Instance.CopyCoordinates(coordinates2D);
		UIModal.Instance.Hide(gameObject);
	}

	public void GoToMap()
	{
		GameManager.Instance.GoToMapCoordinates((int) coordinates3D.x, (int) coordinates3D.y, (int) coordinates3D.z);
	}
}
