/*
 * Dialog for an imported chapter whose name already exists: the user can rename it, merge it or
 * skip it. The constructor keeps the clashing name, the existing names and the config. On load,
 * the text box gets the first free name. Every radio or text change checks the entry against the
 * list and enables OK only for a usable name. After OK, GetThemeName gives the result.
 */
namespace Tortetro
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormImportRenameTheme : Form
    {
        private Label labelText;
        private Button buttonOk;
        private TextBox textBoxName;
        private RadioButton radioButtonRename;
        private RadioButton radioButtonMerge;
        /// <summary>
        /// Holds the clashing name on entry and, after OK, the chosen outcome.
        /// </summary>
        private string theme;
        private string[] themeList;
        private ToolTip toolTip;
        private IContainer components;
        private Button buttonCancel;
        private RadioButton radioButtonJumpOver;
        private CONFIGURATION config;

        public FormImportRenameTheme(string theme, string[] themeList, CONFIGURATION config)
        {
            this.InitializeComponent();
            this.theme = theme;
            this.themeList = themeList;
            this.config = config;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// After rename this is the converted new name, after skip an empty string, and after merge
        /// or Cancel the name first passed in.
        /// </summary>
        public string GetThemeName()
        {
            return this.theme;
        }

        /// <summary>
        /// Runs the entry through Module1.ConvertThemeName before the exact string comparison, so a
        /// name that differs only in what the conversion changes still counts as taken; an empty
        /// list gives false.
        /// </summary>
        private bool IsThemenameAlreadyThere()
        {
            int index = 0;
            while (index < this.themeList.Length)
            {
                if (Module1.ConvertThemeName(this.textBoxName.Text, this.config) == this.themeList[index])
                {
                    return true;
                }
                index++;
            }
            return false;
        }

        private void radioButtonRename_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxName.Enabled = this.radioButtonRename.Checked;
            if (this.textBoxName.Enabled && (this.textBoxName.Text.Length == 0))
            {
                this.buttonOk.Enabled = false;
            }
            else if (this.IsThemenameAlreadyThere())
            {
                this.toolTip.Show("Der Kapitelname ist bereits vorhanden.", this.textBoxName);
                this.buttonOk.Enabled = false;
            }
            else
            {
                this.buttonOk.Enabled = true;
            }
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            this.toolTip.Hide(this.textBoxName);
            if (this.textBoxName.Text.Length == 0)
            {
                // Shows the tip 50 pixels right of the box's corner for 2000 ms.
                this.toolTip.Show("Bitte geben Sie einen Kapitelnamen ein oder wählen Sie 'zusammenfassen'.", this.textBoxName, 50, 0, 2000);
                this.buttonOk.Enabled = false;
            }
            else if (this.IsThemenameAlreadyThere())
            {
                this.toolTip.Show("Der Kapitelname ist bereits vorhanden.", this.textBoxName, 50, 0, 2000);
                this.buttonOk.Enabled = false;
            }
            else
            {
                this.buttonOk.Enabled = true;
            }
        }

        private void FormImportRenameTheme_Load(object sender, EventArgs e)
        {
            this.labelText.Text = "Das Kapitel '" + this.theme + "' besteht bereits. Sollen die Kapitel zusammengefasst werden oder möchten Sie das zu importierende Kapitel umbenennen?";
            // Appends 1, 2, … until the converted candidate is not in the list, e.g. theme "A"
            // with "A1" taken proposes "A2" (if the conversion leaves both unchanged); each
            // assignment also fires textBoxName_TextChanged.
            int num = 1;
            do
            {
                this.textBoxName.Text = this.theme + num.ToString();
                num++;
            }
            while (this.IsThemenameAlreadyThere());
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (this.radioButtonRename.Checked)
            {
                // The converted name is stored, so it matches what IsThemenameAlreadyThere
                // checked.
                this.theme = Module1.ConvertThemeName(this.textBoxName.Text, this.config);
            }
            else if (this.radioButtonJumpOver.Checked)
            {
                this.theme = "";
            }
            this.Close();
        }

        /// <summary>
        /// Merge needs no name, so any error tip is hidden and OK is enabled whatever the text box
        /// holds.
        /// </summary>
        private void radioButtonMerge_CheckedChanged(object sender, EventArgs e)
        {
            this.toolTip.Hide(this.textBoxName);
            this.buttonOk.Enabled = true;
        }

        private void radioButtonJumpOver_CheckedChanged(object sender, EventArgs e)
        {
            this.toolTip.Hide(this.textBoxName);
            this.buttonOk.Enabled = true;
        }

        /// <summary>
        /// OK is the AcceptButton and Cancel the CancelButton, so Enter and Escape act on them;
        /// Cancel has no click handler and closes through its DialogResult, leaving theme
        /// unchanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormImportRenameTheme));
            this.labelText = new Label();
            this.buttonOk = new Button();
            this.textBoxName = new TextBox();
            this.radioButtonRename = new RadioButton();
            this.radioButtonMerge = new RadioButton();
            this.toolTip = new ToolTip(this.components);
            this.buttonCancel = new Button();
            this.radioButtonJumpOver = new RadioButton();
            base.SuspendLayout();
            this.labelText.BackColor = Color.Transparent;
            this.labelText.Location = new Point(12, 5);
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(302, 57);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "Das Kapitel $name besteht bereits. Sollen die Kapitel zusammengefasst werden oder möchten Sie das zu importierende Kapitel umbenennen?";
            this.labelText.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(225, 99);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(89, 26);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.textBoxName.Location = new Point(130, 65);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(184, 20);
            this.textBoxName.TabIndex = 4;
            this.textBoxName.TextChanged += new EventHandler(this.textBoxName_TextChanged);
            this.radioButtonRename.AutoSize = true;
            this.radioButtonRename.BackColor = Color.Transparent;
            this.radioButtonRename.Checked = true;
            this.radioButtonRename.Location = new Point(15, 65);
            this.radioButtonRename.Name = "radioButtonRename";
            this.radioButtonRename.Size = new Size(87, 17);
            this.radioButtonRename.TabIndex = 1;
            this.radioButtonRename.TabStop = true;
            this.radioButtonRename.Text = "umbenennen";
            this.radioButtonRename.UseVisualStyleBackColor = false;
            this.radioButtonRename.CheckedChanged += new EventHandler(this.radioButtonRename_CheckedChanged);
            this.radioButtonMerge.AutoSize = true;
            this.radioButtonMerge.BackColor = Color.Transparent;
            this.radioButtonMerge.Location = new Point(15, 86);
            this.radioButtonMerge.Name = "radioButtonMerge";
            this.radioButtonMerge.Size = new Size(106, 17);
            this.radioButtonMerge.TabIndex = 2;
            this.radioButtonMerge.Text = "zusammenfassen";
            this.radioButtonMerge.UseVisualStyleBackColor = false;
            this.radioButtonMerge.CheckedChanged += new EventHandler(this.radioButtonMerge_CheckedChanged);
            this.toolTip.ShowAlways = true;
            this.toolTip.ToolTipIcon = ToolTipIcon.Error;
            this.toolTip.ToolTipTitle = "Fehler";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(130, 99);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(89, 26);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Abbruch";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.radioButtonJumpOver.AutoSize = true;
            this.radioButtonJumpOver.BackColor = Color.Transparent;
            this.radioButtonJumpOver.Location = new Point(15, 107);
            this.radioButtonJumpOver.Name = "radioButtonJumpOver";
            this.radioButtonJumpOver.Size = new Size(86, 17);
            this.radioButtonJumpOver.TabIndex = 3;
            this.radioButtonJumpOver.Text = "überspringen";
            this.radioButtonJumpOver.UseVisualStyleBackColor = false;
            this.radioButtonJumpOver.CheckedChanged += new EventHandler(this.radioButtonJumpOver_CheckedChanged);
            base.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(327, 136);
            base.ControlBox = false;
            base.Controls.Add(this.textBoxName);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.radioButtonRename);
            base.Controls.Add(this.radioButtonJumpOver);
            base.Controls.Add(this.radioButtonMerge);
            base.Controls.Add(this.labelText);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormImportRenameTheme";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Kapitel umbenennen/zusammenfügen";
            base.Load += new EventHandler(this.FormImportRenameTheme_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
