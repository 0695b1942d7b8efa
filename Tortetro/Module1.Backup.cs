using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Tortetro;

/// <summary>
/// Backups of the glossaries, made at the start of tortetro.exe as the Backup tab of the
/// options sets them (BACKUP.TIME, BACKUP.PATH, BACKUP.MAXBACKUPS).
/// </summary>
public static partial class Module1
{
    /// <summary>Name of a backup folder under BACKUP.PATH: the time it was made.</summary>
    private const string BackupFolderFormat = "yyyy-MM-dd_HH-mm-ss";

    /// <summary>
    /// Makes a backup of the glossary root when one is due: BACKUP.TIME is the index of the
    /// options' choice "Manuell" (never), "Automatisch nach einer Stunde", "... 6 Studen",
    /// "... einem Tag", "... drei Tagen", "... einer Woche", "... zwei Wochen", "... einem Monat",
    /// counted from the newest backup. An empty or unwritable BACKUP.PATH is asked for with
    /// FormBackupChangePath (Ok saves the configuration, Abbruch skips the backup). Then the
    /// oldest backups beyond BACKUP.MAXBACKUPS (0 = unbegrenzt) are deleted.
    /// </summary>
    public static void Backup(CONFIGURATION config)
    {
        CONFIGURATION.BACKUPRow backup = config.BACKUP[0];
        if (backup.TIME == 0)
            return;
        string target = null;
        while (target == null)
        {
            if (backup.PATH.Trim() != "" && Directory.Exists(backup.PATH))
            {
                string[] backups = GetBackups(backup.PATH);
                if (backups.Length > 0 && DateTime.Now < NextBackup(BackupTime(backups[backups.Length - 1]), backup.TIME))
                    return;
                try
                {
                    target = Directory.CreateDirectory(Path.Combine(backup.PATH, DateTime.Now.ToString(BackupFolderFormat, CultureInfo.InvariantCulture))).FullName;
                }
                catch (UnauthorizedAccessException) { }
                catch (IOException) { }
            }
            if (target == null)
            {
                using (FormBackupChangePath form = new FormBackupChangePath(config))
                {
                    if (form.ShowDialog() != DialogResult.OK)
                        return;
                }
                SaveUserSettings(config);
            }
        }
        if (Directory.Exists(GetGlossarDir(config)))
            CopyFolder(GetGlossarDir(config), target, Path.GetDirectoryName(target));
        if (backup.MAXBACKUPS > 0)
        {
            string[] backups = GetBackups(backup.PATH);
            for (int i = 0; i < backups.Length - backup.MAXBACKUPS; i++)
                Directory.Delete(backups[i], true);
        }
    }

    /// <summary>The backup folders under a path, oldest first.</summary>
    private static string[] GetBackups(string path)
    {
        System.Collections.Generic.List<string> backups = new System.Collections.Generic.List<string>();
        foreach (string folder in Directory.GetDirectories(path))
        {
            DateTime time;
            if (DateTime.TryParseExact(Path.GetFileName(folder), BackupFolderFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                backups.Add(folder);
        }
        backups.Sort(StringComparer.Ordinal);
        return backups.ToArray();
    }

    private static DateTime BackupTime(string folder)
    {
        return DateTime.ParseExact(Path.GetFileName(folder), BackupFolderFormat, CultureInfo.InvariantCulture);
    }

    /// <summary>When the backup after one made at a given time is due, for a BACKUP.TIME of 1 to 7.</summary>
    private static DateTime NextBackup(DateTime last, short time)
    {
        switch (time)
        {
            case 1: return last.AddHours(1);
            case 2: return last.AddHours(6);
            case 3: return last.AddDays(1);
            case 4: return last.AddDays(3);
            case 5: return last.AddDays(7);
            case 6: return last.AddDays(14);
            default: return last.AddMonths(1);
        }
    }

    /// <summary>Copies a folder into target, leaving out the backup folder and the backup being made when they lie inside it.</summary>
    private static void CopyFolder(string source, string target, string backupFolder)
    {
        Directory.CreateDirectory(target);
        foreach (string file in Directory.GetFiles(source))
            File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
        foreach (string folder in Directory.GetDirectories(source))
            if (Path.GetFullPath(folder) != backupFolder && Path.GetFullPath(folder) != target)
                CopyFolder(folder, Path.Combine(target, Path.GetFileName(folder)), backupFolder);
    }
}
