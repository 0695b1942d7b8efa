/*
 * Fills a details list on Load with one row per glossary folder that reads without error, sorted
 * ascending by title text, and keeps each row's XML path in its Tag. The Open button is enabled
 * only while a row is selected, and a double-click on a selected row closes the dialog with OK.
 * After ShowDialog returns, the caller asks GetFileName for the chosen path. Load needs the
 * configuration passed to the constructor to locate the root folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// Lists the glossaries under the glossary root (title and languages) and lets the user pick
	/// one to open.
	/// </summary>
	public class FormGlossarOpen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewGlossars;
		private System.Windows.Forms.ColumnHeader columnHeaderTitle;
		private System.Windows.Forms.ColumnHeader columnHeaderLanguage1;
		private System.Windows.Forms.ColumnHeader columnHeaderLanguage2;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		private CONFIGURATION Configuration;

		public FormGlossarOpen(CONFIGURATION Configuration)
		{
			InitializeComponent();

			this.Configuration = Configuration;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.listViewGlossars = new System.Windows.Forms.ListView();
			this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLanguage1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLanguage2 = new System.Windows.Forms.ColumnHeader();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewGlossars
			// 
			this.listViewGlossars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewGlossars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderTitle,
			this.columnHeaderLanguage1,
			this.columnHeaderLanguage2});
			this.listViewGlossars.FullRowSelect = true;
			this.listViewGlossars.HideSelection = false;
			this.listViewGlossars.Location = new System.Drawing.Point(12, 12);
			this.listViewGlossars.MultiSelect = false;
			this.listViewGlossars.Name = "listViewGlossars";
			this.listViewGlossars.Size = new System.Drawing.Size(416, 220);
			this.listViewGlossars.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewGlossars.TabIndex = 0;
			this.listViewGlossars.UseCompatibleStateImageBehavior = false;
			this.listViewGlossars.View = System.Windows.Forms.View.Details;
			this.listViewGlossars.SelectedIndexChanged += new System.EventHandler(this.listViewGlossars_SelectedIndexChanged);
			this.listViewGlossars.DoubleClick += new System.EventHandler(this.listViewGlossars_DoubleClick);
			// 
			// columnHeaderTitle
			// 
			this.columnHeaderTitle.Text = "Titel";
			this.columnHeaderTitle.Width = 200;
			// 
			// columnHeaderLanguage1
			// 
			this.columnHeaderLanguage1.Text = "Sprache 1";
			this.columnHeaderLanguage1.Width = 100;
			// 
			// columnHeaderLanguage2
			// 
			this.columnHeaderLanguage2.Text = "Sprache 2";
			this.columnHeaderLanguage2.Width = 100;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(272, 240);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "Öffnen";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(353, 240);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Abbruch";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormGlossarOpen
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(440, 275);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.listViewGlossars);
			this.MinimizeBox = false;
			this.Name = "FormGlossarOpen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Glossar öffnen";
			this.Load += new System.EventHandler(this.FormGlossarOpen_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lists every folder of the glossary root that holds "&lt;folder&gt;/&lt;folder&gt;.xml", with the
		/// title and languages of its HEAD. Files that cannot be read are left out.
		/// </summary>
		private void FormGlossarOpen_Load(object sender, EventArgs e)
		{
			// A missing root leaves the list empty and the Open button disabled.
			string root = Module1.GetGlossarDir(this.Configuration);
			if (!Directory.Exists(root))
				return;
			foreach (string directory in Directory.GetDirectories(root))
			{
				// For a folder root/Verbs this builds root/Verbs/Verbs.xml; a folder without a
				// file named after itself is skipped.
				string fileName = Path.Combine(directory, Path.GetFileName(directory) + ".xml");
				if (!File.Exists(fileName))
					continue;
				try
				{
					using (GLR1 glossarData = new GLR1())
					{
						// FileShare.ReadWrite lets the read succeed while another handle has the
						// file open for writing.
						using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
							glossarData.ReadXml(stream);
						if (glossarData.HEAD.Count == 0)
							continue;
						// Only the first HEAD row is shown.
						ListViewItem item = new ListViewItem(new string[] { glossarData.HEAD[0].TITLE, glossarData.HEAD[0].LANGUAGE1, glossarData.HEAD[0].LANGUAGE2 });
						item.Tag = fileName;
						this.listViewGlossars.Items.Add(item);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		private void listViewGlossars_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.buttonOk.Enabled = this.listViewGlossars.SelectedItems.Count > 0;
		}

		private void listViewGlossars_DoubleClick(object sender, EventArgs e)
		{
			if (this.listViewGlossars.SelectedItems.Count > 0)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>The XML file of the chosen glossary, or null.</summary>
		public string GetFileName()
		{
			// Reads the current selection, not the dialog result, so callers check for OK first.
			if (this.listViewGlossars.SelectedItems.Count == 0)
				return null;
			return (string)this.listViewGlossars.SelectedItems[0].Tag;
		}
	}
}
