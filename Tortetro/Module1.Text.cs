using System;
using System.Text.RegularExpressions;
using Tortetro;

/// <summary>
/// Text helpers for the glossary data: how terms are stored and how they go into DataTable filters.
/// </summary>
public static partial class Module1
{
    /// <summary>
    /// A term or comment in its stored form: with AUTOCORRECTION.DELETESTUPIDSPACES doubled,
    /// leading and trailing spaces are removed; otherwise it is stored as typed, because the
    /// stored terms are compared with typed and imported text (Glossar._AddEntry), filters
    /// escape them (_MakeSQLEscapeSequenceForStrings) and the HTML page encodes them (HTMLEncode).
    /// null stays null.
    /// </summary>
    public static string _DeleteStupidSpaces(string text, CONFIGURATION config)
    {
        if (text == null)
            return null;
        if (config.AUTOCORRECTION.Count > 0 && config.AUTOCORRECTION[0].DELETESTUPIDSPACES)
            text = Regex.Replace(text, " {2,}", " ").Trim(' ');
        return text;
    }

    /// <summary>
    /// Escapes a string for a DataTable filter: single quotes are doubled; for a LIKE pattern
    /// (like = true) the wildcard and bracket characters are bracketed as well.
    /// </summary>
    public static string _MakeSQLEscapeSequenceForStrings(string text, bool like)
    {
        if (text == null)
            return "";
        if (like)
            text = Regex.Replace(text, @"[\[\]\*%]", "[$0]");
        return text.Replace("'", "''");
    }
}
