/*
 * Button hook: testSlider sets the assigned slider's value to 1.
 */
using UnityEngine;

public class testBug : MonoBehaviour {

	public UISlider slider;

	public void testSlider()
	{
		slider.value = 1f;
	}

}
