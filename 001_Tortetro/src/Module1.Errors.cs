using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Error handling: every error is appended to fehler.log in the user's configuration folder
/// and shown to the user.
/// </summary>
public static partial class Module1
{
    /// <summary>Appends an error to fehler.log.</summary>
    public static void _LogError(int type, string userMessage, string exceptionMessage, string source, string stackTrace, string targetSite, string helpLink, string file, string function)
    {
        File.AppendAllText(GetConfigDir() + "fehler.log", DateTime.Now + " [" + type + "] " + file + " " + function + ": " + userMessage + "\r\n" + exceptionMessage + "\r\n" + source + "\r\n" + stackTrace + "\r\n" + targetSite + "\r\n" + helpLink + "\r\n\r\n");
    }

    /// <summary>Logs an error and shows it.</summary>
    public static void ShowErrorNew(int type, string userMessage, string exceptionMessage, string source, string stackTrace, string targetSite, string helpLink, string file, string function)
    {
        _LogError(type, userMessage, exceptionMessage, source, stackTrace, targetSite, helpLink, file, function);
        MessageBox.Show(userMessage + "\r\n---\r\n" + exceptionMessage, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>Logs an error and shows it (the update dialog calls it so).</summary>
    public static void ee(int type, string userMessage, string exceptionMessage, string source, string stackTrace, string targetSite, string helpLink, string file, string function)
    {
        ShowErrorNew(type, userMessage, exceptionMessage, source, stackTrace, targetSite, helpLink, file, function);
    }
}
