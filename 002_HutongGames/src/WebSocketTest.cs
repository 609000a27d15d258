using UnityEngine;
using WebSocketSharp;

/// <summary>
/// Empty component; Start and Update do nothing.
/// </summary>
public class WebSocketTest : MonoBehaviour 
{
	public WebSocketTest() {}

	void Start ()
	{
	}

	void Update ()
	{
		
	}
}
