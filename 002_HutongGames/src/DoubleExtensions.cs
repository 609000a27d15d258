/// <summary>
/// Parses a string as a double, returning null instead of failing when parsing does not succeed.
/// </summary>
public static class DoubleExtensions
{
    public static double? TryDoubleParse(this string _val)
    {
        double result = 0;

        if (double.TryParse(_val, out result))
        {
            return result;
        }

        return null;
    }
}
