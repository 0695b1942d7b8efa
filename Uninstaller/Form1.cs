/*
 * Uninstalls Tortetro from the install folder passed to the constructor, driven by a small
 * WinForms dialog. When the form is shown, it polls for the "Tortetro" mutex until the application
 * is closed or the user gives up. The uninstall click reads daten/uninstaller.log and deletes the
 * listed files and folders. It then removes, on request, user glossary folders, followed by
 * shortcuts, autostart, shell verbs and registry keys, and it offers to delete extra start menu
 * entries it finds. The fields dontAsk and restart carry state from those handlers to FormClosing.
 * The button text "Fertig" marks a finished run.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Uninstaller {
	public class Form1 : System.Windows.Forms.Form {
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox checkBox;
		private System.Windows.Forms.Button buttonUninstall;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Set to true when the user cancels at the running-process prompt, so FormClosing skips
		/// the abort question. It is reset to false once the check passes.
		/// </summary>
		private bool dontAsk = false;
		/// <summary>
		/// Set only by buttonUninstall_Click when input languages were removed. FormClosing reads
		/// it to refresh settings or offer a reboot.
		/// </summary>
		private bool restart = false;
		/// <summary>
		/// Install root taken from the constructor argument. Every path in the uninstaller log is
		/// relative to it.
		/// </summary>
		private string TortetroPath;
		private Tortetro.CONFIGURATION config;
		public Form1(string arg) {
			InitializeComponent();
			TortetroPath = arg;

			// config is later passed to Module1.GetUserGlossarDir when glossaries are removed, so
			// that step depends on this load.
			config = new Tortetro.CONFIGURATION();
			//Standardkonfiguration in Objekt laden
			try { config.ReadXml(TortetroPath + "/daten/konfiguration.xml"); }
			catch(Exception) {
				if(MessageBox.Show("Die Standardkonfigurationsdatei konnte nicht geladen werden.\r\nMöglicherweise liegt dies an einer fehlerhaften Installation. Es wird empfohlen den Tortetro erneut zu installieren.", "Tortetro - Konfigurationsassistent", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK) { Close(); }
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// With disposing true, config and components are released, and the finally block still
			// runs base.Dispose if either of them throws.
			if( disposing ) {
				try {
					if(config != null)
						config.Dispose();
					if(components != null) 
						components.Dispose();
				} finally { base.Dispose( disposing ); }
			} else base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.buttonClose = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.listBox = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkBox = new System.Windows.Forms.CheckBox();
			this.buttonUninstall = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonClose.Location = new System.Drawing.Point(412, 326);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(89, 25);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Abbrechen";
			this.buttonClose.UseVisualStyleBackColor = false;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(118, 296);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(383, 15);
			this.progressBar.TabIndex = 6;
			// 
			// listBox
			// 
			this.listBox.FormattingEnabled = true;
			this.listBox.Location = new System.Drawing.Point(118, 9);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(383, 238);
			this.listBox.TabIndex = 7;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(-5, 317);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(524, 4);
			this.panel1.TabIndex = 8;
			// 
			// checkBox
			// 
			this.checkBox.AutoSize = true;
			this.checkBox.Location = new System.Drawing.Point(118, 257);
			this.checkBox.Name = "checkBox";
			this.checkBox.Size = new System.Drawing.Size(279, 17);
			this.checkBox.TabIndex = 9;
			this.checkBox.Text = "Glossare, Vokabelkästen und Einstellungen entfernen";
			this.checkBox.UseVisualStyleBackColor = true;
			this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// buttonUninstall
			// 
			this.buttonUninstall.BackColor = System.Drawing.Color.Transparent;
			this.buttonUninstall.Location = new System.Drawing.Point(317, 326);
			this.buttonUninstall.Name = "buttonUninstall";
			this.buttonUninstall.Size = new System.Drawing.Size(89, 25);
			this.buttonUninstall.TabIndex = 4;
			this.buttonUninstall.Text = "Deinstallieren";
			this.buttonUninstall.UseVisualStyleBackColor = false;
			this.buttonUninstall.Click += new System.EventHandler(this.buttonUninstall_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(10, 9);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(98, 302);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(116, 281);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "Installationsfortschritt";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(513, 360);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.checkBox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.listBox);
			this.Controls.Add(this.buttonUninstall);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Tortetro - Deinstallieren";
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private void buttonClose_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void Form1_Shown(object sender, System.EventArgs e) {
			bool check = false;
			restart = false;
			// The mutex named "Tortetro" exists only while the application runs. OK repeats
			// the check, and Cancel closes without the abort prompt.
			while(!check) {
				listBox.Items.Clear();
				listBox.Items.Add("Überprüfe auf laufenden Prozess...");
				try {
					// OpenExisting throws WaitHandleCannotBeOpenedException when no mutex of that
					// name exists, which ends the loop. Close releases the handle that was just
					// opened.
					Mutex.OpenExisting("Tortetro").Close();
					if(MessageBox.Show("Der Tortetro wird momentan ausgeführt. Um die Deinstallation ausführen zu können muss der Tortetro geschlossen sein.", "Uninstaller", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) { dontAsk = true; Close(); return; }
				} catch(WaitHandleCannotBeOpenedException) { check = true; }
                // Lets the form repaint and handle messages between retries.
                Application.DoEvents();
			}
			dontAsk = false;
			listBox.Items.Clear();
			listBox.Items.Add("Klicken Sie 'Deinstallieren' um den");
			listBox.Items.Add("Tortetro von Ihrem System zu entfernen.");
		}
		/// <summary>
		/// Deletes every file under root + relativePath, recurses into subfolders, then removes the
		/// folder itself, logging each item and appending " -&gt; fehlgeschlagen" on failure. A
		/// null relativePath means root itself. Directory.Delete here is non-recursive, so a folder
		/// is removed only if all its contents went first. Listing errors are swallowed so the walk
		/// goes on.
		/// </summary>
		private void DeleteRecursive(string root, string relativePath) {
			string path = root;
			if(relativePath != null) path = root + relativePath;
			
			try {
				string[] files = Directory.GetFiles(path);
				for(int i=0; i<files.Length;i++) {
					string cfile = files[i];
					try {
						File.Delete(cfile);
						// Displayed names start at the last separator of root, so entries read
						// like "\Latein\x.xml".
						listBox.SelectedIndex = listBox.Items.Add("Entferne " + cfile.Substring(root.LastIndexOf(Path.DirectorySeparatorChar, root.Length-1)));
					} catch(Exception) { listBox.SelectedIndex = listBox.Items.Add("Entferne " + cfile.Substring(root.LastIndexOf(Path.DirectorySeparatorChar, root.Length-1)) + " -> fehlgeschlagen"); }
				}
			} catch(Exception) {}
			
			try { 
				string[] dirs = Directory.GetDirectories(path);
				for(int i=0; i<dirs.Length;i++) {
					string cdir = dirs[i];
					// The relative part keeps its leading separator, so root + relativePath
					// rebuilds the full path. For example, root "C:\G" and "C:\G\a\b" give "\a\b".
					try { DeleteRecursive(root, cdir.Substring(root.Length)); } catch(Exception) {}
				}
				try {
					Directory.Delete(path);
					listBox.SelectedIndex = listBox.Items.Add("Entferne " + path.Substring(root.LastIndexOf(Path.DirectorySeparatorChar, root.Length-1)));
				} catch(Exception) { listBox.SelectedIndex = listBox.Items.Add("Entferne " + path.Substring(root.LastIndexOf(Path.DirectorySeparatorChar, root.Length-1)) + " -> fehlgeschlagen"); }
			} catch(Exception) {}
		}

		private void buttonUninstall_Click(object sender, System.EventArgs e) {
			string[] lines = null;
			listBox.Items.Clear();
			// A click after a finished run only closes the form.
			if(buttonUninstall.Text == "Fertig") { Close(); return; }
			checkBox.Enabled = false;
			// If the log cannot be read, lines stays null, and lines.Length below throws into the
			// outer catch, which reports the error and disables the button.
			try { lines = File.ReadAllLines(TortetroPath+"/daten/uninstaller.log"); } catch(Exception ex) { MessageBox.Show("Die Informationen für den Uninstaller konnten nicht geladen werden.\r\n---\r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			try {
				progressBar.Minimum = 0;
				// The maximum counts every log line, but only successful F, D and S deletions
				// advance the bar.
				progressBar.Maximum = lines.Length;
				progressBar.Value = 0;
				foreach(string cl in lines) {
					// Each line holds a one-letter command at index 0, skips index 1, and the path
					// starts at index 2. For example "F daten/x.xml" gives cmd "F" and fp
					// "daten/x.xml". A line shorter than two characters throws and ends the whole
					// run in the outer catch.
					string cmd = cl.Substring(0,1);
					string fp = cl.Substring(2);
					if(cmd == "F") {
						try { File.Delete(TortetroPath+"/"+fp); progressBar.Value++; listBox.SelectedIndex = listBox.Items.Add("Entferne " + fp); }
						catch(Exception) { listBox.SelectedIndex = listBox.Items.Add("Entferne " + fp + " -> fehlgeschlagen"); }
					}
				}
				// After reversing, D entries are handled from the last logged to the first, so
				// folders logged after their parents are removed before them. The S pass also uses
				// this reversed order.
				Array.Reverse(lines);
				foreach(string cl in lines) {
					string cmd = cl.Substring(0,1);
					string fp = cl.Substring(2);
					if(cmd == "D") {
						try { Directory.Delete(TortetroPath+"/"+fp, true); progressBar.Value++; listBox.SelectedIndex = listBox.Items.Add("Entferne " + fp); }
						catch(Exception) { listBox.SelectedIndex = listBox.Items.Add("Entferne " + fp + " -> fehlgeschlagen"); }
					}
				}
				// S entries are deleted only after the logged folders have gone.
				foreach(string cl in lines) {
					string cmd = cl.Substring(0,1);
					string fp = cl.Substring(2);
					if(cmd == "S") {
						try { File.Delete(TortetroPath+"/"+fp); progressBar.Value++; listBox.SelectedIndex = listBox.Items.Add("Entferne " + fp); }
						catch(Exception) { listBox.SelectedIndex = listBox.Items.Add("Entferne " + fp + " -> fehlgeschlagen"); }
					}
				}
				// The root is removed only if no file remains anywhere beneath it; empty
				// subfolders do not block this.
				if(Directory.GetFiles(TortetroPath, "*", SearchOption.AllDirectories).Length == 0)
				{ try { Directory.Delete(TortetroPath, true); listBox.SelectedIndex = listBox.Items.Add("Entferne Root"); } catch(Exception) { listBox.SelectedIndex = listBox.Items.Add("Entferne Root -> fehlgeschlagen"); } }

				if(checkBox.Checked == true) {
					listBox.SelectedIndex = listBox.Items.Add("Entferne Glossare und Vokabelkästen");
					// This call is not inside its own try, so a missing glossary folder skips
					// every later step through the outer catch.
					string[] dirs = Directory.GetDirectories(Module1.GetUserGlossarDir(config));
					foreach(string cdir in dirs) {
						try {
							int lenStart = cdir.LastIndexOf(Path.DirectorySeparatorChar)+1; // +1 for not showing the separator
							string cname = cdir.Substring(lenStart);
							// Only a subfolder holding an XML file named after itself, such as
							// "Latein" containing "Latein.xml", is deleted; other folders are
							// left.
							if(File.Exists(cdir+"/"+cname+".xml")) { DeleteRecursive(cdir, null); }
						} catch(Exception) {}
					}
					// "temp" is appended to the returned path with no separator added.
					DeleteRecursive(Module1.GetUserGlossarDir(config)+"temp",null);
				}
				listBox.SelectedIndex = listBox.Items.Add("Entferne Startmenüverknüpfungen");
				// Shortcuts are removed from both the common and the per-user locations, and
				// failures are ignored.
				try { Directory.Delete(Module1.GetCommonStartmenuFolder() + "/Tortetro", true); } catch(Exception) {}
				try { Directory.Delete(Module1.GetUserStartmenuFolder() + "/Tortetro", true); } catch(Exception) {}
				listBox.SelectedIndex = listBox.Items.Add("Entferne Desktopverknüpfungen");
				try { File.Delete(Module1.GetCommonDesktopFolder() + "/Tortetro.lnk"); } catch(Exception) {}
				try { File.Delete(Module1.GetUserDesktopFolder() + "/Tortetro.lnk"); } catch(Exception) {}
				listBox.Items.Add("Spracheinstellungen zurücksetzen");
				// Only a true result from RemoveInputLanguages() asks for a restart when the form closes. Exceptions
				// leave restart unchanged.
				try { if(Module1.RemoveInputLanguages() == true) { restart = true; } } catch(Exception) {}
				listBox.SelectedIndex = listBox.Items.Add("Entferne Autostarteintrag");
				// Called once with each value of the second argument.
				Module1.SetAutostart(false,false);
				Module1.SetAutostart(false,true);
				listBox.SelectedIndex = listBox.Items.Add("Entferne Shellverknüpfungen");
				try { Module1.RemoveShellVerbs(); } catch(Exception) {}
				
				listBox.SelectedIndex = listBox.Items.Add("Entferne Registryeinträge");
				// Both hives are tried; a missing key or denied access is ignored.
				try { Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Tortetro"); } catch(Exception) {}
				try { Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\Tortetro"); } catch(Exception) {}
				listBox.SelectedIndex = listBox.Items.Add("Entferne Uninstallerverweis");
				// With false, a missing key does not throw. A key that still has subkeys throws,
				// and that exception is ignored.
				try { Registry.LocalMachine.DeleteSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\Tortetro", false); } catch(Exception) {}
				
				// Folders named Tortetro anywhere under the start menu roots, and Tortetro.lnk
				// files in the loops below, are each offered for deletion, with No as the default.
				// The message shows the path relative to the root. These enumerations have no
				// local try, so an access error ends the run in the outer catch.
				foreach(string cf in Directory.GetDirectories(Module1.GetUserStartmenuFolder(), "Tortetro", SearchOption.AllDirectories)) {
					string cfl = cf.Substring(Module1.GetUserStartmenuFolder().Length);
					if(MessageBox.Show("Es wurden ein weiterer manuell erstellter Startmenüeintrag gefunden:\r\n" + cfl + "\r\nSoll dieser entfernt werden?","Frage",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
						listBox.SelectedIndex = listBox.Items.Add("Entferne manuellen Startmenüeintrag");
						try { Directory.Delete(cf, true); } catch(Exception) {}
					}
				}
				foreach(string cf in Directory.GetDirectories(Module1.GetCommonStartmenuFolder(), "Tortetro", SearchOption.AllDirectories)) {
					string cfl = cf.Substring(Module1.GetCommonStartmenuFolder().Length);
					if(MessageBox.Show("Es wurden ein weiterer manuell erstellter Startmenüeintrag gefunden:\r\n" + cfl + "\r\nSoll dieser entfernt werden?","Frage",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
						listBox.SelectedIndex = listBox.Items.Add("Entferne manuellen Startmenüeintrag");
						try { Directory.Delete(cf, true); } catch(Exception) {}
					}
				}
				foreach(string cf in Directory.GetFiles(Module1.GetUserStartmenuFolder(), "Tortetro.lnk", SearchOption.AllDirectories)) {
					string cfl = cf.Substring(Module1.GetUserStartmenuFolder().Length);
					if(MessageBox.Show("Es wurden ein weiterer manuell erstellter Startmenüeintrag gefunden:\r\n" + cfl + "\r\nSoll dieser entfernt werden?","Frage",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
						listBox.SelectedIndex = listBox.Items.Add("Entferne manuellen Startmenüeintrag");
						try { File.Delete(cf); } catch(Exception) {}
					}
				}
				foreach(string cf in Directory.GetFiles(Module1.GetCommonStartmenuFolder(), "Tortetro.lnk", SearchOption.AllDirectories)) {
					string cfl = cf.Substring(Module1.GetCommonStartmenuFolder().Length);
					if(MessageBox.Show("Es wurden ein weiterer manuell erstellter Startmenüeintrag gefunden:\r\n" + cfl + "\r\nSoll dieser entfernt werden?","Frage",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
						listBox.SelectedIndex = listBox.Items.Add("Entferne manuellen Startmenüeintrag");
						try { File.Delete(cf); } catch(Exception) {}
					}
				}
				
				// Disabling Close and showing "Fertig" leave the uninstall button as the way out,
				// and FormClosing then skips the abort question.
				buttonClose.Enabled = false;
				buttonUninstall.Text = "Fertig";
			} catch(Exception ex) {
				MessageBox.Show("Beim Entfernen der Daten ist ein Fehler aufgetreten.\r\n---\r\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A disabled button also makes FormClosing skip the abort question.
				buttonUninstall.Enabled = false;
			}
		}

		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// The abort question appears only when the user closes the form, the process check was
			// not cancelled, and the run is neither finished nor failed. Answering No keeps the
			// form open.
			if(dontAsk == false && e.CloseReason == CloseReason.UserClosing 
			   && buttonUninstall.Text != "Fertig" && buttonUninstall.Enabled == true) {
				if(MessageBox.Show("Sind Sie sicher, dass Sie die Deinstallation abbrechen wollen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { e.Cancel = true; }
			} else {
				if(restart == true) {
					// On NT with major version 5, per-user system parameters are refreshed through
					// rundll32. Other systems are offered a reboot instead.
					if(Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5) {
						System.Diagnostics.Process.Start("RUNDLL32.EXE", "USER32.DLL,UpdatePerUserSystemParameters ,1 ,True");
					} else {
						if(MessageBox.Show("Es wurden Einstellungen an den Eingabegebietsschemen geändert. Um diese Einstellungen zu aktivieren muss der Computer neugestartet werden.", "Tortetro - Konfigurationsassistent", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK) {
							System.Diagnostics.Process.Start("SHUTDOWN", "/r");
						}
					}
				}
			}
		}

		private void checkBox_CheckedChanged(object sender, System.EventArgs e) {
			// Removal must be confirmed, and No unchecks the box. Unchecking raises this event
			// again, but with Checked false, so no prompt appears.
			if(checkBox.Checked == true) {
				if(MessageBox.Show("Alle Glossare und Vokabelkästen werden entfernt. Sofern Sie Glossare mit anderen Benutzern auf diesem Computer oder über Netzwerk teilen, gehen diese ebenfalls verloren!\r\nSind Sie sicher?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
					checkBox.Checked = false;
				}
			}
		}
	}
}
