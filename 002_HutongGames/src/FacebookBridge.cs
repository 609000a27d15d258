/*
 * Wraps the Facebook SDK for in-app purchases. RequestProductData sends one Graph API scrape
 * request per product id, parses each reply into an IAPProduct in a shared list, and hands that
 * list to the caller once the replies counted match the number of ids sent.
 * PurchaseConsumableProduct opens the Canvas payment dialog and turns the payment status in the
 * reply into a completion call. The remaining entry points only log or have empty bodies.
 */
using Facebook.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FacebookBridge
{
	
	/// <summary>
	/// Filled by the RequestProductData callbacks and never cleared in this class, so a second
	/// request appends to the products of the first. The same list instance is passed to the
	/// completion handler.
	/// </summary>
	private List<IAPProduct> productData = new List<IAPProduct>();

	/// <summary>
	/// Init the specified notUsed.
	/// /// The argument is used by other stores (mainly ios) to call back into monobehavior
	/// </summary>
	/// <param name="notUsed">Not used.</param>
	public void Init(GameObject notUsed)
	{
		Debug.Log("iap>>init> --------");
		Debug.Log ("iap>>initOK>");
	}

	/// <summary>
	/// Requests the product data.
	/// </summary>
	/// <returns>The product data.</returns>
	/// <param name="storeProductsIds">Store products identifiers.</param>
	/// <param name="completionHandler">Completion handler.</param>
	public void RequestProductData(string[] storeProductsIds, Action<List<IAPProduct>> completionHandler)
	{
		Debug.Log("iap>>rpd>");
		// Incremented inside the asynchronous callbacks, not in the loop. With 3 ids, the handler
		// runs when the third reply arrives, whatever the arrival order, so list order follows
		// reply order.
		int listLength = 0;

		for(int i=0;i<storeProductsIds.Length;i++)
		{
			// Escaped so the id can sit inside the query string; ids that escape to an empty
			// string send no request.
			string escapedProdId = WWW.EscapeURL(storeProductsIds[i]);
			if(!string.IsNullOrEmpty(escapedProdId))
			{
				Facebook.Unity.FB.API("?id="+ escapedProdId +"&scrape=true&method=post", Facebook.Unity.HttpMethod.POST,(IGraphResult result) => {

					SimpleJson.JSONNode resp = SimpleJson.JSON.Parse(result.RawResult);
					// Create products list from resp
					productData.Add(new IAPProduct(resp));
					listLength++;

					//Last call, do completion
					if(listLength == storeProductsIds.Length)
					{
						completionHandler(productData);
					}
				});
			}
		}
		// Logged as soon as the requests are issued, before any reply has arrived.
		Debug.Log("iap>>rpdOK>");
	}

	//Fname:        SendProductsForValidation
	//Arguments:    purchaseValidationHandler
	//Returns:      n/a
	public void SendProductsForValidation(Action<IAPTransaction> purchaseValidationHandler)
	{
	}

	/// <summary>
	/// Purchases the consumable product.
	/// </summary>
	/// <param name="productId">Backend Product identifier.</param>
	/// <param name="completionHandler">Completion handler.</param>
	public void PurchaseConsumableProduct(string productId, Action<bool, string, IAPTransaction> completionHandler)
	{
		Debug.Log("iap>>purchase consumable>");

		//Fire FB payment popup
		Facebook.Unity.FB.Canvas.Pay(productId, "purchaseitem", 1, null, null, null, null, null, delegate(IPayResult response) {

			SimpleJson.JSONNode responseJson = SimpleJson.JSON.Parse(response.RawResult);
			SimpleJson.JSONNode _infoJson = responseJson.GetValue("response") as SimpleJson.JSONNode;
			// Stays empty when the reply has no "response" object, which sends control to the
			// default branch below.
			string paymentStatus = string.Empty;
			if(_infoJson!=null)
			{
				paymentStatus = ConvertJson.ToString(_infoJson.GetValue("status"));
			}
			switch(paymentStatus)
			{
				case "completed":
					completionHandler(true, string.Empty, new IAPTransaction(_infoJson));
					break;
				
				// An initiated payment only shows a notification; the completion handler is not
				// called in this case.
				case "initiated":
					UINotification.Instance.Show("Payment initiated", "The changes will take effect as soon as the payment process is finished.", "advisor_circle");
					break;

				default:
					string paymentError = ConvertJson.ToString(responseJson.GetValue("error_message"));
					// The error text comes from the top-level "error_message", and a transaction
					// is built only when the "response" object was present.
					completionHandler(false, paymentError, _infoJson != null ? new IAPTransaction(_infoJson) : null);
					break;
			}
		});

		// Runs right after the dialog is requested, before the payment callback fires.
		Debug.Log("iap>>purchase consumable> | finished");
	}

	//Fname:        PuchaseFinishedEvent
	//Arguments:    n/a
	//Returns:      n/a
	public void PuchaseFinishedEvent()
	{
	}

	//Fname:        ConsumePurchase
	//Arguments:    transaction. The transaction the client needs to consume
	//Returns:      n/a
	public void ConsumePurchase(IAPTransaction transaction)
	{
		Debug.Log("iap>>consume>");
	}

}
