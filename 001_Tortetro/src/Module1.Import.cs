using System;
using System.Text.RegularExpressions;
using Tortetro;

/// <summary>
/// Import helpers of the glossary editor.
/// </summary>
public static partial class Module1
{
    /// <summary>
    /// A chapter name as typed, in the form it is stored and compared in: without leading and
    /// trailing spaces and, with AUTOCORRECTION.DELETESTUPIDSPACES, without doubled spaces (as
    /// _MakeSQLHTMLEncode treats terms). Chapter names are stored unencoded.
    /// </summary>
    public static string ConvertThemeName(string text, CONFIGURATION config)
    {
        if (config.AUTOCORRECTION.Count > 0 && config.AUTOCORRECTION[0].DELETESTUPIDSPACES)
            text = Regex.Replace(text, " {2,}", " ");
        return text.Trim();
    }
}
