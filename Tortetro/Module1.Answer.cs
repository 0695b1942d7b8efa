using System;
using Tortetro;

/// <summary>
/// The trainer's answer check.
/// </summary>
public static partial class Module1
{
    /// <summary>
    /// True when the answer matches the correct text, a term as stored through _DeleteStupidSpaces:
    /// the answer is cleaned of spaces as a stored term is. Letter case counts only with
    /// TRAINER.QUERRY_CASESENSITIV.
    /// </summary>
    public static bool IsAnswerCorrect(string answer, string correct, CONFIGURATION config)
    {
        bool caseSensitive = config.TRAINER.Count > 0 && config.TRAINER[0].QUERRY_CASESENSITIV;
        return string.Equals(_DeleteStupidSpaces(answer, config), correct,
            caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
    }
}
