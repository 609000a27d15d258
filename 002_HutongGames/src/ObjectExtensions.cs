/// <summary>
/// Extension forms of ConvertJson's conversions, for values read from JSON.
/// </summary>
public static class ObjectExtensions
{
	public static byte ToByte(this object value)
	{
		return ConvertJson.ToByte(value);
	}

	public static ushort ToUInt16(this object value)
	{
		return ConvertJson.ToUInt16(value);
	}
}
