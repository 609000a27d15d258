/*
 * Bobs a widget up and down without end, between its laid-out Y and toY. On enable, a coroutine
 * waits across frames while refreshing the widget's anchors, then reads the settled position and
 * plays a looping HOTween sequence. Disabling the component kills the sequence.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;

public class TweenOnY : MonoBehaviour 
{
	/// <summary>
	/// my cached transform
	/// </summary>
	private Transform t;

	/// <summary>
	/// The target Y
	/// </summary>
	public int toY;

	/// <summary>
	/// Tween Time
	/// </summary>
	public float time;
	
	private Sequence seq;

	void OnEnable()
	{
		StartCoroutine (anim ());
	}
	
	IEnumerator anim()
	{
		yield return new WaitForEndOfFrame ();
		UIWidget widg = GetComponent<UIWidget>();
		for(int i = 0; i < 15; i++)
			widg.ResetAndUpdateAnchors();

		yield return new WaitForEndOfFrame ();
		widg = GetComponent<UIWidget>();
		for(int i = 0; i < 15; i++)
			widg.ResetAndUpdateAnchors();

		yield return new WaitForEndOfFrame ();

		t = transform;
		
		float fromY = t.localPosition.y;
		// Both moves are relative. With fromY 5 and toY 20, add is 15, so the widget climbs to 20
		// and returns to 5.
		float add = toY - fromY;
		
		seq = new Sequence ();
		seq.Append (HOTween.To(t, time, new TweenParms().Prop("localPosition", new Vector3(0, add, 0), true)));
		seq.Append (HOTween.To(t, time, new TweenParms().Prop("localPosition", new Vector3(0, -add, 0), true)));
		
		// A loop count of -1 repeats without end. Every instance uses this same id.
		seq.loops = -1;
		seq.id = "anmTweenOnY";
		seq.Play ();
	}
	
	void OnDisable()
	{
		if(seq != null)
			seq.Kill ();
	}

}
