using System;
using System.Globalization;
using SimpleJson;

/// <summary>
/// Converts values read from the server's JSON (leaf nodes, plain values or numeric text) to the
/// types the data classes keep. A missing value (null) gives zero or an empty string.
/// </summary>
public static class ConvertJson
{
	public static byte ToByte(object value)
	{
		return Convert.ToByte(Number(value), CultureInfo.InvariantCulture);
	}

	public static ushort ToUInt16(object value)
	{
		return Convert.ToUInt16(Number(value), CultureInfo.InvariantCulture);
	}

	public static int ToInt32(object value)
	{
		return Convert.ToInt32(Number(value), CultureInfo.InvariantCulture);
	}

	public static uint ToUInt32(object value)
	{
		return Convert.ToUInt32(Number(value), CultureInfo.InvariantCulture);
	}

	public static long ToInt64(object value)
	{
		return Convert.ToInt64(Number(value), CultureInfo.InvariantCulture);
	}

	public static ulong ToUInt64(object value)
	{
		return Convert.ToUInt64(Number(value), CultureInfo.InvariantCulture);
	}

	public static float ToFloat(object value)
	{
		return Convert.ToSingle(Number(value), CultureInfo.InvariantCulture);
	}

	public static double ToDouble(object value)
	{
		return Convert.ToDouble(Number(value), CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Text as it stands; numbers in invariant form, booleans as "true"/"false", and an object or
	/// array node as its JSON.
	/// </summary>
	public static string ToString(object value)
	{
		object plain = Plain(value);
		if (plain == null)
		{
			return string.Empty;
		}
		if (plain is bool)
		{
			return (bool)plain ? "true" : "false";
		}
		IConvertible convertible = plain as IConvertible;
		return convertible != null ? convertible.ToString(CultureInfo.InvariantCulture) : plain.ToString();
	}

	private static object Plain(object value)
	{
		JSONNode node = value as JSONNode;
		return node != null && node.Value != null ? node.Value : value;
	}

	/// <summary>
	/// Numeric text is read as a whole number when it is one, otherwise as a decimal number.
	/// </summary>
	private static object Number(object value)
	{
		object plain = Plain(value);
		string text = plain as string;
		if (text == null)
		{
			return plain ?? 0;
		}
		text = text.Trim();
		if (text.Length == 0)
		{
			return 0;
		}
		long whole;
		if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
		{
			return whole;
		}
		return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
	}
}
