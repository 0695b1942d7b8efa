using System;
using Tortetro;

/// <summary>
/// Import helpers of the glossary editor.
/// </summary>
public static partial class Module1
{
    /// <summary>
    /// A chapter name as typed, in the form it is stored and compared in: without leading and
    /// trailing spaces and, with AUTOCORRECTION.DELETESTUPIDSPACES, without doubled spaces (as
    /// _DeleteStupidSpaces treats terms).
    /// </summary>
    public static string ConvertThemeName(string text, CONFIGURATION config)
    {
        return _DeleteStupidSpaces(text, config).Trim();
    }
}
