/*
 * Component whose Start and Update hooks run no code.
 */
using UnityEngine;
using WebSocketSharp;

public class WebSocketTest : MonoBehaviour 
{
	void Start ()
	{
	}

	void Update ()
	{
		
	}
}
