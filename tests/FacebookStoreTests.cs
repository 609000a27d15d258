/*
 * Tests FacebookBridge and FBPayments against the FB test double, which returns canned graph
 * replies keyed by query, pays queued canvas payments and signs in test users. Product data is
 * parsed from pack JSON returned by scrape queries. Purchases report either cancellation, a notice
 * or a completed payment, depending on the queued payment.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GameServer;
using UnityEngine;
using Xunit;

public class FacebookStoreTests : EngineTest
{
	private static string PackQuery(string url)
	{
		// Graph scrape query for a pack page, with the URL escaped.
		return "?id=" + WWW.EscapeURL(url) + "&scrape=true&method=post";
	}

	private static string Pack(string url, string title, string amount, string currency)
	{
		return "{\"url\":\"" + url + "\",\"title\":\"" + title + "\",\"description\":\"" + title + " for the hero\","
			+ "\"data\":{\"price\":[{\"amount\":\"" + amount + "\",\"currency\":\"" + currency + "\"}]}}";
	}

	[Fact]
	public void ProductDataComesFromTheGraphReplies()
	{
		string gold = "https://fb.game.example/packs/gold.html";
		string gems = "https://fb.game.example/packs/gems.html";
		FB.SetGraphReply(PackQuery(gold), Pack(gold, "Gold", "4.99", "USD"));
		FB.SetGraphReply(PackQuery(gems), Pack(gems, "Gems", "19.99", "EUR"));

		List<IAPProduct> products = null;
		// The callback has already run when the call returns, with the products in request order.
		new FacebookBridge().RequestProductData(new[] { gold, gems }, list => products = list);
		Assert.Equal(2, products.Count);
		Assert.Equal(gems, products[1].productId);
		Assert.Equal("Gems", products[1].title);
		Assert.Equal("19.99", products[1].price);
		Assert.Equal("EUR", products[1].currencyCode);
		Assert.Equal("Gold for the hero", products[0].description);
	}

	[Fact]
	public void CanvasPaymentsReportTheErrorTheNoticeOrThePayment()
	{
		Add<UINotification>();
		FacebookBridge bridge = new FacebookBridge();
		List<string> results = new List<string>();
		System.Action<bool, string, IAPTransaction> report = (paid, error, transaction) =>
			results.Add(paid + " " + error + " " + (transaction == null ? "-" : transaction.paymentId));

		bridge.PurchaseConsumableProduct("https://fb.game.example/packs/gold.html", report);
		// With no payment queued, the purchase reports a cancellation and no transaction.
		Assert.Equal(new[] { "False User canceled the order. -" }, results);

		FB.Canvas.PayNextPayment("{\"response\":{\"status\":\"initiated\",\"payment_id\":\"p-1\"}}");
		bridge.PurchaseConsumableProduct("https://fb.game.example/packs/gold.html", report);
		// An initiated payment adds no report and shows a notice instead.
		Assert.Single(results);
		Assert.Equal("Payment initiated", UINotification.Instance.title.text);

		FB.Canvas.PayNextPayment("{\"response\":{\"status\":\"completed\",\"payment_id\":\"p-2\"}}");
		bridge.PurchaseConsumableProduct("https://fb.game.example/packs/gold.html", report);
		// A completed payment reports true, an empty error and its payment id.
		Assert.Equal("True  p-2", results[1]);
	}

	[Fact]
	public void FBPaymentsSignsInAndReadsThePackPrice()
	{
		// Signed in once and then logged out; adding FBPayments initialises the SDK and logs in
		// again within a frame.
		FB.SignInTestUser("fb-7");
		FB.LogOut();
		FBPayments payments = Add<FBPayments>();
		EngineLoop.Frame(0.1f);
		Assert.True(FB.IsInitialized);
		Assert.True(FB.IsLoggedIn);

		string query = PackQuery("http://fb.game.example/payments/packs/promopack5000.html");
		FB.SetGraphReply(query, "{\"data\":{\"price\":[{\"amount\":\"49.99\",\"currency\":\"USD\"}]}}");
		payments.BuyPack();
		Assert.Equal(query, FB.GraphRequests[FB.GraphRequests.Count - 1]);
	}
}
