using UnityEngine;

public class TestCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void TestClick()
	{
		Debug.Log("Hit the collider: " + gameObject.name, gameObject);
	}
	
	/// <summary>
	/// NGUI sends OnClick when this collider is clicked; the log uses the object as its context.
	/// </summary>
	void OnClick()
	{
		Debug.Log("Hit the collider: " + gameObject.name, gameObject);
	}
}
