/*
 * Turns server JSON into alliance, member and gift objects. Each JSON constructor reads only the
 * keys that are present, so a missing key leaves its property at its default: zero, null, or "XX"
 * for an alliance's country code. AllianceMember also derives map Coordinates from its kingdom
 * fields. AllianceGift folds a status string, a reward object and an expiry timestamp into flags
 * and display text, checking expiry against the game's adjusted clock. The other constructors fill
 * the same properties from values the caller already has.
 */
using UnityEngine;
using SimpleJson;
using I2.Loc;

public class Alliance
{
	public Alliance()
	{

	}
	/// <summary>
	/// Each key is read with TryGetValue and a missing key leaves its property untouched. For
	/// example, JSON without "status" or "id" gives a null Status and an ID of 0.
	/// </summary>
	public Alliance(JSONNode allianceJson)
	{
		object obj;

		if(allianceJson.TryGetValue( "id", out obj))
			ID = ConvertJson.ToInt32(obj);

		if(allianceJson.TryGetValue( "members_power", out obj))
			Power = ConvertJson.ToUInt64(obj);

		if(allianceJson.TryGetValue( "giftLevel", out obj))
			GiftLevel = ConvertJson.ToUInt32(obj);

		if(allianceJson.TryGetValue( "members_count", out obj))
			Members = ConvertJson.ToInt32(obj);

		if(allianceJson.TryGetValue( "acronym", out obj))
			Acronym = ConvertJson.ToString(obj);

		if(allianceJson.TryGetValue( "name", out obj))
			Name = ConvertJson.ToString(obj);

		if(allianceJson.TryGetValue( "leader_name", out obj))
			Leader = ConvertJson.ToString(obj);

		// This key also needs a non-null value, so a null leader_id keeps LeaderId at 0.
		if(allianceJson.TryGetValue( "leader_id", out obj) && obj != null)
			LeaderId = ConvertJson.ToInt32(obj);

		if(allianceJson.TryGetValue( "status", out obj))
			Status = ConvertJson.ToString(obj);

		// The "XX" default is overwritten only when the key is present.
		if(allianceJson.TryGetValue("countryCode", out obj))
			CountryCode = ConvertJson.ToString(obj);
	}

	/// <summary>
	/// Builds an alliance without status, gift level or country data. CountryCode stays "XX" and
	/// LeaderId is set to 0.
	/// </summary>
	public Alliance(int id, string acronym, string name, ulong power, string leader, int members)
	{
		ID 			= id;
		Acronym 	= acronym;
		Name 	 	= name;
		Power 		= power;
		Leader  	= leader;
		Members 	= members;
		LeaderId	= 0;
	}

	/// <summary>
	/// Country code for any alliance whose data has no countryCode key.
	/// </summary>
	private string countryCode = "XX";
	
	public int ID
	{ 
		get; 
		private set;
	}

	public string Acronym 
	{ 
		get; 
		private set; 
	}

	public string Name 
	{ 
		get; 
		private set; 
	}

	public string Leader 
	{ 
		get; 
		private set; 
	}

	public int Members 
	{ 
		get; 
		private set; 
	}

	public ulong Power 
	{ 
		get; 
		private set; 
	}

	public int LeaderId
	{ 
		get; 
		private set;
	}

	public string Status
	{ 
		get; 
		private set;
	}

	public uint GiftLevel
	{ 
		get; 
		private set;
	}

	public string CountryCode
	{
		get {return countryCode;}
		set {countryCode = value;}
	}
}

public class AllianceMember
{
	public AllianceMember ()
	{
		
	}
	
