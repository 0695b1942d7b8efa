using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Tortetro;

/// <summary>
/// The program's shared helpers: configuration, folders and the shell integration that the
/// configuration wizard sets up and the uninstaller removes. Tortetro, the wizard and the
/// uninstaller call it from their own namespaces.
/// </summary>
public static partial class Module1
{
    /// <summary>The configuration tortetro.exe runs with (set by LoadUserSettings).</summary>
    public static CONFIGURATION Configuration;

    private const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
    private const string PreloadKey = "Keyboard Layout\\Preload";
    private const string TortetroKey = "SOFTWARE\\Tortetro";
    private static readonly string[] ShellVerbExtensions = { ".rtf", ".csv", ".txt" };

    /// <summary>The install folder (the folder of the exes), with a trailing separator.</summary>
    public static string FilePath()
    {
        return WithSeparator(AppDomain.CurrentDomain.BaseDirectory);
    }

    /// <summary>The user's configuration folder (saved configuration, fehler.log), with a trailing separator.</summary>
    public static string GetConfigDir()
    {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Tortetro");
        Directory.CreateDirectory(dir);
        return WithSeparator(dir);
    }

    /// <summary>The default configuration shipped in the install folder.</summary>
    public static string GetDefaultConfigFile()
    {
        return Path.Combine(FilePath() + "daten", "konfiguration.xml");
    }

    /// <summary>The user's saved configuration.</summary>
    public static string GetUserConfigFile()
    {
        return GetConfigDir() + "konfiguration.xml";
    }

    /// <summary>
    /// Loads the user's saved configuration, or the default one when the user has none yet,
    /// and keeps it as the program's configuration.
    /// </summary>
    public static CONFIGURATION LoadUserSettings()
    {
        CONFIGURATION config = new CONFIGURATION();
        config.ReadXml(File.Exists(GetUserConfigFile()) ? GetUserConfigFile() : GetDefaultConfigFile());
        config.AcceptChanges();
        Configuration = config;
        return config;
    }

    /// <summary>Writes the whole configuration to the user's configuration file.</summary>
    public static void SaveUserSettings(CONFIGURATION config)
    {
        config.WriteXml(GetUserConfigFile());
    }

    /// <summary>
    /// The glossary root, with a trailing separator: EDITOR.GLOSSARPATH, or a folder under the
    /// user's data folder when that is empty.
    /// </summary>
    public static string GetGlossarDir(CONFIGURATION config)
    {
        string path = config.EDITOR.Count > 0 ? config.EDITOR[0].GLOSSARPATH : "";
        if (path.Trim() == "")
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tortetro", "Glossare");
        return WithSeparator(path);
    }

    /// <summary>
    /// The glossary root that tortetro.exe uses: the user's saved configuration's when there is
    /// one, the given configuration's otherwise.
    /// </summary>
    public static string GetUserGlossarDir(CONFIGURATION config)
    {
        return GetGlossarDir(File.Exists(GetUserConfigFile()) ? LoadUserSettings() : config);
    }

    private static string WithSeparator(string path)
    {
        return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
    }

    // Special folders. Mono answers "" for the start menus and the common desktop; the
    // freedesktop folders stand in for them there, so each helper returns a real folder.
    private static string Folder(Environment.SpecialFolder folder, string fallback)
    {
        string path = Environment.GetFolderPath(folder);
        if (path == "")
            path = fallback;
        try { Directory.CreateDirectory(path); } catch (Exception) { }
        return path;
    }

