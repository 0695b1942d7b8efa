/*
 * Exercises Module1.Backup against a throw-away glossary root that holds one Englisch glossary
 * with a picture, with backups due hourly in a temp Backups folder. A due backup copies the
 * glossary tree into a new dated folder and deletes the oldest beyond MAXBACKUPS. A manual setting
 * or a recent enough backup leaves the folder as it was. A missing or empty backup path makes
 * Backup open FormBackupChangePath; AnswerDialog answers it from a timer, and the chosen path is
 * saved to the user configuration.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Tortetro;
using Tortetro.Tests;
using Xunit;

public class BackupTests : IDisposable
{
    private readonly string temp = TestSupport.Isolate("backup");
    private readonly CONFIGURATION config;

    public BackupTests()
    {
        Directory.CreateDirectory(Path.Combine(temp, "Glossare", "Englisch", "bilder"));
        File.WriteAllText(Path.Combine(temp, "Glossare", "Englisch", "Englisch.xml"), "<GLR1 />");
        File.WriteAllText(Path.Combine(temp, "Glossare", "Englisch", "bilder", "haus.png"), "png");
        config = Module1.LoadUserSettings();
        config.EDITOR[0].GLOSSARPATH = Path.Combine(temp, "Glossare");
        config.BACKUP[0].PATH = Path.Combine(temp, "Backups");
        config.BACKUP[0].TIME = 1; // "Automatisch nach einer Stunde"
    }

    public void Dispose()
    {
        Directory.Delete(temp, true);
    }

    /// <summary>
    /// Folder names are yyyy-MM-dd_HH-mm-ss stamps, so an ordinal sort puts them oldest first and
    /// the newest backup last.
    /// </summary>
    private string[] Backups(string path)
    {
        string[] folders = Directory.GetDirectories(path);
        Array.Sort(folders, StringComparer.Ordinal);
        return folders;
    }

    [Fact]
    public void DueBackupCopiesGlossariesAndDeletesOldestBeyondMaximum()
    {
        // The two old stamps make a backup due. With MAXBACKUPS 2, the new backup makes three, so
        // 2020-01-01 is deleted and 2020-02-01 stays first with the new backup after it.
        Directory.CreateDirectory(Path.Combine(temp, "Backups", "2020-01-01_00-00-00"));
        Directory.CreateDirectory(Path.Combine(temp, "Backups", "2020-02-01_00-00-00"));
        config.BACKUP[0].MAXBACKUPS = 2;

        Module1.Backup(config);

        string[] backups = Backups(Path.Combine(temp, "Backups"));
        Assert.Equal(2, backups.Length);
        Assert.Equal("2020-02-01_00-00-00", Path.GetFileName(backups[0]));
        Assert.Equal("<GLR1 />", File.ReadAllText(Path.Combine(backups[1], "Englisch", "Englisch.xml")));
        Assert.True(File.Exists(Path.Combine(backups[1], "Englisch", "bilder", "haus.png")));
    }

    [Fact]
    public void NoBackupWhenManuellOrNotDue()
    {
        // Two hours back is past the hourly setting of the constructor but short of a day. So only
        // TIME 0 and 3 are tried here, and neither may add a folder.
        string recent = DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd_HH-mm-ss");
        Directory.CreateDirectory(Path.Combine(temp, "Backups", recent));
        config.BACKUP[0].TIME = 0; // "Manuell"
        Module1.Backup(config);
        config.BACKUP[0].TIME = 3; // "Automatisch nach einem Tag"
        Module1.Backup(config);

        Assert.Equal(new[] { recent }, Array.ConvertAll(Backups(Path.Combine(temp, "Backups")), Path.GetFileName));
    }

    [Fact]
    public void BackupFolderInsideGlossaryRootIsLeftOut()
    {
        // With the backup folder inside the glossary root, the copy holds only Englisch and not
        // the Backups folder itself.
        config.BACKUP[0].PATH = Path.Combine(temp, "Glossare", "Backups");
        Directory.CreateDirectory(config.BACKUP[0].PATH);

        Module1.Backup(config);

        string[] backups = Backups(config.BACKUP[0].PATH);
        Assert.Single(backups);
        Assert.Equal(new[] { "Englisch" }, Array.ConvertAll(Directory.GetDirectories(backups[0]), Path.GetFileName));
        Assert.Equal("<GLR1 />", File.ReadAllText(Path.Combine(backups[0], "Englisch", "Englisch.xml")));
    }

    private void AnswerDialog(string path, string button)
    {
        // Backup shows the dialog modally, so the answer has to come from a WinForms timer, whose
        // ticks run on the UI thread inside the dialog's message loop.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is FormBackupChangePath)
                {
                    // The timer is stopped before the click, so the dialog is answered only once.
                    timer.Stop();
                    form.Controls.Find("textBoxBackupPath", true)[0].Text = path;
                    ((Button)form.Controls.Find(button, true)[0]).PerformClick();
                    return;
                }
            }
        };
        timer.Start();
    }

    [Fact]
    public void MissingPathIsAskedForSavedAndUsed()
    {
        string chosen = Path.Combine(temp, "Neu");
        Directory.CreateDirectory(chosen);
        // A path that does not exist makes Backup ask for another one.
        config.BACKUP[0].PATH = Path.Combine(temp, "Fehlt");
        AnswerDialog(chosen, "buttonOk");

        Module1.Backup(config);

        // The path is read back from the user configuration file, not from config, to show that
        // the choice was saved.
        CONFIGURATION saved = new CONFIGURATION();
        saved.ReadXml(Module1.GetUserConfigFile());
        Assert.Equal(chosen, saved.BACKUP[0].PATH);
        Assert.True(File.Exists(Path.Combine(Backups(chosen)[0], "Englisch", "Englisch.xml")));
    }

    [Fact]
    public void AbbruchSkipsBackupAndKeepsPath()
    {
        // An empty path asks as well. Cancel leaves it empty, and no user configuration file is
        // written.
        config.BACKUP[0].PATH = "";
        AnswerDialog(Path.Combine(temp, "Neu"), "buttonCancel");

        Module1.Backup(config);

        Assert.Equal("", config.BACKUP[0].PATH);
        Assert.False(File.Exists(Module1.GetUserConfigFile()));
    }
}
