using System;
using System.Windows.Forms;
using Tortetro;

/// <summary>
/// Glossary helpers of the editor: the data root and the bracket around file dialogs.
/// </summary>
public static partial class Module1
{
    /// <summary>How many file dialogs are open now (the brackets may nest).</summary>
    private static int MultiPrintFilesCount = 0;

    /// <summary>
    /// The glossary root with a trailing separator (the code appends "temp\"); null means the
    /// program's configuration.
    /// </summary>
    public static string _GetPath(CONFIGURATION config)
    {
        return GetGlossarDir(config != null ? config : Configuration);
    }

    /// <summary>
    /// Called before a file dialog or the start wizard opens: the first call moves an open
    /// options window (always on top) out of the way, so it cannot cover the dialog.
    /// </summary>
    public static void OpenMultiPrintFiles()
    {
        MultiPrintFilesCount++;
        if (MultiPrintFilesCount == 1 && Application.OpenForms["FormOptions"] != null)
            ((FormOptions)Application.OpenForms["FormOptions"]).MinimizeTopMost();
    }

    /// <summary>
    /// Called after the dialog: when the last open bracket closes, the options window comes
    /// back. Further calls (the editor calls it twice on some paths) do nothing.
    /// </summary>
    public static void CloseMultiPrintFiles()
    {
        if (MultiPrintFilesCount == 0)
            return;
        MultiPrintFilesCount--;
        if (MultiPrintFilesCount == 0 && Application.OpenForms["FormOptions"] != null)
            ((FormOptions)Application.OpenForms["FormOptions"]).RestoreTopMost();
    }
}
