/*
 * Dialog that edits a glossary's header (title, two languages, author and comment) and shows how
 * many entries and chapters the glossary holds. Load fills the fields from HEAD[0] of the passed
 * data, or from defaults, and builds the count text from ENTRY and THEME. Every edit to the three
 * text boxes or the two language boxes leads into textBoxTitle_TextChanged, which enables OK only
 * when the name is complete, has no forbidden characters and does not clash with another glossary.
 * The form only reads GlossarData; the caller collects the results through the Get methods after
 * the dialog closes.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using Tortetro;

namespace Tortetro
{
	/// <summary>
	/// Das Dialogfenster dient zum Bearbeiten von Glossarnamen und -einstellungen.
	/// </summary>
	public class FormGlossarSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// ExtendedTextBox instances receive the language pair and configuration through
		/// SetSettings in Load, after the final languages are known.
		/// </summary>
		private Tortetro.ExtendedTextBox textBoxTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBoxLanguage2;
		private System.Windows.Forms.ComboBox comboBoxLanguage1;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Zero-size label with no text that serves only as the anchor point for the error balloon,
		/// so the balloon appears beside the fields rather than over one of them.
		/// </summary>
		private System.Windows.Forms.Label labelToolTipDummy;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Tortetro.ExtendedTextBox textBoxAuthor;
		private Tortetro.ExtendedTextBox textBoxComment;
		
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.PictureBox pictureBoxLang2;
		private System.Windows.Forms.PictureBox pictureBoxLang1;
		private System.Windows.Forms.Label labelEntryCount;

		/// <summary>
		/// Passed to Library and Module1 for file names, existence checks, language lists and flag
		/// icons; Load also reads EDITOR[0].AUTHOR from it.
		/// </summary>
		private CONFIGURATION Configuration;
		/// <summary>
		/// Read only in Load; the dialog never writes changes back into it.
		/// </summary>
		private GLR1 GlossarData;
		/// <summary>
		/// Path of the glossary being edited. It lets the current name pass the "already exists"
		/// check.
		/// </summary>
		private string XmlPath;
		
		/// <summary>
		/// GlossarData may be null, or have no HEAD entry. In that case the dialog starts with
		/// default texts (see Load).
		/// </summary>
		public FormGlossarSettings(GLR1 GlossarData, string XmlPath, CONFIGURATION Configuration)
		{
			//
			// Erforderlich für die Windows Forms-Designerunterstützung
			//
			InitializeComponent();

			// In InitializeComponent each Text is set before its TextChanged handler is attached,
			// so validation, which reads XmlPath and Configuration, first runs in Load after these
			// fields are assigned.
			this.GlossarData	= GlossarData;
			this.Configuration	= Configuration;
			this.XmlPath		= XmlPath;
		}
		
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the toolTip, so disposing it also releases the balloon.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt dieser Methode mit dem Code-Editor nicht geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components						= new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tortetro.FormGlossarSettings));
			this.label1							= new System.Windows.Forms.Label();
			this.textBoxTitle					= new Tortetro.ExtendedTextBox();
			this.groupBox1						= new System.Windows.Forms.GroupBox();
			this.pictureBoxLang2				= new System.Windows.Forms.PictureBox();
			this.pictureBoxLang1				= new System.Windows.Forms.PictureBox();
			this.comboBoxLanguage2				= new System.Windows.Forms.ComboBox();
			this.comboBoxLanguage1				= new System.Windows.Forms.ComboBox();
			this.buttonOk						= new System.Windows.Forms.Button();
			this.buttonCancel					= new System.Windows.Forms.Button();
			this.toolTip						= new System.Windows.Forms.ToolTip(this.components);
			this.labelToolTipDummy				= new System.Windows.Forms.Label();
			this.label2							= new System.Windows.Forms.Label();
			this.textBoxAuthor					= new Tortetro.ExtendedTextBox();
			this.label3							= new System.Windows.Forms.Label();
			this.textBoxComment					= new Tortetro.ExtendedTextBox();
			this.labelEntryCount				= new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLang2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLang1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize						= true;
			this.label1.BackColor						= System.Drawing.Color.Transparent;
			this.label1.Location						= new System.Drawing.Point(9, 15);
			this.label1.Name							= "label1";
			this.label1.Size							= new System.Drawing.Size(30, 13);
			this.label1.TabIndex						= 0;
			this.label1.Text							= "Titel:";
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Location					= new System.Drawing.Point(42, 12);
			this.textBoxTitle.Name						= "textBoxTitle";
			this.textBoxTitle.Size						= new System.Drawing.Size(193, 20);
			this.textBoxTitle.TabIndex					= 0;
			this.textBoxTitle.Text						= "Unbenannt";
			this.textBoxTitle.TextChanged				+= new System.EventHandler(this.textBoxTitle_TextChanged);
			this.textBoxTitle.KeyPress					+= new System.Windows.Forms.KeyPressEventHandler(this.textBoxTitle_KeyPress);
			this.textBoxTitle.Enter						+= new System.EventHandler(this.textBoxTitle_Enter);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor					= System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.pictureBoxLang2);
			this.groupBox1.Controls.Add(this.pictureBoxLang1);
			this.groupBox1.Controls.Add(this.comboBoxLanguage2);
			this.groupBox1.Controls.Add(this.comboBoxLanguage1);
			this.groupBox1.Location						= new System.Drawing.Point(12, 65);
			this.groupBox1.Name							= "groupBox1";
			this.groupBox1.Size							= new System.Drawing.Size(223, 79);
			this.groupBox1.TabIndex						= 2;
			this.groupBox1.TabStop						= false;
			this.groupBox1.Text							= "Sprachen";
			// 
			// pictureBoxLang2
			// 
			this.pictureBoxLang2.Location				= new System.Drawing.Point(8, 47);
			this.pictureBoxLang2.Name					= "pictureBoxLang2";
			this.pictureBoxLang2.Size					= new System.Drawing.Size(16, 16);
			this.pictureBoxLang2.SizeMode				= System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxLang2.TabIndex				= 3;
			this.pictureBoxLang2.TabStop				= false;
			// 
			// pictureBoxLang1
			// 
			this.pictureBoxLang1.Location				= new System.Drawing.Point(8, 21);
			this.pictureBoxLang1.Name					= "pictureBoxLang1";
			this.pictureBoxLang1.Size					= new System.Drawing.Size(16, 16);
			this.pictureBoxLang1.SizeMode				= System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxLang1.TabIndex				= 2;
			this.pictureBoxLang1.TabStop				= false;
			this.pictureBoxLang1.WaitOnLoad				= true;
			// 
			// comboBoxLanguage2
			// 
			this.comboBoxLanguage2.Location				= new System.Drawing.Point(30, 45);
			this.comboBoxLanguage2.Name					= "comboBoxLanguage2";
			this.comboBoxLanguage2.Size					= new System.Drawing.Size(181, 21);
			this.comboBoxLanguage2.TabIndex				= 1;
			this.comboBoxLanguage2.Text					= "Sprache2";
			this.comboBoxLanguage2.SelectedIndexChanged	+= new System.EventHandler(this.comboBoxLanguage2_SelectedIndexChanged);
			this.comboBoxLanguage2.KeyPress				+= new System.Windows.Forms.KeyPressEventHandler(this.textBoxTitle_KeyPress);
			this.comboBoxLanguage2.TextChanged			+= new System.EventHandler(this.comboBoxLanguage2_TextChanged);
			// 
			// comboBoxLanguage1
			// 
			this.comboBoxLanguage1.Items.AddRange(new object[] {
				"asdn",
				""});
			this.comboBoxLanguage1.Location				= new System.Drawing.Point(30, 19);
			this.comboBoxLanguage1.Name					= "comboBoxLanguage1";
			this.comboBoxLanguage1.Size					= new System.Drawing.Size(181, 21);
			this.comboBoxLanguage1.TabIndex				= 0;
			this.comboBoxLanguage1.Text					= "Sprache1";
			this.comboBoxLanguage1.SelectedIndexChanged	+= new System.EventHandler(this.comboBoxLanguage1_SelectedIndexChanged);
			this.comboBoxLanguage1.KeyPress				+= new System.Windows.Forms.KeyPressEventHandler(this.textBoxTitle_KeyPress);
			this.comboBoxLanguage1.TextChanged			+= new System.EventHandler(this.comboBoxLanguage1_TextChanged);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult					= System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location						= new System.Drawing.Point(137, 249);
			this.buttonOk.Name							= "buttonOk";
			this.buttonOk.Size							= new System.Drawing.Size(97, 25);
			this.buttonOk.TabIndex						= 5;
			this.buttonOk.Text							= "OK";
			this.buttonOk.UseVisualStyleBackColor		= true;
			this.buttonOk.Click							+= new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult				= System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location					= new System.Drawing.Point(12, 249);
			this.buttonCancel.Name						= "buttonCancel";
			this.buttonCancel.Size						= new System.Drawing.Size(97, 25);
			this.buttonCancel.TabIndex					= 4;
			this.buttonCancel.Text						= "Abbruch";
			this.buttonCancel.UseVisualStyleBackColor	= true;
			this.buttonCancel.Click						+= new System.EventHandler(this.buttonCancel_Click);
			// 
			// toolTip
			// 
			this.toolTip.AutomaticDelay					= 0;
			this.toolTip.IsBalloon						= true;
			this.toolTip.OwnerDraw						= true;
			this.toolTip.ShowAlways						= true;
			this.toolTip.ToolTipIcon					= System.Windows.Forms.ToolTipIcon.Error;
			this.toolTip.ToolTipTitle					= "Fehler im Glossarnamen";
			// 
			// labelToolTipDummy
			// 
			this.labelToolTipDummy.AutoSize				= true;
			this.labelToolTipDummy.Location				= new System.Drawing.Point(240, 83);
			this.labelToolTipDummy.Name					= "labelToolTipDummy";
			this.labelToolTipDummy.Size					= new System.Drawing.Size(0, 13);
			this.labelToolTipDummy.TabIndex				= 0;
			// 
			// label2
			// 
			this.label2.AutoSize						= true;
			this.label2.BackColor						= System.Drawing.Color.Transparent;
			this.label2.Location						= new System.Drawing.Point(9, 41);
			this.label2.Name							= "label2";
			this.label2.Size							= new System.Drawing.Size(35, 13);
			this.label2.TabIndex						= 0;
			this.label2.Text							= "Autor:";
			// 
			// textBoxAuthor
			// 
			this.textBoxAuthor.Location					= new System.Drawing.Point(42, 38);
			this.textBoxAuthor.Name						= "textBoxAuthor";
			this.textBoxAuthor.Size						= new System.Drawing.Size(193, 20);
			this.textBoxAuthor.TabIndex					= 1;
			this.textBoxAuthor.Text						= "Autor";
			this.textBoxAuthor.TextChanged				+= new System.EventHandler(this.textBoxTitle_TextChanged);
			this.textBoxAuthor.KeyPress					+= new System.Windows.Forms.KeyPressEventHandler(this.textBoxTitle_KeyPress);
			this.textBoxAuthor.Enter					+= new System.EventHandler(this.textBoxAuthor_Enter);
			// 
			// label3
			// 
			this.label3.AutoSize						= true;
			this.label3.BackColor						= System.Drawing.Color.Transparent;
			this.label3.Location						= new System.Drawing.Point(9, 151);
			this.label3.Name							= "label3";
			this.label3.Size							= new System.Drawing.Size(63, 13);
			this.label3.TabIndex						= 0;
			this.label3.Text							= "Kommentar:";
			// 
			// textBoxComment
			// 
			this.textBoxComment.Location				= new System.Drawing.Point(12, 167);
			this.textBoxComment.Multiline				= true;
			this.textBoxComment.Name					= "textBoxComment";
			this.textBoxComment.Size					= new System.Drawing.Size(222, 57);
			this.textBoxComment.TabIndex				= 3;
			this.textBoxComment.Text					= "Erstellt mit Tortetro";
			this.textBoxComment.TextChanged				+= new System.EventHandler(this.textBoxTitle_TextChanged);
			this.textBoxComment.KeyPress				+= new System.Windows.Forms.KeyPressEventHandler(this.textBoxTitle_KeyPress);
			this.textBoxComment.Enter					+= new System.EventHandler(this.textBoxComment_Enter);
			// 
			// labelEntryCount
			// 
			this.labelEntryCount.BackColor				= System.Drawing.Color.Transparent;
			this.labelEntryCount.Location				= new System.Drawing.Point(9, 229);
			this.labelEntryCount.Name					= "labelEntryCount";
			this.labelEntryCount.Size					= new System.Drawing.Size(226, 18);
			this.labelEntryCount.TabIndex				= 6;
			// 
			// FormGlossarSettings
			// 
			this.AutoScaleDimensions					= new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode							= System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage						= ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize								= new System.Drawing.Size(247, 285);
			this.Controls.Add(this.labelEntryCount);
			this.Controls.Add(this.labelToolTipDummy);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.textBoxComment);
			this.Controls.Add(this.textBoxAuthor);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxTitle);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle						= System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon									= ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox							= false;
			this.MinimizeBox							= false;
			this.Name									= "FormGlossarSettings";
			this.ShowIcon								= false;
			this.ShowInTaskbar							= false;
			this.StartPosition							= System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text									= "Eigenschaften";
			this.Load									+= new System.EventHandler(this.FormGlossarSettings_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLang2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLang1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		/// <summary>
		/// The button's DialogResult property already supplies Cancel, and KeyPress sets it
		/// explicitly before calling here.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// The result comes from the button's DialogResult property or from the KeyPress handler;
		/// this only closes the form.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void textBoxTitle_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// This handler also serves both combo boxes, the author box and the multiline comment
			// box. Enter in any of them closes with OK, but only while OK is enabled.
			if (e.KeyChar == '\r' && buttonOk.Enabled)
			{
				// DialogResult is set first so the caller sees OK or Cancel after Close.
				DialogResult = DialogResult.OK;
				buttonOk_Click(sender, e);
			}
			
			// Escape cancels whatever the state of OK, so the user can always leave, even while
			// the name is invalid.
			if (e.KeyChar == (char)Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				buttonCancel_Click(sender, e);
			}
		}
		
		private void textBoxTitle_TextChanged(object sender, System.EventArgs e)
		{
			// Title and both languages must be non-empty. Author and comment edits also land here,
			// which re-runs the check, but their text is never tested.
			if (textBoxTitle.Text.Length != 0 && comboBoxLanguage1.Text.Length != 0 && comboBoxLanguage2.Text.Length != 0)
			{
				// The title check runs before the language check, so only the first error found is
				// shown. For example, the title "A/B" disables OK and shows the title message even
				// if a language is also invalid. These nine characters are the ones Windows
				// forbids in file names.
				if (textBoxTitle.Text.IndexOf("/") > -1 || textBoxTitle.Text.IndexOf("\\") > -1 || textBoxTitle.Text.IndexOf(":") > -1 || textBoxTitle.Text.IndexOf("*") > -1 || textBoxTitle.Text.IndexOf("?") > -1 || textBoxTitle.Text.IndexOf("\"") > -1 || textBoxTitle.Text.IndexOf("<") > -1 || textBoxTitle.Text.IndexOf(">") > -1 || textBoxTitle.Text.IndexOf("|") > -1)
				{
					buttonOk.Enabled	= false;
					// Hiding and clearing first leaves only the current message visible. The
					// balloon is anchored to the zero-size labelToolTipDummy and stays for 10000
					// ms.
					toolTip.Hide(labelToolTipDummy);
					toolTip.RemoveAll();
					toolTip.Show("Die Zeichen \\ / :*?\"<>| sind für Glossartitel nicht erlaubt.", labelToolTipDummy, 10000);
					return;
				}
				
				// Languages reject the title's characters plus [ ] and -. Both combo boxes are
				// checked.
				if (comboBoxLanguage1.Text.IndexOf("/") > -1 || comboBoxLanguage1.Text.IndexOf("\\") > -1 || comboBoxLanguage1.Text.IndexOf(":") > -1 || comboBoxLanguage1.Text.IndexOf("*") > -1 || comboBoxLanguage1.Text.IndexOf("?") > -1 || comboBoxLanguage1.Text.IndexOf("\"") > -1 || comboBoxLanguage1.Text.IndexOf("<") > -1 || comboBoxLanguage1.Text.IndexOf(">") > -1 || comboBoxLanguage1.Text.IndexOf("|") > -1 || comboBoxLanguage1.Text.IndexOf("[") > -1 || comboBoxLanguage1.Text.IndexOf("]") > -1 || comboBoxLanguage1.Text.IndexOf("-") > -1 || comboBoxLanguage2.Text.IndexOf("/") > -1 || comboBoxLanguage2.Text.IndexOf("\\") > -1 || comboBoxLanguage2.Text.IndexOf(":") > -1 || comboBoxLanguage2.Text.IndexOf("*") > -1 || comboBoxLanguage2.Text.IndexOf("?") > -1 || comboBoxLanguage2.Text.IndexOf("\"") > -1 || comboBoxLanguage2.Text.IndexOf("<") > -1 || comboBoxLanguage2.Text.IndexOf(">") > -1 || comboBoxLanguage2.Text.IndexOf("|") > -1 || comboBoxLanguage2.Text.IndexOf("[") > -1 || comboBoxLanguage2.Text.IndexOf("]") > -1 || comboBoxLanguage2.Text.IndexOf("-") > -1)
				{
					buttonOk.Enabled	= false;
					toolTip.Hide(labelToolTipDummy);
					toolTip.RemoveAll();
					toolTip.Show("Die Zeichen \\ / :*?\"<>|[]- sind für Sprachen nicht erlaubt.", labelToolTipDummy, 10000);
					return;
				}
				
				// Accepts the name if it maps to this glossary's own file (case-insensitive), to
				// that file plus ".tmp", or to no existing glossary. Renaming to an unchanged name
				// therefore stays allowed.
				if (String.Compare(XmlPath, Library.CreateFileNamen(textBoxTitle.Text, comboBoxLanguage1.Text, comboBoxLanguage2.Text, Configuration), true) == 0 || String.Compare(XmlPath, Library.CreateFileNamen(textBoxTitle.Text, comboBoxLanguage1.Text, comboBoxLanguage2.Text, Configuration) + ".tmp", true) == 0 || !Library.GlossarExist(textBoxTitle.Text, comboBoxLanguage1.Text, comboBoxLanguage2.Text, Configuration))
				{
					// Success hides and clears any earlier balloon but shows no new one.
					buttonOk.Enabled	= true;
					toolTip.Hide(labelToolTipDummy);
					toolTip.RemoveAll();
				}
				else
				{
					buttonOk.Enabled	= false;
					toolTip.Hide(labelToolTipDummy);
					toolTip.RemoveAll();
					// The message shows the glossary name built by CreateGlossarName, not the file
					// path that the comparison above used.
					toolTip.Show("Ein Glossar mit dem Namen '" + Library.CreateGlossarName(textBoxTitle.Text, comboBoxLanguage1.Text, comboBoxLanguage2.Text) + "' ist bereits vorhanden oder wird gerade erstellt.", labelToolTipDummy, 10000);
				}
			}
			else
			{
				// Reached when the title or either language is empty. The same "enter a name"
				// message appears even when only a language box is blank.
				buttonOk.Enabled	= false;
				toolTip.Hide(labelToolTipDummy);
				toolTip.RemoveAll();
				toolTip.Show("Bitte geben Sie einen Namen ein.", labelToolTipDummy, 10000);
			}
		}
		
		private void FormGlossarSettings_Load(object sender, System.EventArgs e)
		{
			// Only HEAD[0] is read.
			if (GlossarData != null && GlossarData.HEAD != null && GlossarData.HEAD.Count > 0)
			{
				// Setting these texts raises TextChanged, so validation and flag images already
				// run during Load. The languages are set before the title.
				comboBoxLanguage1.Text	= GlossarData.HEAD[0].LANGUAGE1;
				// If a stored value is null, the assignment leaves an empty text box, and
				// validation then reports the empty name.
				comboBoxLanguage2.Text	= GlossarData.HEAD[0].LANGUAGE2;
				textBoxTitle.Text		= GlossarData.HEAD[0].TITLE;
				textBoxAuthor.Text		= GlossarData.HEAD[0].AUTHOR;
				textBoxComment.Text		= GlossarData.HEAD[0].COMMENT;
			}
			else
			{
				comboBoxLanguage1.Text	= "Sprache1";
				comboBoxLanguage2.Text	= "Sprache2";
				textBoxTitle.Text		= "Unbenannt";
				// The defaults need at least one EDITOR entry in the configuration.
				textBoxAuthor.Text		= this.Configuration.EDITOR[0].AUTHOR;
				textBoxComment.Text		= "Erstellt mit Tortetro.";
			}
			
			// Runs after the languages are final, so the boxes get the loaded or default pair.
			textBoxTitle.SetSettings(comboBoxLanguage1.Text, comboBoxLanguage2.Text, this.Configuration);
			textBoxAuthor.SetSettings(comboBoxLanguage1.Text, comboBoxLanguage2.Text, this.Configuration);
			textBoxComment.SetSettings(comboBoxLanguage1.Text, comboBoxLanguage2.Text, this.Configuration);
			
			// The label text is built in three pieces: this prefix, then the entry part, then the
			// chapter part.
			labelEntryCount.Text	= "Beinhaltet ";
			
			// Both counts start at 0, so a null ENTRY or THEME list counts as empty rather than
			// failing.
			int Entries	= 0;
			int Themes	= 0;
			
			// With no glossary both counts stay 0: "Beinhaltet 0 Einträge in 0 Kapiteln."
			if (GlossarData != null)
			{
				// A glossary with ENTRY present but THEME null gives, for example with 5 entries,
				// "Beinhaltet 5 Einträge in 0 Kapiteln."
				if (GlossarData.ENTRY != null)
					Entries	= GlossarData.ENTRY.Count;
				
				if (GlossarData.THEME != null)
					Themes	= GlossarData.THEME.Count;
				
				// German singular and plural. With Entries=1 and Themes=2 the text reads
				// "Beinhaltet einen Eintrag in 2 Kapiteln."
				if (Entries == 1)
					labelEntryCount.Text	+= "einen Eintrag in ";
				else
					labelEntryCount.Text	+= Entries.ToString() + " Einträge in ";
			}
			else
				labelEntryCount.Text	+= Entries.ToString() + " Einträge in ";
			
			// The chapter part is shared by both branches above. With Entries=0 and Themes=1 the
			// text reads "Beinhaltet 0 Einträge in einem Kapitel."
			if (Themes == 1)
				labelEntryCount.Text	+= "einem Kapitel.";
			else
				labelEntryCount.Text	+= Themes.ToString() + " Kapiteln.";
			
			// The language lists are filled only after the loaded texts are in place.
			Module1.InitializeLanguageBox(comboBoxLanguage1, this.Configuration);
			Module1.InitializeLanguageBox(comboBoxLanguage2, this.Configuration);
			
			// Icons are set again here from whatever text the boxes hold after their lists are
			// filled.
			Module1.SetLanguageIcon(pictureBoxLang1, comboBoxLanguage1.Text, this.Configuration);
			Module1.SetLanguageIcon(pictureBoxLang2, comboBoxLanguage2.Text, this.Configuration);
			
			// Starts with the whole title selected, so typing replaces it at once.
			textBoxTitle.SelectAll();
		}
		
		private void comboBoxLanguage1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Module1.SetLanguageIcon(pictureBoxLang1, comboBoxLanguage1.Text, this.Configuration);
			// The file name depends on the languages, so changing one re-runs validation.
			textBoxTitle_TextChanged(sender, e);
		}
		
		/// <summary>
		/// Mirrors the first language box: refreshes the second flag, then re-validates, because
		/// the file name depends on both languages.
		/// </summary>
		private void comboBoxLanguage2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Module1.SetLanguageIcon(pictureBoxLang2, comboBoxLanguage2.Text, this.Configuration);
			textBoxTitle_TextChanged(sender, e);
		}
		
		private void comboBoxLanguage1_TextChanged(object sender, System.EventArgs e)
		{
			// Typing and picking a language take the same path: flag refresh plus validation.
			comboBoxLanguage1_SelectedIndexChanged(sender, e);
		}
		
		/// <summary>
		/// Same shared path as the first language box.
		/// </summary>
		private void comboBoxLanguage2_TextChanged(object sender, System.EventArgs e)
		{
			comboBoxLanguage2_SelectedIndexChanged(sender, e);
		}
		
		/// <summary>
		/// Selecting all text on focus lets the user overwrite the field instead of appending to
		/// it; the author and comment boxes below do the same.
		/// </summary>
		private void textBoxTitle_Enter(object sender, EventArgs e)
		{
			textBoxTitle.SelectAll();
		}
		
		private void textBoxAuthor_Enter(object sender, EventArgs e)
		{
			textBoxAuthor.SelectAll();
		}
		
		private void textBoxComment_Enter(object sender, EventArgs e)
		{
			textBoxComment.SelectAll();
		}
		
		/// <summary>
		/// Gibt den eingegebenen Glossarnamen (Titel) zurück.
		/// </summary>
		/// <returns>Titel des Glossars.</returns>
		public string GetTitle()
		{
			// Reads the control directly, so the text is available after Close as long as the form
			// is not disposed. It also returns the edited text after Cancel, so the caller must
			// check DialogResult first.
			return textBoxTitle.Text;
		}
		
		/// <summary>
		/// Gibt die erste Glossarsprache zurück.
		/// </summary>
		/// <returns>Sprache 1 des Glossars.</returns>
		public string GetLanguage1()
		{
			// Returns the box text, which may be typed freely and need not be one of the listed
			// items.
			return comboBoxLanguage1.Text;
		}
		
		/// <summary>
		/// Gibt die zweite Glossarsprache zurück.
		/// </summary>
		/// <returns>Sprache 2 des Glossars.</returns>
		public string GetLanguage2()
		{
			return comboBoxLanguage2.Text;
		}
		
		/// <summary>
		/// Gibt den Glossarautor zurück.
		/// </summary>
		/// <returns>Autor des Glossars.</returns>
		public string GetAuthor()
		{
			// The author and comment are not validated, so this may return any text, including an
			// empty string.
			return textBoxAuthor.Text;
		}
		
		/// <summary>
		/// Gibt den Glossarkommentar zurück.
		/// </summary>
		/// <returns>Kommentar des Glossars.</returns>
		public string GetComment()
		{
			return textBoxComment.Text;
		}
	}
}
