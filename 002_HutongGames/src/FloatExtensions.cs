/// <summary>
/// Parses a string as a float, giving null when parsing fails.
/// </summary>
public static class FloatExtensions
{
    public static float? TryFloatParse(this string _val)
    {
        float result = 0;

        if (float.TryParse(_val, out result))
        {
            return result;
        }

        return null;
    }
}
