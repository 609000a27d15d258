/*
 * Checks the wonder-title row in its two uses: showing a title's holder and bonuses, and assigning
 * a title to the player on the selected map tile after a confirmation modal. The constructor signs
 * in and adds the modal and notification used by the assign flow, plus the button and icon tween
 * that the row switches on and off. Title builds a title with one named bonus and one with id -1,
 * and can give it a holder.
 */
using System.Collections.Generic;
using GameServer;
using SimpleJson;
using UnityEngine;
using Xunit;

public class WonderTitleTests : UITest
{
	private readonly GameManager manager;
	private readonly UIWonderTitleItem item;

	public WonderTitleTests()
	{
		manager = SignedIn();
		Add<UIModal>();
		Add<UINotification>();
		item = Add<UIWonderTitleItem>();
		item.gameObject.AddComponent<UIButton>();
		item.activeIcon.gameObject.AddComponent<TweenScale>();
	}

	private static WonderTitle Title(bool assigned)
	{
		WonderTitle title = new WonderTitle();
		title.BonusesList.Add(new KeyValuePair<int, float>((int)Bonuses.Type.TroopAttack, 10f));
		// Bonus id -1 is listed as "All resources".
		title.BonusesList.Add(new KeyValuePair<int, float>(-1, 5f));
		if (assigned)
			title.AssignedPlayer = new WonderTitlePlayer { UserName = "Ana", AllianceAcronym = "ABC" };
		return title;
	}

	[Fact]
	public void TitleShowsItsHolderAndBonuses()
	{
		item.SetShowValues(WonderTitleKind.General, Title(true));

		Assert.Equal("The General", item.titleName.text);
		Assert.Equal("10% Troop attack, 5% All resources", item.titleDescription.text);
		Assert.Equal("theGeneral", item.activeIcon.spriteName);
		Assert.True(item.activeIcon.gameObject.activeSelf);
		Assert.False(item.inactiveIcon.gameObject.activeSelf);
		Assert.Equal("Assigned to <ABC>Ana", item.assignedPlayerLabel.text);
		// The General's holder background is green; the Traitor's is red.
		Assert.Equal(Color.green, item.activePlayerBackground.color);

		item.SetShowValues(WonderTitleKind.Traitor, Title(true));
		Assert.Equal(Color.red, item.activePlayerBackground.color);
		// With no holder, the no-player block takes the place of the holder block.
		item.SetShowValues(WonderTitleKind.Coward, Title(false));
		Assert.True(item.inactiveNoPlayer.activeSelf);
		Assert.False(item.activePlayer.activeSelf);

		item.SetAssignValues(WonderTitleKind.Scholar, Title(true));
		// A title that is already held can't be assigned: the button is off and the inactive icon
		// shows.
		Assert.False(item.GetComponent<UIButton>().enabled);
		Assert.True(item.inactiveIcon.gameObject.activeSelf);
	}

	[Fact]
	public void AssigningTheTitleAfterConfirmationTellsTheServer()
	{
		UIPanel titles = Add<UIPanel>("titles");
		UIWindow.Show(titles);
		Game.Instance.Kingdoms = new KingdomsHandler((JSONArray)JSON.Parse("[{\"id\":1,\"displayId\":10,\"x\":0,\"y\":0}," +
			"{\"id\":2,\"displayId\":12,\"x\":512,\"y\":0}]").Value);
		manager.activeKingdomTile = Add<WorldTile>();
		// The tile's x of 520 falls in the kingdom that starts at x 512, id 2, which is sent as
		// kingdomId; the owner id 9 is sent as ownerId.
		manager.activeKingdomTile.cacheResource = new CastleCacheResource { GridPosition = new Vector2(520, 10), OwnerID = 9, OwnerName = "Bob", AllianceAcronym = "XY" };
		item.SetAssignValues(WonderTitleKind.Scholar, Title(false));
		Assert.True(item.GetComponent<UIButton>().enabled);
		Assert.True(item.activeIcon.GetComponent<TweenScale>().enabled);

		item.AssignTitle();
		EngineLoop.Frame(0.1f);
		UIGeneralModalWithConfirmation modal = manager.uiModals.generalModalWithConfirmation;
		Assert.True(modal.gameObject.activeSelf);
		Assert.Equal("Assign title", modal.title.text);
		modal.okButton.gameObject.SendMessage("OnClick");
		Assert.False(modal.gameObject.activeSelf);
		JSONNode sent = JSON.Parse(Server.LastRequest("wonder.assignTitle").Message);
		Assert.Equal(2, ConvertJson.ToInt32(sent.GetValue("kingdomId")));
		Assert.Equal(9, ConvertJson.ToInt32(sent.GetValue("ownerId")));
		// Scholar is sent as title id 1.
		Assert.Equal(1, ConvertJson.ToInt32(sent.GetValue("titleId")));
		EngineLoop.Run(0.3f);
		// An accepted assignment closes the titles panel.
		Assert.False(titles.gameObject.activeSelf);

		UIWindow.Show(titles);
		Server.SetReply("wonder.assignTitle", 500, "{}");
		item.AssignTitle();
		EngineLoop.Frame(0.1f);
		modal.okButton.gameObject.SendMessage("OnClick");
		EngineLoop.Run(0.3f);
		// A refused assignment keeps the panel open and shows the failure notice.
		Assert.True(titles.gameObject.activeSelf);
		Assert.Equal("The title could not be assigned.", UINotification.Instance.description.text);

		item.AssignTitle();
		EngineLoop.Frame(0.1f);
		modal.cancelButton.gameObject.SendMessage("OnClick");
		Assert.False(modal.gameObject.activeSelf);
		// Cancel sends nothing, so only the two confirmed attempts reached the server.
		Assert.Equal(2, Server.Requests.FindAll(r => r.Route == "wonder.assignTitle").Count);
	}
}
