/*
 * Tests the push-token service and the heartbeat helper. Token callbacks may arrive outside the
 * frame, so each answer is recorded in a TokenAnswer whose event the test waits on with a
 * five-second limit. Requests made after the first answer are checked as already answered.
 */
using System.Collections.Generic;
using System.Threading;
using Firebase;
using GameServer;
using UnityEngine;
using Xunit;

public class ServicesTests : EngineTest
{
	private sealed class TokenAnswer
	{
		public readonly ManualResetEventSlim Given = new ManualResetEventSlim();
		public bool Available;
		public string Token;

		public void Take(bool available, string token)
		{
			Available = available;
			Token = token;
			Given.Set();
		}
	}

	[Fact]
	public void PushTokenIsDeliveredWhenItArrivesAndAtOnceWhenRequestedAfter()
	{
		FirebaseManager firebase = Add<FirebaseManager>();
		TokenAnswer waiting = new TokenAnswer();
		firebase.RequestToken(waiting.Take);
		EngineLoop.Frame(0.1f);
		Assert.True(waiting.Given.Wait(5000));
		Assert.True(waiting.Available);
		Assert.False(string.IsNullOrEmpty(waiting.Token));

		TokenAnswer later = new TokenAnswer();
		firebase.RequestToken(later.Take);
		// There is no wait here: once a token is known, RequestToken calls back before returning,
		// with the same token.
		Assert.True(later.Given.IsSet);
		Assert.Equal(waiting.Token, later.Token);
	}

	[Fact]
	public void UnavailableDependenciesGiveFalseAndAnEmptyToken()
	{
		FirebaseApp.SetDependencyStatus(DependencyStatus.UnavailableOther);
		FirebaseManager firebase = Add<FirebaseManager>();
		TokenAnswer answer = new TokenAnswer();
		firebase.RequestToken(answer.Take);
		EngineLoop.Frame(0.1f);
		Assert.True(answer.Given.Wait(5000));
		Assert.False(answer.Available);
		// Failed dependencies still answer, with false and an empty token rather than null.
		Assert.Equal(string.Empty, answer.Token);

		TokenAnswer later = new TokenAnswer();
		firebase.RequestToken(later.Take);
		Assert.True(later.Given.IsSet);
		Assert.False(later.Available);
	}

	[Fact]
	public void AServerHeartbeatIsAnsweredOnlyOnceTheClientIsConnected()
	{
		HeartBeatHelperGO helper = Add<HeartBeatHelperGO>();
		RequestManager requests = Add<RequestManager>();
		helper.gameObject.SendMessage("ReceiveHeartbeat");
		// Before any request has connected the client, a heartbeat gets no answer.
		Assert.Empty(Server.Packets);

		requests.Send("master.check", new Dictionary<string, object>(), (Response r) => { });
		EngineLoop.Frame(0.1f);
		Server.SendHeartbeat();
		// The reply is not sent in the frame the heartbeat arrives but on the next one.
		Assert.Empty(Server.Packets);
		EngineLoop.Frame(0.1f);
		Assert.Equal(new[] { "PKG_HEARTBEAT" }, Server.Packets);
	}
}
