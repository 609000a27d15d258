// Stand-in for NGUI's NGUIText: the text helper; here only the removal of NGUI's inline markup.
using System.Text.RegularExpressions;

public static class NGUIText
{
    static readonly Regex Symbols = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisuc]|/?sub|/?sup|url=[^\]]*|/url)\]");

    /// <summary>Removes colour tags ([FF0000], [FF0000FF], [-]) and style tags ([b], [/i], [url=...] ...).</summary>
    public static string StripSymbols(string text)
    {
        return text == null ? null : Symbols.Replace(text, string.Empty);
    }
}
