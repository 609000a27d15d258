/*
 * Wraps store data in plain objects. IAPProduct copies a product's id, title, price text,
 * description and currency, either from a Unity IAP Product or from a JSON node. IAPTransaction
 * holds one purchase's ids, state and receipt, and can be built from a purchase event, from
 * separate values, or from a JSON purchase that sets only paymentId.
 */
using SimpleJson;
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPProduct
{
	public IAPProduct (Product _prod)
	{
		productId = _prod.definition.id;
		title = _prod.metadata.localizedTitle;
		price = _prod.metadata.localizedPriceString;
		description = _prod.metadata.localizedDescription;
		currencyCode = _prod.metadata.isoCurrencyCode;
	}

	/// <summary>
	/// The id comes from the "url" field. Price and currency are read only from the first entry of
	/// the "price" array under "data", so any later entries are ignored.
	/// </summary>
	public IAPProduct (JSONNode obj)
	{
		
		productId = ConvertJson.ToString (obj.GetValue ("url"));
		title = ConvertJson.ToString (obj.GetValue ("title"));
		price = ConvertJson.ToString(((JSONArray)((JSONNode)obj.GetValue("data")).GetValue("price"))[0].GetValue("amount"));
		description = ConvertJson.ToString (obj.GetValue ("description"));
		currencyCode = ConvertJson.ToString(((JSONArray)((JSONNode)obj.GetValue("data")).GetValue("price"))[0].GetValue("currency"));
	}

	public string productId { get; private set; }

	public string title { get; private set; }

	public string price { get; private set; }

	public string description { get; private set; }

	public string currencyCode { get; private set; }

	public override string ToString ()
	{
		return string.Format ("[IAPProduct[: productId: {0}, title: {1}, price: {2}, description: {3}, priceCurrencyCode: {4}]",
			productId, title, price, description, currencyCode);
	}
}

public class IAPTransaction
{
	public string productId;
	public string transactionId;
	public string storeSpecificId;
	public TransactionState transactionState;
	public bool hasReceipt;
	public string receipt;

	public string paymentId;

	/// <summary>
	/// The state defaults to Purchased. storeSpecificId is not set and stays null, and paymentId is
	/// set to an empty string.
	/// </summary>
	public IAPTransaction (PurchaseEventArgs _args, TransactionState _state = TransactionState.Purchased)
	{
		productId = _args.purchasedProduct.definition.id;
		transactionId = _args.purchasedProduct.transactionID;
		transactionState = _state;
		hasReceipt = _args.purchasedProduct.hasReceipt;
		receipt = _args.purchasedProduct.receipt;
		paymentId = string.Empty;
	}

	public IAPTransaction (string _prodId, string _transactionId, string _storeSpecificId, TransactionState _state, bool _hasReceipt, string _receipt, string _paymentId)
	{
		productId = _prodId;
		transactionId = _transactionId;
		storeSpecificId = _storeSpecificId;
		transactionState = _state;
		hasReceipt = _hasReceipt;
		receipt = _receipt;

		paymentId = _paymentId;
	}

	/// <summary>
	/// Only paymentId is filled. Every other field keeps its default: null strings, false and the
	/// enum's zero value.
	/// </summary>
	public IAPTransaction (JSONNode _fbPurchase)
	{
		paymentId = ConvertJson.ToString(_fbPurchase.GetValue("payment_id"));
	}
}