	/// <summary>
	/// As in the Alliance reader, a property is set only when its key is present.
	/// </summary>
	public AllianceMember(JSONNode json)
	{
		object obj;

		if(json.TryGetValue("name", out obj))
			Name = ConvertJson.ToString(obj);

		// The power figure is read as a 32-bit unsigned value and stored in the 64-bit Value.
		if(json.TryGetValue("power", out obj))
			Value = ConvertJson.ToUInt32(obj);

		if(json.TryGetValue("rank", out obj))
			Rank = ConvertJson.ToUInt32(obj);

		if(json.TryGetValue("user_id", out obj))
			UserId = ConvertJson.ToInt32(obj);

		if(json.TryGetValue("avatarId", out obj))
			AvatarId = ConvertJson.ToInt32(obj);

		if(json.TryGetValue("displayedX", out obj))
			DisplayX = ConvertJson.ToInt32(obj);

		if(json.TryGetValue("displayedY", out obj))
			DisplayY = ConvertJson.ToInt32(obj);

		if(json.TryGetValue("realK", out obj))
			RealK = ConvertJson.ToInt32(obj);

		if(json.TryGetValue("last_seen", out obj))
			LastSeen = ConvertJson.ToInt32(obj);

		// An empty or null code becomes "XX". When the key is absent, CountryCode stays null.
		if(json.TryGetValue("countryCode", out obj))
		{
			string countryCode = ConvertJson.ToString(obj);
			if(string.IsNullOrEmpty(countryCode))
				CountryCode = "XX";
			else
				CountryCode = countryCode;
		}

		if(json.TryGetValue("allianceStatus", out obj))
			AllianceStatus = ConvertJson.ToString(obj);

		if(json.TryGetValue("allianceId", out obj))
			AllianceId = ConvertJson.ToInt32(obj);

		// This runs last because it needs DisplayX, DisplayY and RealK from above. If those keys
		// were missing, it converts position 0,0 in kingdom 0.
		Coordinates = Game.Instance.Kingdoms.GetGridPositionFromRealKingdom(DisplayX, DisplayY, RealK);
	}
	
	/// <summary>
	/// The constructors that take values never set Coordinates, so it stays Vector2.zero.
	/// CountryCode stays null unless it is passed in.
	/// </summary>
	public AllianceMember(long value, string name)
	{
		Value 	= value;
		Name 	= name;
	}
	
	public AllianceMember(long value, string name, int avatarId, int userId, uint rank, string countryCode, string allianceStatus, int allianceId)
	{
		Value 			= value;
		Name 			= name;
		AvatarId 		= avatarId;
		UserId 			= userId;
		Rank 			= rank;
		CountryCode		= countryCode;
		AllianceStatus	= allianceStatus;
		AllianceId		= allianceId;
	}

	public AllianceMember(long value, string name, int realK, int displayX, int displayY, 
	                      string allianceStatus, int allianceId)
	{
		Value 			= value;
		Name 			= name;
		RealK			= realK;
		DisplayX		= displayX;
		DisplayY		= displayY;
		AllianceStatus	= allianceStatus;
		AllianceId		= allianceId;
	}
	
	public long Value
	{ 
		get; 
		private set;
	}

	public string Name
	{ 
		get;
		private set; 
	}
	
	/// <summary>
	/// This is the only member property that callers can change after construction.
	/// </summary>
	public bool IsHighlighted
	{ 
		get; 
		set; 
	}

	public uint Rank
	{ 
		get; 
		private set; 
	}

	public int UserId
	{ 
		get; 
		private set; 
	}

	public int AvatarId
	{ 
		get; 
		private set;
	}

	public int RealK
	{ 
		get;
		private set;
	}

	public int DisplayX
	{ 
		get; 
		private set; 
	}

	public int DisplayY
	{ 
		get; 
		private set; 
	}

	public int LastSeen
	{ 
		get; 
		private set; 
	}

	public Vector2 Coordinates
	{ 
		get; 
		private set; 
	}

	public string CountryCode
	{ 
		get;
		private set;
	}

	public string AllianceStatus
	{ 
		get;
		private set;
	}

	public int AllianceId
	{ 
		get; 
		private set;
	}
}

