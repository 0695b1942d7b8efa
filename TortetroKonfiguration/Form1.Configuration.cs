using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TortetroKonfiguration
{
  public partial class Form1
  {
    /// <summary>
    /// Each language box with its keyboard-layout box. The text of a language box is the NAME of
    /// its row in LANGUAGES.
    /// </summary>
    private CheckBox[][] LanguageBoxes()
    {
      return new CheckBox[][] {
        new CheckBox[] { checkBoxBulgarisch, checkBoxTastaturLayoutBulgarisch },
        new CheckBox[] { checkBoxDaenisch, checkBoxTastaturLayoutDaenisch },
        new CheckBox[] { checkBoxDeutsch, checkBoxTastaturLayoutDeutsch },
        new CheckBox[] { checkBoxEnglisch, checkBoxTastaturLayoutEnglisch },
        new CheckBox[] { checkBoxEnglischGB, checkBoxTastaturLayoutEnglischGB },
        new CheckBox[] { checkBoxEnglischUSA, checkBoxTastaturLayoutEnglischUSA },
        new CheckBox[] { checkBoxFinnisch, checkBoxTastaturLayoutFinnisch },
        new CheckBox[] { checkBoxFranzoesisch, checkBoxTastaturLayoutFranzoesisch },
        new CheckBox[] { checkBoxItalienisch, checkBoxTastaturLayoutItalienisch },
        new CheckBox[] { checkBoxNiederlaendisch, checkBoxTastaturLayoutNiederlaendisch },
        new CheckBox[] { checkBoxNorwegisch, checkBoxTastaturLayoutNorwegisch },
        new CheckBox[] { checkBoxPortugiesisch, checkBoxTastaturLayoutPortugiesisch },
        new CheckBox[] { checkBoxRussisch, checkBoxTastaturLayoutRussisch },
        new CheckBox[] { checkBoxSchwedisch, checkBoxTastaturLayoutSchwedisch },
        new CheckBox[] { checkBoxSpanisch, checkBoxTastaturLayoutSpanisch }
      };
    }

    private void Form1_Load(object sender, EventArgs e)
    {
      // The user's configuration when there is one, else the default one from daten/.
      firstConfig = !File.Exists(Module1.GetUserConfigFile());
      config = Module1.LoadUserSettings();
      if (!firstConfig)
      {
        // A reconfiguration starts from the user's choices and may restore the defaults.
        foreach (Tortetro.CONFIGURATION.LANGUAGESRow row in config.LANGUAGES)
        {
          foreach (CheckBox[] boxes in LanguageBoxes())
          {
            if (boxes[0].Text == row.NAME)
            {
              boxes[0].Checked = row.IsDISABLEDNull() || !row.DISABLED;
              boxes[1].Checked = row.AUTOCHANGE_INPUTLANGUAGE;
            }
          }
        }
        checkBoxAutoUpdate.Checked = config.UPDATE[0].AUTOUPDATE;
        textBoxGlossarPath.Text = config.EDITOR[0].GLOSSARPATH;
        panel1.Visible = true;
      }
      // A first configuration is left with the defaults; otherwise Cancel keeps everything.
      buttonStandard.Visible = firstConfig && !runGM;
      buttonCancel.Visible = !buttonStandard.Visible;
      // The designer checks radioButtonUserAll before hooking up its handler.
      radioButtonUserAll_CheckedChanged(radioButtonUserAll, EventArgs.Empty);
    }

    private void Form1_Shown(object sender, EventArgs e)
    {
      // Started from the options, tortetro.exe closes only after starting the wizard: wait until
      // it has ended (its mutex "Tortetro" is gone), as the uninstaller does.
      while (runGM)
      {
        try
        {
          Mutex.OpenExisting("Tortetro").Close();
        }
        catch (WaitHandleCannotBeOpenedException)
        {
          return;
        }
        Application.DoEvents();
        Thread.Sleep(100);
      }
    }

    /// <summary>
    /// Saves the configuration and sets up autostart, keyboard layouts, the desktop link and the
    /// shell verbs: from the pages, or with the defaults of the pages when standard is set.
    /// </summary>
    private void SetConfiguration(bool standard)
    {
      if (checkBoxRestoreOptions.Checked)
      {
        // Symbols, autocorrections, online search providers etc. go back to the shipped ones.
        config = new Tortetro.CONFIGURATION();
        config.ReadXml(Module1.GetDefaultConfigFile());
      }
      // The layouts, like the shell verbs below, are removed first and set again as chosen.
      Module1.RemoveInputLanguages();
      foreach (Tortetro.CONFIGURATION.LANGUAGESRow row in config.LANGUAGES)
      {
        foreach (CheckBox[] boxes in LanguageBoxes())
        {
          if (boxes[0].Text == row.NAME)
          {
            row.DISABLED = !(standard || boxes[0].Checked);
            row.AUTOCHANGE_INPUTLANGUAGE = !standard && boxes[0].Checked && boxes[1].Checked;
            if (row.AUTOCHANGE_INPUTLANGUAGE && !row.IsNUMBERNull())
            {
              Module1.AddInputLanguage(row.NUMBER);
            }
          }
        }
      }
      config.UPDATE[0].AUTOUPDATE = standard || checkBoxAutoUpdate.Checked;
      config.EDITOR[0].GLOSSARPATH = standard ? "" : textBoxGlossarPath.Text.Trim();
      Module1.SaveUserSettings(config);

      bool allUsers = standard || radioButtonUserAll.Checked;
      Module1.SetAutostart(standard || checkBoxAutostart.Checked, allUsers);
      if (standard || checkBoxLinkDesktop.Checked)
      {
        Module1.CreateDesktopLink(allUsers);
      }
      Module1.RemoveShellVerbs();
      if (standard || checkBoxLinkRTF.Checked) { Module1.AddShellVerb(".rtf"); }
      if (standard || checkBoxLinkCSV.Checked) { Module1.AddShellVerb(".csv"); }
      if (standard || checkBoxLinkTXT.Checked) { Module1.AddShellVerb(".txt"); }
    }
  }
}
