/*
 * Logs into Facebook on Start and can request price data for a pack. LoginFacebook initializes the
 * SDK first when needed and passes CallLogin as the init callback, so login never runs before Init
 * completes. CallLogin asks for read permissions only when no user is logged in. BuyPack posts a
 * Graph scrape request for a pack page, and APICallback reads the currency and amount from the
 * first entry of the returned price array.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;
using SimpleJson;

public class FBPayments : MonoBehaviour  {
	
	void Start()
	{
		LoginFacebook();		
	}

	public void LoginFacebook()
	{
		if (!FB.IsInitialized)
		{
			// Initialize the Facebook SDK
			FB.Init(delegate{CallLogin();});
		}	
		else
		{
			CallLogin();
		}
	}

	private void CallLogin()
	{
		if (!FB.IsLoggedIn) 
		{
			// Login call	
			var perms = new List<string>(){"public_profile", "email", "user_friends"};
			FB.LogInWithReadPermissions(perms, LoginFacebookCallback);
		}	
	}
	
	//Login Callback method
	void LoginFacebookCallback(ILoginResult result)
	{
		string response;
		
		if (result.Error != null)
		{
			response = "Error Response:\n" + result.Error;
		}
		else if (!FB.IsLoggedIn)
		{
			response = "Login cancelled by Player";
		}
		else
		{
			response = "Login was successful!";
		}
	}


	public void BuyPack()
	{					
		string url = WWW.EscapeURL("http://fb.game.example/payments/packs/promopack5000.html");
		FB.API("?id="+url+"&scrape=true&method=post", HttpMethod.POST, APICallback);
	}	

	void APICallback(IGraphResult result)
	{
		JSONNode data	= JSON.Parse(result.RawResult).GetValue("data") as JSONNode;		
		JSONArray price	= data.GetValue("price") as JSONArray;

		string currency = ConvertJson.ToString(price[0].GetValue("currency"));
		string amount	= ConvertJson.ToString(price[0].GetValue("amount"));

	}
	
	void Update()
	{

	}

}
