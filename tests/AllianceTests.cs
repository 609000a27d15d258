/*
 * Tests parse alliance, member and gift JSON and check the derived fields. These include a power
 * value beyond the int range, a null leader id read as 0, and a missing or empty country code
 * shown as "XX". Member coordinates are shifted by their kingdom's map offset. Gift rewards
 * produce text that depends on status, gift type and reward kind. The game clock is fixed through
 * TimeOffset so that expiry is judged against a known time.
 */
using System;
using SimpleJson;
using UnityEngine;
using Xunit;

public class AllianceTests : EngineTest
{
	private class Scroll : Item
	{
		public override string GetTitle()
		{
			return "Speed-up scroll";
		}

		public override string GetDescription()
		{
			return string.Empty;
		}

		public override string GetIconSpriteName()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Every gift has id 1 and the same expiry instant; only status, reward JSON and type vary,
	/// with type 5 unless given.
	/// </summary>
	private static AllianceGift Gift(string status, string reward, int type = 5)
	{
		return new AllianceGift(JSON.Parse("{\"id\":1,\"giftType\":" + type + ",\"status\":\"" + status + "\",\"reward\":" + reward +
			",\"expireAt\":\"2017-07-29T09:00:00.000Z\"}"));
	}

	[Fact]
	public void AllianceMemberAndGiftReadTheirJson()
	{
		Alliance alliance = new Alliance(JSON.Parse("{\"id\":3,\"members_power\":123456789012,\"members_count\":25,\"acronym\":\"ABC\"," +
			"\"name\":\"Alpha\",\"leader_name\":\"Ana\",\"leader_id\":null,\"giftLevel\":2}"));
		// 123456789012 exceeds the int range, so the power is read as an unsigned long.
		Assert.Equal(123456789012UL, alliance.Power);
		Assert.Equal("ABC", alliance.Acronym);
		Assert.Equal(0, alliance.LeaderId);
		Assert.Equal("XX", alliance.CountryCode);

		Game.Instance.Kingdoms = new KingdomsHandler((JSONArray)JSON.Parse("[{\"id\":2,\"displayId\":12,\"x\":512,\"y\":0}]").Value);
		AllianceMember member = new AllianceMember(JSON.Parse("{\"name\":\"Bo\",\"power\":5000,\"realK\":2,\"displayedX\":30,\"displayedY\":40,\"countryCode\":\"\"}"));
		// realK 2 maps to the kingdom with x 512, so the displayed (30, 40) becomes (512 + 30, 40)
		// = (542, 40).
		Assert.Equal(new Vector2(542, 40), member.Coordinates);
		Assert.Equal(5000, member.Value);
		Assert.Equal("XX", member.CountryCode);

		// The reward item is looked up by id among the speedUp items, so a scroll with id "26"
		// supplies the reward title.
		Game.Instance.Items.Categories["speedUp"] = new System.Collections.Generic.List<Item> { new Scroll { Id = "26" } };
		// The game clock is set one hour before the gifts' expiry.
		Game.Instance.TimeOffset = new DateTime(2017, 7, 29, 8, 0, 0, DateTimeKind.Utc) - DateTime.UtcNow;
		AllianceGift item = Gift("collected", "{\"itemId\":26}");
		Assert.True(item.IsCollected);
		Assert.Equal("Speed-up scroll", item.Reward);
		Assert.Equal("26", item.RewardItem.Id);
		AllianceGift points = Gift("expired", "{\"loyaltyPoints\":1500}");
		// Loyalty points are shown with a thousands separator and the suffix "Alliance points".
		Assert.Equal("1,500 Alliance points", points.Reward);
		// An opened gift shows its gold, while an available gift of type 5 shows no reward text.
		Assert.Equal("20", Gift("opened", "{\"gold\":20}").Reward);
		AllianceGift open = Gift("available", "{\"gold\":20}");
		Assert.True(open.IsAvailable);
		Assert.False(open.IsExpired);
		Assert.Equal(string.Empty, open.Reward);
		Assert.Equal(new DateTime(2017, 7, 29, 9, 0, 0), open.ExpireDate);
	}

	[Fact]
	public void GiftPastItsExpiryOnTheGameClockIsExpiredAndTypeHundredShowsItsReward()
	{
		// The clock is now one hour past expiry: the gift counts as expired yet still available.
		// Type 100 shows its gold even while available, and a null reward gives empty text.
		Game.Instance.TimeOffset = new DateTime(2017, 7, 29, 10, 0, 0, DateTimeKind.Utc) - DateTime.UtcNow;
		AllianceGift late = Gift("available", "{\"gold\":20}", 100);

		Assert.True(late.IsExpired);
		Assert.True(late.IsAvailable);
		Assert.Equal("20", late.Reward);
		Assert.Equal(string.Empty, Gift("available", "null", 100).Reward);
	}
}
