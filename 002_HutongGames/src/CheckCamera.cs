using UnityEngine;

/// <summary>
/// Holds inspector references to the scroll view, its content and panel, and a zoom camera.
/// </summary>
public class CheckCamera : MonoBehaviour
{
	[SerializeField]
	private UIScrollView scrollView;

	[SerializeField]
	private Transform scrollContent;

	[SerializeField]
	private GameObject zoomCamera;

	[SerializeField]
	private UIPanel scrollPanel;

	void Awake ()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	}

	private void OnDragFinished()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
