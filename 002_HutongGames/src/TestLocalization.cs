/*
 * Three seconds after Start, and every three seconds after that, logs the current language and
 * toggles it: English becomes Romanian, and any other language becomes English.
 */
using UnityEngine;
using I2.Loc;

public class TestLocalization : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		Invoke("test", 3f);
	}


	void test()
	{
		Debug.Log("Language: " + LocalizationManager.CurrentLanguage);

		switch(LocalizationManager.CurrentLanguage)
		{
		case "English":
			LocalizationManager.CurrentLanguage = "Romanian";
			break;
		default:
			LocalizationManager.CurrentLanguage = "English";
			break;
		}

		Invoke("test", 3f);
	}
}
