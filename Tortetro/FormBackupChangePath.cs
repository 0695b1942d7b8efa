/*
 * A fixed dialog for choosing a backup folder and storing it as the path of the first entry in the
 * passed-in configuration's BACKUP list. On load, the read-only text box shows that path, and only
 * the folder browser can change it. Ok writes the box back into the configuration, while Cancel
 * writes nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;

namespace Tortetro
{
    public class FormBackupChangePath : Form
    {
        private Button buttonBackupPath;
        private TextBox textBoxBackupPath;
        private Label label5;
        private PictureBox pictureBox1;
        private Button buttonCancel;
        private Button buttonOk;
        private FolderBrowserDialog folderBrowserDialogBackup;
        private CONFIGURATION config;
        private System.ComponentModel.Container components;

        public FormBackupChangePath(CONFIGURATION config)
        {
            InitializeComponent();
            this.config = config;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (components != null)
                    components.Dispose();
                base.Dispose(disposing);
            }
            else
                base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBackupChangePath));
            buttonBackupPath = new Button();
            textBoxBackupPath = new TextBox();
            label5 = new Label();
            pictureBox1 = new PictureBox();
            buttonCancel = new Button();
            buttonOk = new Button();
            folderBrowserDialogBackup = new FolderBrowserDialog();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();

            buttonBackupPath.Location = new Point(284, 73);
            buttonBackupPath.Name = "buttonBackupPath";
            buttonBackupPath.Size = new Size(88, 20);
            buttonBackupPath.TabIndex = 3;
            buttonBackupPath.Text = "Durchsuchen...";
            buttonBackupPath.UseVisualStyleBackColor = true;
            buttonBackupPath.Click += new System.EventHandler(buttonBackupPath_Click);

            textBoxBackupPath.Location = new Point(35, 73);
            textBoxBackupPath.Name = "textBoxBackupPath";
            textBoxBackupPath.ReadOnly = true;
            textBoxBackupPath.Size = new Size(243, 20);
            textBoxBackupPath.TabIndex = 2;

            label5.BackColor = Color.Transparent;
            label5.Location = new Point(32, 9);
            label5.Name = "label5";
            label5.Size = new Size(340, 61);
            label5.TabIndex = 1;
            label5.Text = resources.GetString("label5.Text");

            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(7, 9);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(19, 21);
            pictureBox1.TabIndex = 8;
            pictureBox1.TabStop = false;

            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(199, 104);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(79, 24);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Abbruch";
            buttonCancel.UseVisualStyleBackColor = true;

            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(284, 104);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(88, 24);
            buttonOk.TabIndex = 0;
            buttonOk.Text = "Ok";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new System.EventHandler(buttonOk_Click);

            folderBrowserDialogBackup.RootFolder = Environment.SpecialFolder.MyComputer;

            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            CancelButton = buttonCancel;
            ClientSize = new Size(388, 140);
            ControlBox = false;
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(pictureBox1);
            Controls.Add(buttonBackupPath);
            Controls.Add(textBoxBackupPath);
            Controls.Add(label5);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormBackupChangePath";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Backuppfad ändern";
            Load += new System.EventHandler(FormBackupChangePath_Load);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void buttonBackupPath_Click(object sender, EventArgs e)
        {
            // Seeds the browser with the current path so it opens there; if the browser is
            // cancelled, the box keeps its old value.
            folderBrowserDialogBackup.SelectedPath = textBoxBackupPath.Text;

            if (folderBrowserDialogBackup.ShowDialog() == DialogResult.OK)
            {
                textBoxBackupPath.Text = folderBrowserDialogBackup.SelectedPath;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Runs on the Ok click, which also closes the form with OK through the button's
            // DialogResult. Requires BACKUP to hold at least one entry.
            config.BACKUP[0].PATH = textBoxBackupPath.Text;
        }

        private void FormBackupChangePath_Load(object sender, EventArgs e)
        {
            textBoxBackupPath.Text = config.BACKUP[0].PATH;
        }
    }
}
