/*
 * Dialog for entering an online search provider's address, which must contain the placeholder word
 * "Suchterm", and the pair of languages it applies to. The caller passes the current values to the
 * constructor, and Load fills both language lists through Module1 and puts those values into the
 * controls. One handler serves the address box and both language boxes: it enables OK, swaps the
 * check icon and error tooltip, and refreshes both flag images. OK and Cancel close the dialog
 * through their DialogResult values, and OK first copies the control text back into the public
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
    public class FormOptionsOnlineSearch : Form
    {
        private GroupBox groupBox1;
        private PictureBox pictureBoxLang2;
        private PictureBox pictureBoxLang1;
        private ComboBox comboBoxLanguage2;
        private ComboBox comboBoxLanguage1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox textBoxUrl;
        private Button buttonOK;
        private Button buttonCancel;
        private PictureBox pictureBoxUrlCheck;
        private ToolTip toolTip;
        /// <summary>
        /// Owns the tooltip, so disposing this container in Dispose also releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The values are only stored here. They are applied in Load, after the language lists
        /// exist.
        /// </summary>
        public FormOptionsOnlineSearch(string language1, string language2, string url, CONFIGURATION config)
        {
            InitializeComponent();

            this.Url = url;
            this.Language1 = language1;
            this.Language2 = language2;
            this.Configuration = config;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOptionsOnlineSearch));
            this.groupBox1 = new GroupBox();
            this.pictureBoxLang2 = new PictureBox();
            this.pictureBoxLang1 = new PictureBox();
            this.comboBoxLanguage2 = new ComboBox();
            this.comboBoxLanguage1 = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.textBoxUrl = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.pictureBoxUrlCheck = new PictureBox();
            this.toolTip = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxLang2).BeginInit();
            ((ISupportInitialize)this.pictureBoxLang1).BeginInit();
            ((ISupportInitialize)this.pictureBoxUrlCheck).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.pictureBoxLang2);
            this.groupBox1.Controls.Add(this.pictureBoxLang1);
            this.groupBox1.Controls.Add(this.comboBoxLanguage2);
            this.groupBox1.Controls.Add(this.comboBoxLanguage1);
            this.groupBox1.Location = new Point(12, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(431, 51);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sprachen";
            // 
            // pictureBoxLang2
            // 
            this.pictureBoxLang2.Location = new Point(217, 21);
            this.pictureBoxLang2.Name = "pictureBoxLang2";
            this.pictureBoxLang2.Size = new Size(16, 16);
            this.pictureBoxLang2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxLang2.TabIndex = 3;
            this.pictureBoxLang2.TabStop = false;
            // 
            // pictureBoxLang1
            // 
            this.pictureBoxLang1.Location = new Point(8, 21);
            this.pictureBoxLang1.Name = "pictureBoxLang1";
            this.pictureBoxLang1.Size = new Size(16, 16);
            this.pictureBoxLang1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxLang1.TabIndex = 2;
            this.pictureBoxLang1.TabStop = false;
            this.pictureBoxLang1.WaitOnLoad = true;
            // 
            // comboBoxLanguage2
            // 
            this.comboBoxLanguage2.Location = new Point(239, 19);
            this.comboBoxLanguage2.Name = "comboBoxLanguage2";
            this.comboBoxLanguage2.Size = new Size(181, 21);
            this.comboBoxLanguage2.TabIndex = 1;
            this.comboBoxLanguage2.Text = "Alle Sprachen";
            this.comboBoxLanguage2.TextChanged += new EventHandler(this.textBoxUrl_TextChanged);
            // 
            // comboBoxLanguage1
            // 
            this.comboBoxLanguage1.Items.AddRange(new object[] { "", "" });
            this.comboBoxLanguage1.Location = new Point(30, 19);
            this.comboBoxLanguage1.Name = "comboBoxLanguage1";
            this.comboBoxLanguage1.Size = new Size(181, 21);
            this.comboBoxLanguage1.TabIndex = 0;
            this.comboBoxLanguage1.Text = "Alle Sprachen";
            this.comboBoxLanguage1.TextChanged += new EventHandler(this.textBoxUrl_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(176, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Onlinesuchanbieter einrichten";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(232, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "1. Gehen Sie auf die Internetseite des Anbieters";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(12, 37);
            this.label3.Name = "label3";
            this.label3.Size = new Size(379, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "2. Geben Sie in die Suche den Begriff 'Suchterm' ein und führen die Suche aus";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(12, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(332, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "3. Kopieren Sie nun die Url aus der Adressleiste Ihres Internetbrowser";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(12, 63);
            this.label5.Name = "label5";
            this.label5.Size = new Size(285, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "4. Fügen Sie diese Adresse in diesem Fenster unter 'Url' ein";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new Point(12, 76);
            this.label6.Name = "label6";
            this.label6.Size = new Size(434, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "5. Wählen Sie die Sprachkombination, bei welcher der Suchanbieter angezeigt werden soll";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Location = new Point(9, 104);
            this.label7.Name = "label7";
            this.label7.Size = new Size(23, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Url:";
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new Point(38, 101);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new Size(383, 20);
            this.textBoxUrl.TabIndex = 7;
            this.textBoxUrl.TextChanged += new EventHandler(this.textBoxUrl_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(231, 189);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(83, 27);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(142, 189);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(83, 27);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Abbruch";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // pictureBoxUrlCheck
            // 
            this.pictureBoxUrlCheck.BackColor = Color.Transparent;
            this.pictureBoxUrlCheck.Location = new Point(427, 102);
            this.pictureBoxUrlCheck.Name = "pictureBoxUrlCheck";
            this.pictureBoxUrlCheck.Size = new Size(16, 16);
            this.pictureBoxUrlCheck.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxUrlCheck.TabIndex = 13;
            this.pictureBoxUrlCheck.TabStop = false;
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = ToolTipIcon.Error;
            this.toolTip.ToolTipTitle = "Url";
            // 
            // FormOptionsOnlineSearch
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.ClientSize = new Size(456, 225);
            this.Controls.Add(this.pictureBoxUrlCheck);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxUrl);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptionsOnlineSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Onlinesuchanbieter";
            this.Load += new EventHandler(this.FormOptionsOnlineSearch_Load);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxLang2).EndInit();
            ((ISupportInitialize)this.pictureBoxLang1).EndInit();
            ((ISupportInitialize)this.pictureBoxUrlCheck).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormOptionsOnlineSearch_Load(object sender, EventArgs e)
        {
            Module1.InitializeLanguageBox(this.comboBoxLanguage1, this.Configuration);
            // Inserted after the list is filled so the "all languages" entry always comes first.
            this.comboBoxLanguage1.Items.Insert(0, "Alle Sprachen");

            Module1.InitializeLanguageBox(this.comboBoxLanguage2, this.Configuration);
            this.comboBoxLanguage2.Items.Insert(0, "Alle Sprachen");

            if (Url != null) this.textBoxUrl.Text = Url;
            // Values are assigned to Text, not SelectedItem, so a language missing from the list
            // still shows and passes validation.
            if (Language1 != null) this.comboBoxLanguage1.Text = Language1;
            if (Language2 != null) this.comboBoxLanguage2.Text = Language2;

            // Runs the validation once so OK, the URL icon and the flags match the preloaded
            // values before the user types anything.
            this.textBoxUrl_TextChanged(this, e);
        }

        /// <summary>
        /// These fields are both input and result: null leaves the control's designer text in
        /// place, and after OK they hold the edited text.
        /// </summary>
        public string Url;
        public string Language1;
        public string Language2;
        /// <summary>
        /// Passed to Module1 both for filling the language lists and for choosing flag images.
        /// </summary>
        CONFIGURATION Configuration;

        /// <summary>
        /// The address box and both language combo boxes are wired to this handler in
        /// InitializeComponent, and Load also calls it directly. For example, text ending in
        /// "?q=SUCHTERM" passes the placeholder check, because case is ignored.
        /// </summary>
        private void textBoxUrl_TextChanged(object sender, EventArgs e)
        {
            // OK needs the literal placeholder "Suchterm" somewhere in the address, matched
            // ignoring case, plus non-empty text in both language boxes. "Alle Sprachen" counts as
            // a valid language choice.
            if (this.textBoxUrl.Text.IndexOf("Suchterm", StringComparison.InvariantCultureIgnoreCase) < 0 ||
                this.comboBoxLanguage1.Text.Length == 0 ||
                this.comboBoxLanguage2.Text.Length == 0)
            {
                this.buttonOK.Enabled = false;
            }
            else
            {
                this.buttonOK.Enabled = true;
            }

            // The icon and tooltip check only the placeholder, so a missing language disables OK
            // without showing an error icon. The previous icon is released first.
            if (this.pictureBoxUrlCheck.Image != null)
                this.pictureBoxUrlCheck.Image.Dispose();
            if (this.textBoxUrl.Text.IndexOf("Suchterm", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                // Loads the image from the "daten" folder beside the executable on every
                // keystroke.
                this.pictureBoxUrlCheck.Image = new Bitmap(Module1.FilePath() + "daten/richtig.png");
                // Clears an error tooltip left open from an earlier keystroke once the placeholder
                // is present.
                toolTip.Hide(this.pictureBoxUrlCheck);
            }
            else
            {
                this.pictureBoxUrlCheck.Image = new Bitmap(Module1.FilePath() + "daten/falsch.png");
                // Shown again on every change while the placeholder is missing, anchored to the
                // icon.
                toolTip.Show("Die Url kann nicht richtig interpretiert werden.\r\nMöglicherweise ist der gewünschte Suchanbieter nicht kompatibel.", this.pictureBoxUrlCheck);
            }

            // Flags are refreshed here too, because editing either language box fires this same
            // handler.
            Module1.SetLanguageIcon(this.pictureBoxLang1, this.comboBoxLanguage1.Text, Configuration);
            Module1.SetLanguageIcon(this.pictureBoxLang2, this.comboBoxLanguage2.Text, Configuration);
        }

        /// <summary>
        /// Copies the inputs back into the public fields. The caller reads them once the dialog
        /// closes with OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Url = this.textBoxUrl.Text;
            this.Language1 = this.comboBoxLanguage1.Text;
            this.Language2 = this.comboBoxLanguage2.Text;
        }
    }
}
