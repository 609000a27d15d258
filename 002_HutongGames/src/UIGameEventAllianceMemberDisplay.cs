/*
 * Fills one alliance member row from a JSON node's id, name and formatted points. It keeps the id
 * and name so that the mail button, wired once in Start, composes a message to the member last
 * passed to Set.
 */
using SimpleJson;
using UnityEngine;

public class UIGameEventAllianceMemberDisplay : MonoBehaviour
{
	public UILabel memberName;

	public UILabel points;

	public UIButton mailButton;

	public UISprite border;

	private string userName;

	private int userId;

	private void Start()
	{
		EventDelegate.Add(mailButton.onClick, ComposeMessage);
	}

	public void Set(JSONNode json)
	{
		userId = ConvertJson.ToInt32(json.GetValue("id"));
		memberName.text = (userName = ConvertJson.ToString(json.GetValue("name")));
		points.text = Utils.FormatNumber(ConvertJson.ToInt64(json.GetValue("points")));
	}

	public void ComposeMessage()
	{
		DestinationUser replyUser = new DestinationUser(userId, userName);
		GameManager.Instance.ComposeMessage(replyUser, true);
	}
}