public class AllianceGift
{
	public AllianceGift(JSONNode obj)
	{
		ID 		= ConvertJson.ToUInt32(obj.GetValue("id"));
		Type	= ConvertJson.ToUInt32(obj.GetValue("giftType"));
		
		// The status string sets exactly one of the three flags. Any other value leaves all three
		// false.
		switch(	ConvertJson.ToString(obj.GetValue("status")))
		{
			case "collected":
				IsCollected = true;
				IsExpired 	= false;
				IsAvailable = false;
				break;
			case "available":
				IsCollected = false;
				IsExpired 	= false;
				IsAvailable = true;
				break;
			case "expired":
				IsExpired 	= true;
				IsAvailable = false;
				IsCollected = false;
				break;
		}
		
		JSONNode reward = obj.GetValue("reward") as JSONNode;
		
		// A reward shows only for gifts that are not available, and always for type 100, when the
		// gift has one. Later keys overwrite Reward, so gold beats loyaltyPoints, which beats itemId.
		if(reward != null && (!IsAvailable || Type == 100))
		{
			Reward = string.Empty;
			
			object rew;
			
			if(reward.TryGetValue("itemId", out rew))
			{
				string itemId = ConvertJson.ToString(rew);
				// The item is looked up twice: once for its title text and once to keep the Item
				// itself.
				Reward = Game.Instance.Items.GetItem(itemId).GetTitle();
				RewardItem = Game.Instance.Items.GetItem(itemId);
			}

			if(reward.TryGetValue("loyaltyPoints", out rew))
			{
				// The amount is read as a 32-bit unsigned value, then formatted for display.
				// Loyalty points get the localized alliance-points suffix.
				ulong loyaltyPoints = ConvertJson.ToUInt32(rew);
				Reward = Utils.FormatNumber(loyaltyPoints) + " " + ScriptLocalization.AlliancePoints;
			}

			if(reward.TryGetValue("gold", out rew))
			{
				ulong gold = ConvertJson.ToUInt32(rew);
				Reward = Utils.FormatNumber(gold);
			}
		}
		else
		{
			Reward = string.Empty;
		}
		
		// Expiry is checked only for gifts that are not collected, and only when expireAt matches
		// the exact UTC pattern with milliseconds and a trailing Z. Otherwise ExpireDate stays at
		// its default and IsExpired keeps the value set from the status.
		string dateUTC = ConvertJson.ToString(obj.GetValue("expireAt"));
		System.DateTime dt;
		
		if(!IsCollected && System.DateTime.TryParseExact(dateUTC, "yyyy-MM-dd'T'HH:mm:ss.fff'Z'", 
		                                          System.Globalization.CultureInfo.InvariantCulture, 
		                                          System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out dt))
		{
			// The clock is UTC shifted by the game's time offset, and the result replaces the
			// status flag. A gift marked "expired" whose date is still ahead reads as not expired.
			// An available gift past its date becomes expired while IsAvailable stays true.
			System.DateTime now 	= System.DateTime.UtcNow + Game.Instance.TimeOffset;
			IsExpired 				= now > dt;
			ExpireDate				= dt;
		}
	}
	
	public uint ID 
	{ 
		get; 
		private set; 
	}

	public uint Type 
	{ 
		get; 
		private set; 
	}

	public System.DateTime ExpireDate 
	{ 
		get;
		private set;
	}

	/// <summary>
	/// IsExpired, IsCollected, IsAvailable and Reward have public setters, so callers can change
	/// them after construction.
	/// </summary>
	public bool IsExpired 
	{ 
		get; 
		set; 
	}

	public bool IsCollected 
	{ 
		get; 
		set; 
	}

	public bool IsAvailable 
	{ 
		get; 
		set; 
	}

	public string Reward 
	{ 
		get; 
		set; 
	}

	public Item RewardItem 
	{ 
		get; 
		private set; 
	}

	private string SetReward(JSONNode reward)
	{
		string strReward = string.Empty;
		
		object itemReward;
		
		if(reward.TryGetValue("itemId", out itemReward))
		{
			string itemId = ConvertJson.ToString(itemReward);
			Reward = Game.Instance.Items.GetItem(itemId).GetTitle();
		}

		if(reward.TryGetValue("loyaltyPoints", out itemReward))
		{
			ulong loyaltyPoints = ConvertJson.ToUInt32(itemReward);
			Reward = Utils.FormatNumber(loyaltyPoints) + " " + ScriptLocalization.AlliancePoints;
		}

		return strReward;
	}
}
