using System.Collections.Generic;
using GameServer;
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
	private const string Player = "{\"user\":{\"id\":7,\"name\":\"Ana\",\"displayKingdomId\":12,\"x\":30,\"y\":40,\"allianceId\":3}}";

	[Fact]
	public void GameStartsWithThePlayerFromTheSignInReply()
	{
		Server.SetReply("connector.login", 200, Player);
		Add<GameManager>();
		EngineLoop.Run(1f);

		User user = Game.Instance.User;
		Assert.Equal("Ana", user.Name);
		Assert.Equal(7, user.Id);
		Assert.Equal(12, user.DisplayKingdomId);
		Assert.True(user.IsInAlliance);
		Assert.Contains("\"method\":\"device\"", Server.LastRequest("connector.login").Message);
	}

	[Fact]
	public void RefusedSignInLeavesNoPlayer()
	{
		Server.SetReply("connector.login", 401, "{}");
		Add<GameManager>();
		EngineLoop.Run(1f);

		Assert.Null(Game.Instance.User);
	}

	[Fact]
	public void EmailSignInAndNewAccountGoThroughInitGame()
	{
		Server.SetReply("connector.login", 200, Player);
		GameManager manager = Add<GameManager>();
		EngineLoop.Run(1f);
		Game previous = Game.Instance;

		LoginParams email = new LoginParams();
		email.SetForEmailSignIn("ana@example.org", "secret");
		manager.InitGame(email, true);
		EngineLoop.Run(0.5f);
		Assert.Contains("\"email\":\"ana@example.org\"", Server.LastRequest("connector.login").Message);
		Assert.NotSame(previous, Game.Instance);
		Assert.Equal("Ana", Game.Instance.User.Name);

		LoginParams fresh = new LoginParams();
		fresh.SetForNewAccount();
		manager.InitGame(fresh, true);
		EngineLoop.Run(0.5f);
		Assert.Contains("\"method\":\"new\"", Server.LastRequest("connector.login").Message);
	}

	[Fact]
	public void AccountRequestsHandTheReplyCodeToTheirCallbacks()
	{
		Server.SetReply("connector.login", 200, Player);
		GameManager manager = Add<GameManager>();
		Server.SetReply("account.create", 409, "{}");
		List<int> codes = new List<int>();

		manager.CreateNewAccount("ana@example.org", "secret", r => codes.Add(r.Code));
		manager.LogOutAccount(r => codes.Add(r.Code));
		EngineLoop.Run(0.5f);

		Assert.Equal(new[] { 409, 200 }, codes);
		Assert.Contains("\"password\":\"secret\"", Server.LastRequest("account.create").Message);
	}
}
