using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Number, time and date formatting shared by the screens, and small scene helpers.
/// </summary>
public static class Utils
{
	/// <summary>
	/// Destroys every child of the transform, detaching each first so the parent is empty at once.
	/// </summary>
	public static void ClearChildren(Transform t)
	{
		for (int i = t.childCount - 1; i >= 0; i--)
		{
			Transform child = t.GetChild(i);
			child.SetParent(null);
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// Groups thousands with commas: 1234567 gives "1,234,567".
	/// </summary>
	public static string FormatNumber(long number)
	{
		return number.ToString("N0", CultureInfo.InvariantCulture);
	}

	public static string FormatNumber(ulong number)
	{
		return number.ToString("N0", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Shortens large numbers to one decimal, cut rather than rounded: 1550 gives "1.5K",
	/// 2000000 gives "2M"; below 1000 the number is written in full.
	/// </summary>
	public static string FormatNumberKilo(long number)
	{
		long size = Math.Abs(number);
		string[] suffixes = { "B", "M", "K" };
		long[] units = { 1000000000L, 1000000L, 1000L };
		for (int i = 0; i < units.Length; i++)
		{
			if (size >= units[i])
			{
				double shortened = Math.Floor(size * 10.0 / units[i]) / 10.0;
				return (number < 0 ? "-" : string.Empty) + shortened.ToString("0.#", CultureInfo.InvariantCulture) + suffixes[i];
			}
		}
		return FormatNumber(number);
	}

	/// <summary>
	/// Whole seconds as "hh:mm:ss", with the days in front past a day ("1d 02:03:04"); below zero
	/// counts as zero.
	/// </summary>
	public static string FormatTime(float seconds)
	{
		long total = seconds > 0 ? (long)seconds : 0;
		long days = total / 86400;
		string clock = string.Format("{0:00}:{1:00}:{2:00}", total % 86400 / 3600, total % 3600 / 60, total % 60);
		return days > 0 ? days + "d " + clock : clock;
	}

	/// <summary>
	/// A UTC date from the JSON date text ("2017-07-29T09:00:00.000Z"); null when it is missing or
	/// not a date.
	/// </summary>
	public static DateTime? GetDateValue(object value)
	{
		DateTime date;
		if (DateTime.TryParse(ConvertJson.ToString(value), CultureInfo.InvariantCulture,
		                      DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out date))
		{
			return date;
		}
		return null;
	}

	/// <summary>
	/// Seconds left until finishAt (Unix time in milliseconds) on the game clock, the device's UTC
	/// time shifted by Game.Instance.TimeOffset; zero once it has passed.
	/// </summary>
	public static float GetRemainingTime(long finishAt)
	{
		DateTimeOffset now = DateTimeOffset.UtcNow + Game.Instance.TimeOffset;
		double remaining = (finishAt - now.ToUnixTimeMilliseconds()) / 1000.0;
		return remaining > 0 ? (float)remaining : 0f;
	}

	public static string UppercaseFirst(string s)
	{
		if (string.IsNullOrEmpty(s))
		{
			return string.Empty;
		}
		return char.ToUpperInvariant(s[0]) + s.Substring(1);
	}
}
