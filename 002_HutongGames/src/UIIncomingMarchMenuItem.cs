using UnityEngine;

/// <summary>
/// A row of the watchtower: who is marching on the city.
/// </summary>
public class UIIncomingMarchMenuItem : MonoBehaviour
{
	public UILabel nameLabel;

	public void Set(IncomingMarch march)
	{
		nameLabel.text = march.UserName;
	}
}
