/*
 * Shows a category heading, localized under the key "BoostsMenu" followed by the category name.
 */
using UnityEngine;
using I2.Loc;

public class UIBuffCategory : MonoBehaviour
{
	public UILabel categoryLabel;

	public void Set(string category)
	{
		categoryLabel.text = ScriptLocalization.Get("BoostsMenu" + category);
	}
}
