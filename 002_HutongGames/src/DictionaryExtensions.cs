using System.Collections.Generic;
using SimpleJson;

public static class DictionaryExtensions
{
	/// <summary>
	/// The stored value, or the type's default when the key is absent.
	/// </summary>
	public static TValue GetOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
	{
		TValue value;
		return dictionary.TryGetValue(key, out value) ? value : default(TValue);
	}

	/// <summary>
	/// The stored value; when the key is absent a new value is stored under it first.
	/// </summary>
	public static TValue GetOrInsertNew<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
	{
		TValue value;
		if (!dictionary.TryGetValue(key, out value))
		{
			value = new TValue();
			dictionary.Add(key, value);
		}
		return value;
	}

	/// <summary>
	/// The node's value under the key, or null when the key is absent.
	/// </summary>
	public static object GetValue(this JSONNode dictionary, string key)
	{
		object value;
		return dictionary.TryGetValue(key, out value) ? value : null;
	}
}