    public static string GetUserStartmenuFolder()
    {
        return Folder(Environment.SpecialFolder.StartMenu, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "applications"));
    }

    public static string GetCommonStartmenuFolder()
    {
        return Folder(Environment.SpecialFolder.CommonStartMenu, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "applications"));
    }

    public static string GetUserDesktopFolder()
    {
        return Folder(Environment.SpecialFolder.DesktopDirectory, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Desktop"));
    }

    public static string GetCommonDesktopFolder()
    {
        return Folder(Environment.SpecialFolder.CommonDesktopDirectory, GetUserDesktopFolder());
    }

    /// <summary>Sets (enable) or removes the autostart entry of tortetro.exe, for all users or the current one.</summary>
    public static void SetAutostart(bool enable, bool allUsers)
    {
        try
        {
            using (RegistryKey key = (allUsers ? Registry.LocalMachine : Registry.CurrentUser).CreateSubKey(RunKey))
            {
                if (enable)
                    key.SetValue("Tortetro", "\"" + GetProgramFile() + "\"");
                else
                    key.DeleteValue("Tortetro", false);
            }
        }
        catch (UnauthorizedAccessException) { }
        catch (System.Security.SecurityException) { }
    }

    /// <summary>Adds the shell verb "Als Glossar importieren" for a file ending (.rtf, .csv, .txt).</summary>
    public static void AddShellVerb(string extension)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Classes\\SystemFileAssociations\\" + extension + "\\shell\\Tortetro"))
        {
            key.SetValue("", "Als Glossar importieren");
            using (RegistryKey command = key.CreateSubKey("command"))
                command.SetValue("", "\"" + GetProgramFile() + "\" \"%1\"");
        }
    }

    /// <summary>Removes the shell verbs of every file ending.</summary>
    public static void RemoveShellVerbs()
    {
        foreach (string extension in ShellVerbExtensions)
        {
            try { Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\SystemFileAssociations\\" + extension + "\\shell\\Tortetro"); }
            catch (ArgumentException) { }
        }
    }

    /// <summary>
    /// Adds a keyboard layout (LANGUAGES.NUMBER) to the user's input languages and records it as
    /// one that Tortetro added. True when it was added, so a restart is needed.
    /// </summary>
    public static bool AddInputLanguage(string number)
    {
        using (RegistryKey preload = Registry.CurrentUser.CreateSubKey(PreloadKey))
        using (RegistryKey added = Registry.CurrentUser.CreateSubKey(TortetroKey + "\\Preload"))
        {
            int free = 1;
            foreach (string name in preload.GetValueNames())
            {
                if (number.Equals(preload.GetValue(name) as string, StringComparison.OrdinalIgnoreCase))
                    return false;
                int index;
                if (int.TryParse(name, out index) && index >= free)
                    free = index + 1;
            }
            preload.SetValue(free.ToString(), number);
            added.SetValue(free.ToString(), number);
            return true;
        }
    }

    /// <summary>
    /// Resets the input-language settings: removes the keyboard layouts that Tortetro added.
    /// True when one was removed, so a restart is needed.
    /// </summary>
    public static bool RemoveInputLanguages()
    {
        bool changed = false;
        using (RegistryKey added = Registry.CurrentUser.OpenSubKey(TortetroKey + "\\Preload", true))
        {
            if (added == null)
                return false;
            using (RegistryKey preload = Registry.CurrentUser.OpenSubKey(PreloadKey, true))
            {
                foreach (string name in added.GetValueNames())
                {
                    if (preload != null && preload.GetValue(name) != null && preload.GetValue(name).Equals(added.GetValue(name)))
                    {
                        preload.DeleteValue(name, false);
                        changed = true;
                    }
                    added.DeleteValue(name, false);
                }
            }
        }
        return changed;
    }

    // Registration. No key check exists in the program, so no name/code pair is accepted here;
    // the lookups read what a registration would have stored under SOFTWARE\Tortetro.

    /// <summary>Registers a name and code for all users or the current one. Refuses every pair.</summary>
    public static bool RegisterUser(string name, string code, bool allUsers)
    {
        return false;
    }

    /// <summary>The registered name ([0]) and code ([1]) for all users or the current one, or null.</summary>
    public static string[] GetRegisteredUser(bool allUsers)
    {
        using (RegistryKey key = (allUsers ? Registry.LocalMachine : Registry.CurrentUser).OpenSubKey(TortetroKey))
        {
            if (key == null || key.GetValue("RegisteredTo") == null)
                return null;
            return new string[] { key.GetValue("RegisteredTo").ToString(), Convert.ToString(key.GetValue("Code")) };
        }
    }

    /// <summary>The registration of the current user, else that of all users, or null.</summary>
    public static string[] GetRegisteredUser()
    {
        return GetRegisteredUser(false) ?? GetRegisteredUser(true);
    }

    /// <summary>The registered name, or null when the program is not registered.</summary>
    public static string ek()
    {
        string[] user = GetRegisteredUser();
        return user == null ? null : user[0];
    }

    /// <summary>The registered name as stored in the registry, or null.</summary>
    public static string _GetRegistryValue_RegisteredTo()
    {
        return ek();
    }

    // Languages: the LANGUAGES table names each language and its flag image in daten/.

    /// <summary>Fills a combo box with the names of the enabled languages.</summary>
    public static void InitializeLanguageBox(System.Windows.Forms.ComboBox box, CONFIGURATION config)
    {
        box.Items.Clear();
        for (int i = 0; i < config.LANGUAGES.Count; i++)
        {
            if (config.LANGUAGES[i].IsDISABLEDNull() || !config.LANGUAGES[i].DISABLED)
                box.Items.Add(config.LANGUAGES[i].NAME);
        }
    }

    /// <summary>The flag image file of a language (relative to the graphics folder), or "" for an unknown one.</summary>
    public static string GetLanguageImage(string languageName, CONFIGURATION config)
    {
        for (int i = 0; i < config.LANGUAGES.Count; i++)
        {
            if (string.Equals(config.LANGUAGES[i].NAME, languageName, StringComparison.OrdinalIgnoreCase))
                return config.LANGUAGES[i].IMAGE;
        }
        return "";
    }

    /// <summary>Shows the flag of a language, or nothing for "Alle Sprachen" and unknown text.</summary>
    public static void SetLanguageIcon(PictureBox box, string languageName, CONFIGURATION config)
    {
        string file = GetLanguageImage(languageName, config);
        if (box.Image != null)
            box.Image.Dispose();
        box.Image = file != "" && File.Exists(FilePath() + "daten" + Path.DirectorySeparatorChar + file)
            ? Image.FromFile(FilePath() + "daten" + Path.DirectorySeparatorChar + file) : null;
    }
}
