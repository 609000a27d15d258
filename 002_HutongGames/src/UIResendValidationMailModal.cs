/*
 * Hides the assigned panel through UIWindow when ResendMail is triggered.
 */
using UnityEngine;

public class UIResendValidationMailModal : MonoBehaviour 
{
	public UIPanel panel;
	public void ResendMail()
	{
        UIWindow.Hide(panel);
    }
}
