using System;
using System.IO;
using System.Text;
using Tortetro;

/// <summary>
/// Helpers of the glossary's HTML page (Glossar._HTMLGenerateCode): text for the page, the places
/// of an entry's pictures and chapter names in a filter.
/// </summary>
public static partial class Module1
{
    /// <summary>
    /// Text for the HTML page. The page says ISO-8859-1 but is written as UTF-8, so every
    /// character outside ASCII becomes a numeric entity, as do &lt; &gt; &amp; and the quotes.
    /// null gives "".
    /// </summary>
    public static string HTMLEncode(string text)
    {
        if (text == null)
            return "";
        StringBuilder result = new StringBuilder(text.Length);
        foreach (char c in text)
        {
            if (c > 127 || c == '<' || c == '>' || c == '&' || c == '"' || c == '\'')
                result.Append("&#" + (int)c + ";");
            else
                result.Append(c);
        }
        return result.ToString();
    }

    /// <summary>
    /// The full-size picture of an entry: "&lt;root&gt;/&lt;glossary&gt;/bilder/&lt;ID&gt;.pic". Every caller
    /// passes false for the third argument, which changes nothing here.
    /// </summary>
    public static string GetEntryPicturePath(string glossarName, string id, bool unused, CONFIGURATION config)
    {
        return Path.Combine(GetGlossarDir(config) + glossarName, "bilder", id + ".pic");
    }

    /// <summary>The thumbnail of an entry's picture: "&lt;ID&gt;_thumbnail.pic" beside the picture.</summary>
    public static string GetEntryThumbnailPath(string glossarName, string id, bool unused, CONFIGURATION config)
    {
        return Path.Combine(GetGlossarDir(config) + glossarName, "bilder", id + "_thumbnail.pic");
    }
}
