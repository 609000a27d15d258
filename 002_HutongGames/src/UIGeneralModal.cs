using UnityEngine;

/// <summary>
/// The general notice modal: a title, a subtitle and a text, filled by GameManager.ShowGeneralModal.
/// </summary>
public class UIGeneralModal : MonoBehaviour
{
	public UILabel title;

	public UILabel subtitle;

	public UILabel description;
}
