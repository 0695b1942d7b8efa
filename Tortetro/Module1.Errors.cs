using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Tortetro;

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

    /// <summary>Logs an error and shows it in the error window (type 0 Fehler, 1 unbehandelt, 2 schwer).</summary>
    public static void ShowErrorNew(int type, string userMessage, string exceptionMessage, string source, string stackTrace, string targetSite, string helpLink, string file, string function)
    {
        _LogError(type, userMessage, exceptionMessage, source, stackTrace, targetSite, helpLink, file, function);
        using (FormException form = new FormException(type, userMessage, exceptionMessage, source, stackTrace, targetSite, helpLink))
            form.ShowDialog();
    }

    /// <summary>Escapes a text for the HTML page of the error window (the second argument is unused).</summary>
    public static string TranslateSpecialChars(string text, CONFIGURATION config)
    {
        return WebUtility.HtmlEncode(text);
    }

    /// <summary>A hash of a text that stays the same from run to run (the ID of an error report).</summary>
    public static int GetHashCode(string text)
    {
        int hash = 0;
        foreach (char c in text)
            hash = unchecked(hash * 31 + c);
        return hash;
    }

    /// <summary>tortetro.exe in the install folder: the autostart entry, the shell verbs and the desktop
    /// link point at it, and the downloaded setup is started with it as the program to start again.</summary>
    public static string GetProgramFile()
    {
        return FilePath() + "tortetro.exe";
    }

    private static Form[] topMostForms = new Form[0];

    /// <summary>Before a dialog of a topmost window: the open topmost windows step back, so the dialog is seen.</summary>
    public static void StepBackTopMostForms()
    {
        topMostForms = Application.OpenForms.Cast<Form>().Where(f => f.TopMost).ToArray();
        foreach (Form form in topMostForms)
            form.TopMost = false;
    }

    /// <summary>After the dialog: the windows StepBackTopMostForms stepped back are topmost again.</summary>
    public static void RestoreTopMostForms()
    {
        foreach (Form form in topMostForms)
            form.TopMost = true;
        topMostForms = new Form[0];
    }

    /// <summary>At start: with UPDATE.AUTOUPDATE on, shows the update window unless it ran today already.</summary>
    public static void CheckForUpdate(CONFIGURATION config)
    {
        if (config.UPDATE[0].AUTOUPDATE && (config.UPDATE[0].IsLASTUPDATEDATETIMENull() || config.UPDATE[0].LASTUPDATEDATETIME.Date != DateTime.Today))
            using (FormUpdate form = new FormUpdate(config))
                form.ShowDialog();
    }
}
