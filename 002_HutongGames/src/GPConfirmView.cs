using UnityEngine;

/// <summary>
/// The Google Play modal's confirm view: which game is kept, with its icon and name.
/// </summary>
public class GPConfirmView : MonoBehaviour
{
	public UISprite sourceIcon;

	public UILabel title;

	public UILabel sourceName;

	public UILabel info1;

	public UILabel info2;
}
