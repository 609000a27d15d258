/*
 * Formats float seconds as clock-style text and adds ordinal string helpers.
 */
using System;

public static class StringExtensions
{
    public static string ToMicroTimeFormat(this float _time)
    {
        // Minutes are dropped: 75.25 gives s = 15 and ms = 250, printed as "15 : 250".
        int s = (int)(_time % 60);

        int ms = (int)(_time * 1000 % 1000);

        return string.Format("{0:00} : {1:000}", s, ms);
    }

    public static string ToTimeFormat(this float _time)
    {
        // 125.7 gives m = 2 and s = 5, printed as "02 : 05".
        int m = (int)(_time / 60);

        int s = (int)(_time % 60);

        return string.Format("{0:00} : {1:00}", m, s);
    }

	public static bool emptyOrNull(this string _str)
    {
        return string.IsNullOrEmpty(_str);
    }

    public static bool equals(this string _str1, string _str2)
    {
        return string.Equals(_str1, _str2, StringComparison.Ordinal);
    }
}
