/*
 * Holds a player's VIP status read from a JSON node; the parameterless constructor gives an
 * inactive state with every value at its default.
 */
using System;
using I2.Loc;
using Random = UnityEngine.Random;

public class VIPState
{
	public VIPState()
	{
		IsActive = false;
	}
	
	public VIPState(SimpleJson.JSONNode obj)
	{
		Level = ConvertJson.ToUInt32(obj.GetValue("level"));
		Points = ConvertJson.ToUInt32(obj.GetValue("points"));
		DaysInARow = ConvertJson.ToUInt32(obj.GetValue("daysInARow"));
		// Fails with an exception if the node has no nineDaysBonus entry, since AsBool is then
		// read on null.
		NineDaysBonus = (obj.GetValue("nineDaysBonus") as SimpleJson.JSONNode).AsBool;
		object temp;
		// The mere presence of expireAt makes the state active; if the date cannot be parsed,
		// ExpireDate stays at default(DateTime).
		if (obj.TryGetValue("expireAt", out temp))
		{
			IsActive = true;
			DateTime? result = Utils.GetDateValue(temp);

			if (result.HasValue)
			{
				this.ExpireDate = result.Value;
			}
		}
		else
		{
			IsActive = false;
		}
	}

	public uint Level { get; private set; }

	public uint Points { get; private set; }

	public uint DaysInARow { get; private set; }

	public bool NineDaysBonus { get; private set; }

	public bool IsActive { get; private set; }
	
	public DateTime ExpireDate { get; private set; }
}
