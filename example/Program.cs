using System;
using GameServer;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene object that carries GameManager, runs the engine loop until the game has
/// started, and prints the signed-in player. The game server is the stand-in in stubs/GameServer.
/// </summary>
public static class Program
{
	public static int Main()
	{
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":1,\"name\":\"Player One\",\"displayKingdomId\":5,\"x\":120,\"y\":80}}");
		new GameObject("GameManager").AddComponent<GameManager>();
		for (int frame = 0; frame < 100 && Game.Instance.User == null; frame++)
			EngineLoop.Frame(0.1f);

		User user = Game.Instance.User;
		if (user == null)
		{
			Console.WriteLine("The game did not start.");
			return 1;
		}
		Console.WriteLine("Signed in: " + user.Name + " (id " + user.Id + ") in kingdom " + user.DisplayKingdomId + " at " + user.X + ":" + user.Y);
		return 0;
	}
}
