/// <summary>
/// Parses a string as an int, giving null when parsing fails.
/// </summary>
public static class IntExtensions
{
    public static int? TryIntParse(this string _val)
    {
        int result = 0;

        if (int.TryParse(_val, out result))
        {
            return result;
        }

        return null;
    }
}
