/*
 * Clicking a collider frames the orthographic camera on it, and pressing R restores the view
 * stored in Start.
 */
using UnityEngine;

public class ZoomCameraTest : MonoBehaviour 
{	
	private Vector3 defaultCenter;

	private float defaultHeight;
	
	// Use this for initialization
	void Start () 
	{
		defaultCenter = GetComponent<Camera>().transform.position;

		// The full height is stored because OrthoZoom halves its region height. For example, a
		// collider 4 units tall gives an orthographic size of 2.
		defaultHeight = GetComponent<Camera>().orthographicSize * 2; 
	}     
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Collider col = GetTarget();
			
			if(col != null)
				OrthoZoom(col.bounds.center, col.bounds.size.y);
		}
		
		if(Input.GetKeyDown(KeyCode.R))
		{
			OrthoZoom(defaultCenter, defaultHeight);
		}
	}
	
	void OrthoZoom(Vector2 center, float regionHeight)
	{
		// The camera keeps its starting z. The center's z is dropped because the parameter is a
		// Vector2.
		GetComponent<Camera>().transform.position = new Vector3(center.x, center.y, defaultCenter.z);
		GetComponent<Camera>().orthographicSize = regionHeight / 2;
	}
	
	Collider GetTarget()
	{
		RaycastHit hit = new RaycastHit();
		// A miss leaves hit empty, so null is returned and Update ignores the click.
		Physics.Raycast(GetComponent<Camera>().ScreenPointToRay(Input.mousePosition), out hit);			
		return hit.collider;
	}
	
}
