/*
 * Parses chat coordinate text into a kingdom front and map X/Y, then sends the game to that map
 * position when clicked.
 */
using UnityEngine;

public class ChatCoordinates : MonoBehaviour
{
	public bool IsValidFront = false; // Whether the front part of the coordinates maps to a known kingdom

	[SerializeField] private int coordFront;
	[SerializeField] private int coordX;
	[SerializeField] private int coordY;
	
    private void OnClick()
    {
		GameManager.Instance.GoToMapCoordinates(coordX, coordY, coordFront);
    }
	
	public void Set(string coords)
	{
		IsValidFront = false;
		
		// For example "#3:120:45" splits into 3, 120 and 45; any other part count leaves the
		// fields and collider unchanged.
		string[] coords_parts = coords.Replace("#", string.Empty).Split(':');
		if(coords_parts.Length == 3)
		{
			int val;
			if(int.TryParse(coords_parts[0], out val))
			{
				coordFront = val;
				IsValidFront = Game.Instance.Kingdoms.GetRealKingdomId(coordFront) != -1;
			}

			// Clicks can reach OnClick only while the front maps to a real kingdom.
			GetComponent<BoxCollider>().enabled = IsValidFront;
			
			if(int.TryParse(coords_parts[1], out val))
			{
				coordX = val;
			}

			if(int.TryParse(coords_parts[2], out val))
			{
				coordY = val;
			}
		}
	}
}
