using System;
using System.Collections;
using System.Collections.Generic;
using SimpleJson;
using Pomelo.DotNetClient;

/// <summary>
/// Sends every request to the game server through the network client and fills the caller's Response.
/// </summary>
public class RequestManager : Singleton<RequestManager>
{
	private PomeloClient client;

	private PomeloClient Client
	{
		get
		{
			if (client == null)
			{
				client = new PomeloClient();
				client.connect(() => HeartBeatHelperGO.protocol = client.protocol);
			}
			return client;
		}
	}

	/// <summary>
	/// Sends the message on the route and waits for the reply, which it puts into the response.
	/// </summary>
	public IEnumerator Send(string route, Dictionary<string, object> message, Response response)
	{
		bool answered = false;
		Client.request(route, System.Text.Json.JsonSerializer.Serialize(message), (int code, string body) =>
		{
			response.Code = code;
			response.Message = JSON.Parse(body);
			answered = true;
		});
		while (!answered)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Sends the request and hands the reply to the callback.
	/// </summary>
	public void Send(string route, Dictionary<string, object> message, Action<Response> callback)
	{
		Response response = new Response();
		StartCoroutine(SendAndAnswer(route, message, response, callback));
	}

	private IEnumerator SendAndAnswer(string route, Dictionary<string, object> message, Response response, Action<Response> callback)
	{
		yield return StartCoroutine(Send(route, message, response));
		callback.Fire(response);
	}

	/// <summary>
	/// Hands the body of each push the server sends on the route to the handler.
	/// </summary>
	public void OnPush(string route, Action<JSONNode> handler)
	{
		Client.on(route, (string body) => handler(JSON.Parse(body)));
	}

	public void CheckConnectionToMasterServer(Action onFail, Action onSuccess)
	{
		Send("master.check", new Dictionary<string, object>(), (Response response) =>
		{
			if (response.Code == 200)
				onSuccess.Fire();
			else
				onFail.Fire();
		});
	}

	/// <summary>
	/// Asks the server to validate an App Store receipt; the reply fills the response.
	/// </summary>
	public IEnumerator ValidateIOSTransaction(string receipt, string formattedPrice, Response response)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "receipt", receipt }, { "price", formattedPrice } };
		return Send("purchase.validateIOS", message, response);
	}

	/// <summary>
	/// Asks the server to validate a Google Play purchase by its data and signature; the reply fills the response.
	/// </summary>
	public IEnumerator ValidateAndroidTransaction(string purchaseData, string signature, string formattedPrice, Response response)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "purchaseData", purchaseData }, { "signature", signature }, { "price", formattedPrice } };
		return Send("purchase.validateAndroid", message, response);
	}

	/// <summary>
	/// Asks the server to validate a Facebook payment; the reply fills the response.
	/// </summary>
	public IEnumerator ValidateFacebookTransaction(string paymentId, Response response)
	{
		return Send("purchase.validateFacebook", new Dictionary<string, object> { { "paymentId", paymentId } }, response);
	}

	/// <summary>
	/// Asks the server for the alliance's members in the running alliance event; the reply ("members") fills the
	/// response.
	/// </summary>
	public IEnumerator GetAllianceEventMembers(Response response)
	{
		return Send("event.allianceMembers", new Dictionary<string, object>(), response);
	}

	/// <summary>
	/// Asks the server for the alliance's members in the running kingdom-versus-kingdom event; the reply
	/// ("members") fills the response.
	/// </summary>
	public IEnumerator GetAllianceKVKEventMembers(Response response)
	{
		return Send("event.kvkAllianceMembers", new Dictionary<string, object>(), response);
	}
}
