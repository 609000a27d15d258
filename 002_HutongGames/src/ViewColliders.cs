using UnityEngine;

public class ViewColliders : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Draws the "Light Gizmo.tiff" icon at this object's position in the Scene view.
	/// </summary>
	void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawIcon(transform.position, "Light Gizmo.tiff");
	}
}
