/*
 * Runs a four-page setup wizard covering licence and user scope, languages with keyboard layouts,
 * basic settings and shell links. Pages change only through Back and Next. Each sets
 * allowTabChange before moving, so tabControl1_Selecting lets the change through and
 * SelectedIndexChanged updates the buttons and clears the flag. One shared handler ties each
 * layout box to its language and blocks the buttons when too few languages are checked. Next on
 * the last page and the Standard button both register when the licence fields are filled, save
 * through SetConfiguration, start tortetro.exe and close the wizard. Cancel only closes, and
 * starts the tool only when runGM is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace TortetroKonfiguration
{
  /// <summary>
  /// Zusammenfassung für Form1.
  /// </summary>
  public partial class Form1 : Form
  {
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private TabPage tabPage4;
    private Button buttonNext;
    private Button buttonBack;
    private Button buttonStandard;
    private Label label1;
    private RadioButton radioButtonUserAll;
    private RadioButton radioButtonUserSeperate;
    private ImageList imageList1;
    private Label label2;
    private CheckBox checkBoxRussisch;
    private CheckBox checkBoxPortugiesisch;
    private CheckBox checkBoxItalienisch;
    private CheckBox checkBoxSchwedisch;
    private CheckBox checkBoxNiederlaendisch;
    private CheckBox checkBoxDeutsch;
    private CheckBox checkBoxFranzoesisch;
    private CheckBox checkBoxEnglischUSA;
    private CheckBox checkBoxEnglischGB;
    private CheckBox checkBoxEnglisch;
    private CheckBox checkBoxAutoUpdate;
    private CheckBox checkBoxAutostart;
    private Label label3;
    private Label label8;
    private GroupBox groupBox3;
    private GroupBox groupBox2;
    private CheckBox checkBoxLinkDesktop;
    private CheckBox checkBoxLinkTXT;
    private CheckBox checkBoxLinkCSV;
    private CheckBox checkBoxLinkRTF;
    private Button buttonCancel;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Loaded in Form1_Load, possibly replaced by the shipped defaults in SetConfiguration, then
    /// filled from the pages and saved there.
    /// </summary>
    private Tortetro.CONFIGURATION config;
    /// <summary>
    /// True when no user configuration file existed at load time; only then, and only while runGM
    /// is false, does the Standard button replace Cancel.
    /// </summary>
    private bool firstConfig = false;
    /// <summary>
    /// Set just before each wizard-driven page change and cleared again in
    /// tabControl1_SelectedIndexChanged. While it is false, tabControl1_Selecting cancels any page
    /// switch.
    /// </summary>
    private bool allowTabChange = false;
    private System.Diagnostics.Process processGM;
    private CheckBox checkBoxSpanisch;
    private CheckBox checkBoxTastaturLayoutRussisch;
    private CheckBox checkBoxTastaturLayoutPortugiesisch;
    private CheckBox checkBoxTastaturLayoutItalienisch;
    private CheckBox checkBoxTastaturLayoutSpanisch;
    private CheckBox checkBoxTastaturLayoutSchwedisch;
    private CheckBox checkBoxTastaturLayoutNiederlaendisch;
    private CheckBox checkBoxTastaturLayoutDeutsch;
    private CheckBox checkBoxTastaturLayoutFranzoesisch;
    private CheckBox checkBoxTastaturLayoutEnglischUSA;
    private CheckBox checkBoxTastaturLayoutEnglischGB;
    private CheckBox checkBoxTastaturLayoutEnglisch;
    private GroupBox groupBoxRegister;
    private TextBox textBoxName;
    private Label labelRegister;
    private Label label4;
    private MaskedTextBox maskedTextBoxCode;
    private Label label5;
    private PictureBox pictureBox1;
    private Panel panel1;
    private Label label7;
    private Label label6;
    private CheckBox checkBoxRestoreOptions;
    private TextBox textBoxGlossarPath;
    private GroupBox groupBox1;
    private Button buttonBrowseGlossarPath;
    private FolderBrowserDialog folderBrowserDialog;
    private CheckBox checkBoxTastaturLayoutFinnisch;
    private CheckBox checkBoxFinnisch;
    private CheckBox checkBoxTastaturLayoutBulgarisch;
    private CheckBox checkBoxBulgarisch;
    private CheckBox checkBoxTastaturLayoutNorwegisch;
    private CheckBox checkBoxNorwegisch;
    private CheckBox checkBoxTastaturLayoutDaenisch;
    private CheckBox checkBoxDaenisch;
    private Label label9;

    /// <summary>
    /// Comes from the constructor. When it is true, Cancel starts the tool, Form1_Shown waits for
    /// the running tool to end, and the Standard button stays hidden.
    /// </summary>
    private bool runGM = false;

    /// <summary>
    /// runGM decides whether Cancel starts the tool.
    /// </summary>
    public Form1(bool runGM)
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung
      //
      InitializeComponent();
      // Stored after InitializeComponent. The designer code does not read it, and Form1_Load,
      // which does, runs only when the form is about to be shown.
      this.runGM = runGM;
    }

    /// <summary>
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        // components holds imageList1, which InitializeComponent created with it, so disposing the
        // container also releases the image list.
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.groupBoxRegister = new System.Windows.Forms.GroupBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.labelRegister = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.maskedTextBoxCode = new System.Windows.Forms.MaskedTextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.radioButtonUserSeperate = new System.Windows.Forms.RadioButton();
      this.radioButtonUserAll = new System.Windows.Forms.RadioButton();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.checkBoxTastaturLayoutRussisch = new System.Windows.Forms.CheckBox();
      this.checkBoxRussisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutPortugiesisch = new System.Windows.Forms.CheckBox();
      this.checkBoxPortugiesisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutItalienisch = new System.Windows.Forms.CheckBox();
      this.checkBoxItalienisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutFinnisch = new System.Windows.Forms.CheckBox();
      this.checkBoxFinnisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutBulgarisch = new System.Windows.Forms.CheckBox();
      this.checkBoxBulgarisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutDaenisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutNorwegisch = new System.Windows.Forms.CheckBox();
      this.checkBoxDaenisch = new System.Windows.Forms.CheckBox();
      this.checkBoxNorwegisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutSpanisch = new System.Windows.Forms.CheckBox();
      this.checkBoxSpanisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutSchwedisch = new System.Windows.Forms.CheckBox();
      this.checkBoxSchwedisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutNiederlaendisch = new System.Windows.Forms.CheckBox();
      this.checkBoxNiederlaendisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutDeutsch = new System.Windows.Forms.CheckBox();
      this.checkBoxDeutsch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutFranzoesisch = new System.Windows.Forms.CheckBox();
      this.checkBoxFranzoesisch = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutEnglischUSA = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutEnglischGB = new System.Windows.Forms.CheckBox();
      this.checkBoxEnglischUSA = new System.Windows.Forms.CheckBox();
      this.checkBoxTastaturLayoutEnglisch = new System.Windows.Forms.CheckBox();
      this.checkBoxEnglischGB = new System.Windows.Forms.CheckBox();
      this.checkBoxEnglisch = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.buttonBrowseGlossarPath = new System.Windows.Forms.Button();
      this.textBoxGlossarPath = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
      this.checkBoxAutostart = new System.Windows.Forms.CheckBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.checkBoxRestoreOptions = new System.Windows.Forms.CheckBox();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.checkBoxLinkTXT = new System.Windows.Forms.CheckBox();
      this.checkBoxLinkCSV = new System.Windows.Forms.CheckBox();
      this.checkBoxLinkRTF = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.checkBoxLinkDesktop = new System.Windows.Forms.CheckBox();
      this.label8 = new System.Windows.Forms.Label();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.buttonNext = new System.Windows.Forms.Button();
      this.buttonBack = new System.Windows.Forms.Button();
      this.buttonStandard = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.processGM = new System.Diagnostics.Process();
      this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.label9 = new System.Windows.Forms.Label();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBoxRegister.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.tabPage2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
      this.tabControl1.ImageList = this.imageList1;
      this.tabControl1.ItemSize = new System.Drawing.Size(116, 19);
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(497, 337);
      this.tabControl1.TabIndex = 0;
      this.tabControl1.TabStop = false;
      this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.groupBoxRegister);
      this.tabPage1.Controls.Add(this.label1);
      this.tabPage1.Controls.Add(this.radioButtonUserSeperate);
      this.tabPage1.Controls.Add(this.radioButtonUserAll);
      this.tabPage1.ImageIndex = 0;
      this.tabPage1.Location = new System.Drawing.Point(4, 23);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(489, 310);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Benutzerrechte";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // groupBoxRegister
      // 
      this.groupBoxRegister.Controls.Add(this.pictureBox1);
      this.groupBoxRegister.Controls.Add(this.textBoxName);
      this.groupBoxRegister.Controls.Add(this.labelRegister);
      this.groupBoxRegister.Controls.Add(this.label4);
      this.groupBoxRegister.Controls.Add(this.maskedTextBoxCode);
      this.groupBoxRegister.Controls.Add(this.label5);
      this.groupBoxRegister.Location = new System.Drawing.Point(25, 145);
      this.groupBoxRegister.Name = "groupBoxRegister";
      this.groupBoxRegister.Size = new System.Drawing.Size(431, 114);
      this.groupBoxRegister.TabIndex = 11;
      this.groupBoxRegister.TabStop = false;
      this.groupBoxRegister.Text = "Freischaltung";
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
      this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.pictureBox1.Location = new System.Drawing.Point(16, 61);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(34, 33);
      this.pictureBox1.TabIndex = 11;
      this.pictureBox1.TabStop = false;
      // 
      // textBoxName
      // 
      this.textBoxName.Location = new System.Drawing.Point(58, 75);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new System.Drawing.Size(217, 20);
      this.textBoxName.TabIndex = 7;
      // 
      // labelRegister
      // 
      this.labelRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelRegister.Location = new System.Drawing.Point(13, 16);
      this.labelRegister.Name = "labelRegister";
      this.labelRegister.Size = new System.Drawing.Size(404, 43);
      this.labelRegister.TabIndex = 6;
      this.labelRegister.Text = "Sofern Sie eine Lizenz besitzen, können Sie hier Ihre Lizenzinformationen eingeben" +
          ".\r\nLassen Sie die Felder leer, um das Programm im Demomodus auszuführen.";
      this.labelRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(278, 61);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(79, 13);
      this.label4.TabIndex = 9;
      this.label4.Text = "Freischaltcode:";
      // 
      // maskedTextBoxCode
      // 
      this.maskedTextBoxCode.Location = new System.Drawing.Point(281, 75);
      this.maskedTextBoxCode.Mask = "0000-0000-0000-0000";
      this.maskedTextBoxCode.Name = "maskedTextBoxCode";
      this.maskedTextBoxCode.Size = new System.Drawing.Size(125, 20);
      this.maskedTextBoxCode.TabIndex = 8;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(55, 61);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(38, 13);
      this.label5.TabIndex = 10;
      this.label5.Text = "Name:";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(24, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(444, 33);
      this.label1.TabIndex = 1;
      this.label1.Text = "Geben Sie hier an, wie der Tortetro mit den verschiedenen Benutzerkonten di" +
          "eses Computers verfahren soll.";
      // 
      // radioButtonUserSeperate
      // 
      this.radioButtonUserSeperate.AutoSize = true;
      this.radioButtonUserSeperate.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.radioButtonUserSeperate.Location = new System.Drawing.Point(28, 87);
      this.radioButtonUserSeperate.Name = "radioButtonUserSeperate";
      this.radioButtonUserSeperate.Size = new System.Drawing.Size(210, 17);
      this.radioButtonUserSeperate.TabIndex = 0;
      this.radioButtonUserSeperate.Text = "nur diesem Benutzer verfügbar machen";
      this.radioButtonUserSeperate.TextAlign = System.Drawing.ContentAlignment.TopLeft;
      this.radioButtonUserSeperate.UseVisualStyleBackColor = true;
      this.radioButtonUserSeperate.CheckedChanged += new System.EventHandler(this.radioButtonUserSeperate_CheckedChanged);
      // 
      // radioButtonUserAll
      // 
      this.radioButtonUserAll.AutoSize = true;
      this.radioButtonUserAll.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.radioButtonUserAll.Checked = true;
      this.radioButtonUserAll.Location = new System.Drawing.Point(28, 64);
      this.radioButtonUserAll.Name = "radioButtonUserAll";
      this.radioButtonUserAll.Size = new System.Drawing.Size(190, 17);
      this.radioButtonUserAll.TabIndex = 0;
      this.radioButtonUserAll.TabStop = true;
      this.radioButtonUserAll.Text = "für alle Benutzer verfügbar machen";
      this.radioButtonUserAll.TextAlign = System.Drawing.ContentAlignment.TopLeft;
      this.radioButtonUserAll.UseVisualStyleBackColor = true;
      this.radioButtonUserAll.CheckedChanged += new System.EventHandler(this.radioButtonUserAll_CheckedChanged);
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutRussisch);
      this.tabPage2.Controls.Add(this.checkBoxRussisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutPortugiesisch);
      this.tabPage2.Controls.Add(this.checkBoxPortugiesisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutItalienisch);
      this.tabPage2.Controls.Add(this.checkBoxItalienisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutFinnisch);
      this.tabPage2.Controls.Add(this.checkBoxFinnisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutBulgarisch);
      this.tabPage2.Controls.Add(this.checkBoxBulgarisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutDaenisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutNorwegisch);
      this.tabPage2.Controls.Add(this.checkBoxDaenisch);
      this.tabPage2.Controls.Add(this.checkBoxNorwegisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutSpanisch);
      this.tabPage2.Controls.Add(this.checkBoxSpanisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutSchwedisch);
      this.tabPage2.Controls.Add(this.checkBoxSchwedisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutNiederlaendisch);
      this.tabPage2.Controls.Add(this.checkBoxNiederlaendisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutDeutsch);
      this.tabPage2.Controls.Add(this.checkBoxDeutsch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutFranzoesisch);
      this.tabPage2.Controls.Add(this.checkBoxFranzoesisch);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutEnglischUSA);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutEnglischGB);
      this.tabPage2.Controls.Add(this.checkBoxEnglischUSA);
      this.tabPage2.Controls.Add(this.checkBoxTastaturLayoutEnglisch);
      this.tabPage2.Controls.Add(this.checkBoxEnglischGB);
      this.tabPage2.Controls.Add(this.checkBoxEnglisch);
      this.tabPage2.Controls.Add(this.label2);
      this.tabPage2.ImageIndex = 1;
      this.tabPage2.Location = new System.Drawing.Point(4, 23);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(489, 310);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Sprachen";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // checkBoxTastaturLayoutRussisch
      // 
      this.checkBoxTastaturLayoutRussisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutRussisch.Image")));
      this.checkBoxTastaturLayoutRussisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutRussisch.Location = new System.Drawing.Point(173, 247);
      this.checkBoxTastaturLayoutRussisch.Name = "checkBoxTastaturLayoutRussisch";
      this.checkBoxTastaturLayoutRussisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutRussisch.TabIndex = 3;
      this.checkBoxTastaturLayoutRussisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutRussisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutRussisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutRussisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxRussisch
      // 
      this.checkBoxRussisch.Checked = true;
      this.checkBoxRussisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxRussisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxRussisch.Image")));
      this.checkBoxRussisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxRussisch.Location = new System.Drawing.Point(29, 247);
      this.checkBoxRussisch.Name = "checkBoxRussisch";
      this.checkBoxRussisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxRussisch.TabIndex = 3;
      this.checkBoxRussisch.Text = "Russisch";
      this.checkBoxRussisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxRussisch.UseVisualStyleBackColor = true;
      this.checkBoxRussisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutPortugiesisch
      // 
      this.checkBoxTastaturLayoutPortugiesisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutPortugiesisch.Image")));
      this.checkBoxTastaturLayoutPortugiesisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutPortugiesisch.Location = new System.Drawing.Point(173, 229);
      this.checkBoxTastaturLayoutPortugiesisch.Name = "checkBoxTastaturLayoutPortugiesisch";
      this.checkBoxTastaturLayoutPortugiesisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutPortugiesisch.TabIndex = 3;
      this.checkBoxTastaturLayoutPortugiesisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutPortugiesisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutPortugiesisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutPortugiesisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxPortugiesisch
      // 
      this.checkBoxPortugiesisch.Checked = true;
      this.checkBoxPortugiesisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxPortugiesisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxPortugiesisch.Image")));
      this.checkBoxPortugiesisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxPortugiesisch.Location = new System.Drawing.Point(29, 229);
      this.checkBoxPortugiesisch.Name = "checkBoxPortugiesisch";
      this.checkBoxPortugiesisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxPortugiesisch.TabIndex = 3;
      this.checkBoxPortugiesisch.Text = "Portugiesisch";
      this.checkBoxPortugiesisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxPortugiesisch.UseVisualStyleBackColor = true;
      this.checkBoxPortugiesisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutItalienisch
      // 
      this.checkBoxTastaturLayoutItalienisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutItalienisch.Image")));
      this.checkBoxTastaturLayoutItalienisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutItalienisch.Location = new System.Drawing.Point(173, 176);
      this.checkBoxTastaturLayoutItalienisch.Name = "checkBoxTastaturLayoutItalienisch";
      this.checkBoxTastaturLayoutItalienisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutItalienisch.TabIndex = 3;
      this.checkBoxTastaturLayoutItalienisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutItalienisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutItalienisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutItalienisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxItalienisch
      // 
      this.checkBoxItalienisch.Checked = true;
      this.checkBoxItalienisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxItalienisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxItalienisch.Image")));
      this.checkBoxItalienisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxItalienisch.Location = new System.Drawing.Point(29, 176);
      this.checkBoxItalienisch.Name = "checkBoxItalienisch";
      this.checkBoxItalienisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxItalienisch.TabIndex = 3;
      this.checkBoxItalienisch.Text = "Italienisch";
      this.checkBoxItalienisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxItalienisch.UseVisualStyleBackColor = true;
      this.checkBoxItalienisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutFinnisch
      // 
      this.checkBoxTastaturLayoutFinnisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutFinnisch.Image")));
      this.checkBoxTastaturLayoutFinnisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutFinnisch.Location = new System.Drawing.Point(173, 141);
      this.checkBoxTastaturLayoutFinnisch.Name = "checkBoxTastaturLayoutFinnisch";
      this.checkBoxTastaturLayoutFinnisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutFinnisch.TabIndex = 3;
      this.checkBoxTastaturLayoutFinnisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutFinnisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutFinnisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutFinnisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxFinnisch
      // 
      this.checkBoxFinnisch.Checked = true;
      this.checkBoxFinnisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxFinnisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFinnisch.Image")));
      this.checkBoxFinnisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxFinnisch.Location = new System.Drawing.Point(29, 141);
      this.checkBoxFinnisch.Name = "checkBoxFinnisch";
      this.checkBoxFinnisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxFinnisch.TabIndex = 3;
      this.checkBoxFinnisch.Text = "Finnisch";
      this.checkBoxFinnisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxFinnisch.UseVisualStyleBackColor = true;
      this.checkBoxFinnisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutBulgarisch
      // 
      this.checkBoxTastaturLayoutBulgarisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutBulgarisch.Image")));
      this.checkBoxTastaturLayoutBulgarisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutBulgarisch.Location = new System.Drawing.Point(173, 33);
      this.checkBoxTastaturLayoutBulgarisch.Name = "checkBoxTastaturLayoutBulgarisch";
      this.checkBoxTastaturLayoutBulgarisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutBulgarisch.TabIndex = 3;
      this.checkBoxTastaturLayoutBulgarisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutBulgarisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutBulgarisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutBulgarisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxBulgarisch
      // 
      this.checkBoxBulgarisch.Checked = true;
      this.checkBoxBulgarisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxBulgarisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxBulgarisch.Image")));
      this.checkBoxBulgarisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxBulgarisch.Location = new System.Drawing.Point(29, 33);
      this.checkBoxBulgarisch.Name = "checkBoxBulgarisch";
      this.checkBoxBulgarisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxBulgarisch.TabIndex = 3;
      this.checkBoxBulgarisch.Text = "Bulgarisch";
      this.checkBoxBulgarisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxBulgarisch.UseVisualStyleBackColor = true;
      this.checkBoxBulgarisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutDaenisch
      // 
      this.checkBoxTastaturLayoutDaenisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutDaenisch.Image")));
      this.checkBoxTastaturLayoutDaenisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutDaenisch.Location = new System.Drawing.Point(173, 51);
      this.checkBoxTastaturLayoutDaenisch.Name = "checkBoxTastaturLayoutDaenisch";
      this.checkBoxTastaturLayoutDaenisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutDaenisch.TabIndex = 3;
      this.checkBoxTastaturLayoutDaenisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutDaenisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutDaenisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutDaenisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutNorwegisch
      // 
      this.checkBoxTastaturLayoutNorwegisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutNorwegisch.Image")));
      this.checkBoxTastaturLayoutNorwegisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutNorwegisch.Location = new System.Drawing.Point(173, 212);
      this.checkBoxTastaturLayoutNorwegisch.Name = "checkBoxTastaturLayoutNorwegisch";
      this.checkBoxTastaturLayoutNorwegisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutNorwegisch.TabIndex = 3;
      this.checkBoxTastaturLayoutNorwegisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutNorwegisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutNorwegisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutNorwegisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxDaenisch
      // 
      this.checkBoxDaenisch.Checked = true;
      this.checkBoxDaenisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxDaenisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxDaenisch.Image")));
      this.checkBoxDaenisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxDaenisch.Location = new System.Drawing.Point(29, 51);
      this.checkBoxDaenisch.Name = "checkBoxDaenisch";
      this.checkBoxDaenisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxDaenisch.TabIndex = 3;
      this.checkBoxDaenisch.Text = "Dänisch";
      this.checkBoxDaenisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxDaenisch.UseVisualStyleBackColor = true;
      this.checkBoxDaenisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxNorwegisch
      // 
      this.checkBoxNorwegisch.Checked = true;
      this.checkBoxNorwegisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxNorwegisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxNorwegisch.Image")));
      this.checkBoxNorwegisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxNorwegisch.Location = new System.Drawing.Point(29, 212);
      this.checkBoxNorwegisch.Name = "checkBoxNorwegisch";
      this.checkBoxNorwegisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxNorwegisch.TabIndex = 3;
      this.checkBoxNorwegisch.Text = "Norwegisch";
      this.checkBoxNorwegisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxNorwegisch.UseVisualStyleBackColor = true;
      this.checkBoxNorwegisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutSpanisch
      // 
      this.checkBoxTastaturLayoutSpanisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutSpanisch.Image")));
      this.checkBoxTastaturLayoutSpanisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutSpanisch.Location = new System.Drawing.Point(173, 283);
      this.checkBoxTastaturLayoutSpanisch.Name = "checkBoxTastaturLayoutSpanisch";
      this.checkBoxTastaturLayoutSpanisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutSpanisch.TabIndex = 3;
      this.checkBoxTastaturLayoutSpanisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutSpanisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutSpanisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutSpanisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxSpanisch
      // 
      this.checkBoxSpanisch.Checked = true;
      this.checkBoxSpanisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSpanisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSpanisch.Image")));
      this.checkBoxSpanisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxSpanisch.Location = new System.Drawing.Point(29, 283);
      this.checkBoxSpanisch.Name = "checkBoxSpanisch";
      this.checkBoxSpanisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxSpanisch.TabIndex = 3;
      this.checkBoxSpanisch.Text = "Spanisch";
      this.checkBoxSpanisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxSpanisch.UseVisualStyleBackColor = true;
      this.checkBoxSpanisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutSchwedisch
      // 
      this.checkBoxTastaturLayoutSchwedisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutSchwedisch.Image")));
      this.checkBoxTastaturLayoutSchwedisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutSchwedisch.Location = new System.Drawing.Point(173, 265);
      this.checkBoxTastaturLayoutSchwedisch.Name = "checkBoxTastaturLayoutSchwedisch";
      this.checkBoxTastaturLayoutSchwedisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutSchwedisch.TabIndex = 3;
      this.checkBoxTastaturLayoutSchwedisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutSchwedisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutSchwedisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutSchwedisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxSchwedisch
      // 
      this.checkBoxSchwedisch.Checked = true;
      this.checkBoxSchwedisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSchwedisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxSchwedisch.Image")));
      this.checkBoxSchwedisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxSchwedisch.Location = new System.Drawing.Point(29, 265);
      this.checkBoxSchwedisch.Name = "checkBoxSchwedisch";
      this.checkBoxSchwedisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxSchwedisch.TabIndex = 3;
      this.checkBoxSchwedisch.Text = "Schwedisch";
      this.checkBoxSchwedisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxSchwedisch.UseVisualStyleBackColor = true;
      this.checkBoxSchwedisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutNiederlaendisch
      // 
      this.checkBoxTastaturLayoutNiederlaendisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutNiederlaendisch.Image")));
      this.checkBoxTastaturLayoutNiederlaendisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutNiederlaendisch.Location = new System.Drawing.Point(173, 194);
      this.checkBoxTastaturLayoutNiederlaendisch.Name = "checkBoxTastaturLayoutNiederlaendisch";
      this.checkBoxTastaturLayoutNiederlaendisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutNiederlaendisch.TabIndex = 3;
      this.checkBoxTastaturLayoutNiederlaendisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutNiederlaendisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutNiederlaendisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutNiederlaendisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxNiederlaendisch
      // 
      this.checkBoxNiederlaendisch.Checked = true;
      this.checkBoxNiederlaendisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxNiederlaendisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxNiederlaendisch.Image")));
      this.checkBoxNiederlaendisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxNiederlaendisch.Location = new System.Drawing.Point(29, 194);
      this.checkBoxNiederlaendisch.Name = "checkBoxNiederlaendisch";
      this.checkBoxNiederlaendisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxNiederlaendisch.TabIndex = 3;
      this.checkBoxNiederlaendisch.Text = "Niederländisch";
      this.checkBoxNiederlaendisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxNiederlaendisch.UseVisualStyleBackColor = true;
      this.checkBoxNiederlaendisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutDeutsch
      // 
      this.checkBoxTastaturLayoutDeutsch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutDeutsch.Image")));
      this.checkBoxTastaturLayoutDeutsch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutDeutsch.Location = new System.Drawing.Point(173, 69);
      this.checkBoxTastaturLayoutDeutsch.Name = "checkBoxTastaturLayoutDeutsch";
      this.checkBoxTastaturLayoutDeutsch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutDeutsch.TabIndex = 3;
      this.checkBoxTastaturLayoutDeutsch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutDeutsch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutDeutsch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutDeutsch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxDeutsch
      // 
      this.checkBoxDeutsch.Checked = true;
      this.checkBoxDeutsch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxDeutsch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxDeutsch.Image")));
      this.checkBoxDeutsch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxDeutsch.Location = new System.Drawing.Point(29, 69);
      this.checkBoxDeutsch.Name = "checkBoxDeutsch";
      this.checkBoxDeutsch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxDeutsch.TabIndex = 3;
      this.checkBoxDeutsch.Text = "Deutsch";
      this.checkBoxDeutsch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxDeutsch.UseVisualStyleBackColor = true;
      this.checkBoxDeutsch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutFranzoesisch
      // 
      this.checkBoxTastaturLayoutFranzoesisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutFranzoesisch.Image")));
      this.checkBoxTastaturLayoutFranzoesisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutFranzoesisch.Location = new System.Drawing.Point(173, 158);
      this.checkBoxTastaturLayoutFranzoesisch.Name = "checkBoxTastaturLayoutFranzoesisch";
      this.checkBoxTastaturLayoutFranzoesisch.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutFranzoesisch.TabIndex = 3;
      this.checkBoxTastaturLayoutFranzoesisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutFranzoesisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutFranzoesisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutFranzoesisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxFranzoesisch
      // 
      this.checkBoxFranzoesisch.Checked = true;
      this.checkBoxFranzoesisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxFranzoesisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFranzoesisch.Image")));
      this.checkBoxFranzoesisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxFranzoesisch.Location = new System.Drawing.Point(29, 158);
      this.checkBoxFranzoesisch.Name = "checkBoxFranzoesisch";
      this.checkBoxFranzoesisch.Size = new System.Drawing.Size(158, 20);
      this.checkBoxFranzoesisch.TabIndex = 3;
      this.checkBoxFranzoesisch.Text = "Französisch";
      this.checkBoxFranzoesisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxFranzoesisch.UseVisualStyleBackColor = true;
      this.checkBoxFranzoesisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutEnglischUSA
      // 
      this.checkBoxTastaturLayoutEnglischUSA.Enabled = false;
      this.checkBoxTastaturLayoutEnglischUSA.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutEnglischUSA.Image")));
      this.checkBoxTastaturLayoutEnglischUSA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutEnglischUSA.Location = new System.Drawing.Point(173, 123);
      this.checkBoxTastaturLayoutEnglischUSA.Name = "checkBoxTastaturLayoutEnglischUSA";
      this.checkBoxTastaturLayoutEnglischUSA.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutEnglischUSA.TabIndex = 3;
      this.checkBoxTastaturLayoutEnglischUSA.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutEnglischUSA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutEnglischUSA.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutEnglischUSA.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutEnglischGB
      // 
      this.checkBoxTastaturLayoutEnglischGB.Enabled = false;
      this.checkBoxTastaturLayoutEnglischGB.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutEnglischGB.Image")));
      this.checkBoxTastaturLayoutEnglischGB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutEnglischGB.Location = new System.Drawing.Point(173, 105);
      this.checkBoxTastaturLayoutEnglischGB.Name = "checkBoxTastaturLayoutEnglischGB";
      this.checkBoxTastaturLayoutEnglischGB.Size = new System.Drawing.Size(177, 20);
      this.checkBoxTastaturLayoutEnglischGB.TabIndex = 3;
      this.checkBoxTastaturLayoutEnglischGB.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutEnglischGB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutEnglischGB.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutEnglischGB.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxEnglischUSA
      // 
      this.checkBoxEnglischUSA.Checked = true;
      this.checkBoxEnglischUSA.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxEnglischUSA.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxEnglischUSA.Image")));
      this.checkBoxEnglischUSA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxEnglischUSA.Location = new System.Drawing.Point(29, 123);
      this.checkBoxEnglischUSA.Name = "checkBoxEnglischUSA";
      this.checkBoxEnglischUSA.Size = new System.Drawing.Size(158, 20);
      this.checkBoxEnglischUSA.TabIndex = 3;
      this.checkBoxEnglischUSA.Text = "Englisch (USA)";
      this.checkBoxEnglischUSA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxEnglischUSA.UseVisualStyleBackColor = true;
      this.checkBoxEnglischUSA.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxTastaturLayoutEnglisch
      // 
      this.checkBoxTastaturLayoutEnglisch.Enabled = false;
      this.checkBoxTastaturLayoutEnglisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxTastaturLayoutEnglisch.Image")));
      this.checkBoxTastaturLayoutEnglisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxTastaturLayoutEnglisch.Location = new System.Drawing.Point(173, 84);
      this.checkBoxTastaturLayoutEnglisch.Name = "checkBoxTastaturLayoutEnglisch";
      this.checkBoxTastaturLayoutEnglisch.Size = new System.Drawing.Size(177, 26);
      this.checkBoxTastaturLayoutEnglisch.TabIndex = 3;
      this.checkBoxTastaturLayoutEnglisch.Text = "Tastaturlayout verwenden";
      this.checkBoxTastaturLayoutEnglisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxTastaturLayoutEnglisch.UseVisualStyleBackColor = true;
      this.checkBoxTastaturLayoutEnglisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxEnglischGB
      // 
      this.checkBoxEnglischGB.Checked = true;
      this.checkBoxEnglischGB.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxEnglischGB.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxEnglischGB.Image")));
      this.checkBoxEnglischGB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxEnglischGB.Location = new System.Drawing.Point(29, 105);
      this.checkBoxEnglischGB.Name = "checkBoxEnglischGB";
      this.checkBoxEnglischGB.Size = new System.Drawing.Size(158, 20);
      this.checkBoxEnglischGB.TabIndex = 3;
      this.checkBoxEnglischGB.Text = "Englisch (GB)";
      this.checkBoxEnglischGB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxEnglischGB.UseVisualStyleBackColor = true;
      this.checkBoxEnglischGB.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // checkBoxEnglisch
      // 
      this.checkBoxEnglisch.Checked = true;
      this.checkBoxEnglisch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxEnglisch.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxEnglisch.Image")));
      this.checkBoxEnglisch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkBoxEnglisch.Location = new System.Drawing.Point(29, 84);
      this.checkBoxEnglisch.Name = "checkBoxEnglisch";
      this.checkBoxEnglisch.Size = new System.Drawing.Size(158, 26);
      this.checkBoxEnglisch.TabIndex = 3;
      this.checkBoxEnglisch.Text = "Englisch (Allgemein)";
      this.checkBoxEnglisch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.checkBoxEnglisch.UseVisualStyleBackColor = true;
      this.checkBoxEnglisch.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(8, 15);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(444, 17);
      this.label2.TabIndex = 2;
      this.label2.Text = "Geben Sie hier an, für welche Sprachen Sie den Tortetro nutzen möchten.";
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.groupBox1);
      this.tabPage3.Controls.Add(this.label3);
      this.tabPage3.Controls.Add(this.checkBoxAutoUpdate);
      this.tabPage3.Controls.Add(this.checkBoxAutostart);
      this.tabPage3.Controls.Add(this.panel1);
      this.tabPage3.ImageIndex = 2;
      this.tabPage3.Location = new System.Drawing.Point(4, 23);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(489, 310);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Grundeinstellungen";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.buttonBrowseGlossarPath);
      this.groupBox1.Controls.Add(this.textBoxGlossarPath);
      this.groupBox1.Location = new System.Drawing.Point(8, 84);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(474, 79);
      this.groupBox1.TabIndex = 8;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Glossarverzeichnis";
      // 
      // buttonBrowseGlossarPath
      // 
      this.buttonBrowseGlossarPath.Location = new System.Drawing.Point(379, 19);
      this.buttonBrowseGlossarPath.Name = "buttonBrowseGlossarPath";
      this.buttonBrowseGlossarPath.Size = new System.Drawing.Size(89, 20);
      this.buttonBrowseGlossarPath.TabIndex = 8;
      this.buttonBrowseGlossarPath.Text = "Durchsuchen...";
      this.buttonBrowseGlossarPath.UseVisualStyleBackColor = true;
      this.buttonBrowseGlossarPath.Click += new System.EventHandler(this.buttonBrowseGlossarPath_Click);
      // 
      // textBoxGlossarPath
      // 
      this.textBoxGlossarPath.Location = new System.Drawing.Point(6, 19);
      this.textBoxGlossarPath.Name = "textBoxGlossarPath";
      this.textBoxGlossarPath.Size = new System.Drawing.Size(367, 20);
      this.textBoxGlossarPath.TabIndex = 7;
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(8, 15);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(444, 22);
      this.label3.TabIndex = 3;
      this.label3.Text = "Geben Sie hier die Grundeinstellungen für dem Tortetro an.";
      // 
      // checkBoxAutoUpdate
      // 
      this.checkBoxAutoUpdate.AutoSize = true;
      this.checkBoxAutoUpdate.Checked = true;
      this.checkBoxAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxAutoUpdate.Location = new System.Drawing.Point(11, 61);
      this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
      this.checkBoxAutoUpdate.Size = new System.Drawing.Size(178, 17);
      this.checkBoxAutoUpdate.TabIndex = 0;
      this.checkBoxAutoUpdate.Text = "Automatisch auf Updates prüfen";
      this.checkBoxAutoUpdate.UseVisualStyleBackColor = true;
      // 
      // checkBoxAutostart
      // 
      this.checkBoxAutostart.AutoSize = true;
      this.checkBoxAutostart.Checked = true;
      this.checkBoxAutostart.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxAutostart.Location = new System.Drawing.Point(11, 38);
      this.checkBoxAutostart.Name = "checkBoxAutostart";
      this.checkBoxAutostart.Size = new System.Drawing.Size(186, 17);
      this.checkBoxAutostart.TabIndex = 0;
      this.checkBoxAutostart.Text = "Beim Systemstart laden (Autostart)";
      this.checkBoxAutostart.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.label7);
      this.panel1.Controls.Add(this.label6);
      this.panel1.Controls.Add(this.checkBoxRestoreOptions);
      this.panel1.Location = new System.Drawing.Point(8, 169);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(474, 70);
      this.panel1.TabIndex = 6;
      this.panel1.Visible = false;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(19, 35);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(434, 32);
      this.label7.TabIndex = 7;
      this.label7.Text = "Selbst hinzugefügte Sonderzeichen, Autokorrekturen, Onlinesuchanbieter etc. werde" +
          "n überschrieben!";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.Location = new System.Drawing.Point(19, 21);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(54, 13);
      this.label6.TabIndex = 8;
      this.label6.Text = "Achtung";
      // 
      // checkBoxRestoreOptions
      // 
      this.checkBoxRestoreOptions.AutoSize = true;
      this.checkBoxRestoreOptions.Location = new System.Drawing.Point(3, 3);
      this.checkBoxRestoreOptions.Name = "checkBoxRestoreOptions";
      this.checkBoxRestoreOptions.Size = new System.Drawing.Size(210, 17);
      this.checkBoxRestoreOptions.TabIndex = 9;
      this.checkBoxRestoreOptions.Text = "Standardeinstellungen wiederherstellen";
      this.checkBoxRestoreOptions.UseVisualStyleBackColor = true;
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.groupBox3);
      this.tabPage4.Controls.Add(this.groupBox2);
      this.tabPage4.Controls.Add(this.label8);
      this.tabPage4.ImageIndex = 3;
      this.tabPage4.Location = new System.Drawing.Point(4, 23);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new System.Drawing.Size(489, 310);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "Verknüpfungen";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.checkBoxLinkTXT);
      this.groupBox3.Controls.Add(this.checkBoxLinkCSV);
      this.groupBox3.Controls.Add(this.checkBoxLinkRTF);
      this.groupBox3.Location = new System.Drawing.Point(11, 94);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(470, 95);
      this.groupBox3.TabIndex = 6;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "\'Als Glossar importieren\' für folgende Dokumenttypen zum Shellmenü hinzufügen";
      // 
      // checkBoxLinkTXT
      // 
      this.checkBoxLinkTXT.AutoSize = true;
      this.checkBoxLinkTXT.Checked = true;
      this.checkBoxLinkTXT.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxLinkTXT.Location = new System.Drawing.Point(10, 67);
      this.checkBoxLinkTXT.Name = "checkBoxLinkTXT";
      this.checkBoxLinkTXT.Size = new System.Drawing.Size(97, 17);
      this.checkBoxLinkTXT.TabIndex = 2;
      this.checkBoxLinkTXT.Text = "*.txt (Textdatei)";
      this.checkBoxLinkTXT.UseVisualStyleBackColor = true;
      // 
      // checkBoxLinkCSV
      // 
      this.checkBoxLinkCSV.AutoSize = true;
      this.checkBoxLinkCSV.Checked = true;
      this.checkBoxLinkCSV.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxLinkCSV.Location = new System.Drawing.Point(10, 44);
      this.checkBoxLinkCSV.Name = "checkBoxLinkCSV";
      this.checkBoxLinkCSV.Size = new System.Drawing.Size(192, 17);
      this.checkBoxLinkCSV.TabIndex = 1;
      this.checkBoxLinkCSV.Text = "*.csv (Character Separated Values)";
      this.checkBoxLinkCSV.UseVisualStyleBackColor = true;
      // 
      // checkBoxLinkRTF
      // 
      this.checkBoxLinkRTF.AutoSize = true;
      this.checkBoxLinkRTF.Checked = true;
      this.checkBoxLinkRTF.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxLinkRTF.Location = new System.Drawing.Point(10, 21);
      this.checkBoxLinkRTF.Name = "checkBoxLinkRTF";
      this.checkBoxLinkRTF.Size = new System.Drawing.Size(132, 17);
      this.checkBoxLinkRTF.TabIndex = 0;
      this.checkBoxLinkRTF.Text = "*.rtf (Rich Text Format)";
      this.checkBoxLinkRTF.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.checkBoxLinkDesktop);
      this.groupBox2.Location = new System.Drawing.Point(11, 40);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(470, 48);
      this.groupBox2.TabIndex = 5;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Programmverknüpfungen";
      // 
      // checkBoxLinkDesktop
      // 
      this.checkBoxLinkDesktop.AutoSize = true;
      this.checkBoxLinkDesktop.Checked = true;
      this.checkBoxLinkDesktop.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxLinkDesktop.Location = new System.Drawing.Point(10, 21);
      this.checkBoxLinkDesktop.Name = "checkBoxLinkDesktop";
      this.checkBoxLinkDesktop.Size = new System.Drawing.Size(213, 17);
      this.checkBoxLinkDesktop.TabIndex = 1;
      this.checkBoxLinkDesktop.Text = "Verknüpfung auf dem Desktop erstellen";
      this.checkBoxLinkDesktop.UseVisualStyleBackColor = true;
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(8, 15);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(444, 22);
      this.label8.TabIndex = 4;
      this.label8.Text = "Geben Sie hier an, welche Verknüpfungen mit dem Tortetro erstellt werden so" +
          "llen.";
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "autoraktiv_16x16.png");
      this.imageList1.Images.SetKeyName(1, "fahne_aktiv.png");
      this.imageList1.Images.SetKeyName(2, "schiefertafel_16x16.png");
      this.imageList1.Images.SetKeyName(3, "verschieben_16x16.png");
      // 
      // buttonNext
      // 
      this.buttonNext.Location = new System.Drawing.Point(404, 344);
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.Size = new System.Drawing.Size(89, 27);
      this.buttonNext.TabIndex = 1;
      this.buttonNext.Text = "Weiter >";
      this.buttonNext.UseVisualStyleBackColor = true;
      this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
      // 
      // buttonBack
      // 
      this.buttonBack.Enabled = false;
      this.buttonBack.Location = new System.Drawing.Point(309, 344);
      this.buttonBack.Name = "buttonBack";
      this.buttonBack.Size = new System.Drawing.Size(89, 27);
      this.buttonBack.TabIndex = 1;
      this.buttonBack.Text = "< Zurück";
      this.buttonBack.UseVisualStyleBackColor = true;
      this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
      // 
      // buttonStandard
      // 
      this.buttonStandard.Location = new System.Drawing.Point(4, 344);
      this.buttonStandard.Name = "buttonStandard";
      this.buttonStandard.Size = new System.Drawing.Size(181, 27);
      this.buttonStandard.TabIndex = 1;
      this.buttonStandard.Text = "Abbrechen (Standardkonfiguration)";
      this.buttonStandard.UseVisualStyleBackColor = true;
      this.buttonStandard.Click += new System.EventHandler(this.buttonStandard_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(4, 343);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(89, 27);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Visible = false;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // processGM
      // 
      this.processGM.StartInfo.Domain = "";
      this.processGM.StartInfo.FileName = "tortetro.exe";
      this.processGM.StartInfo.LoadUserProfile = false;
      this.processGM.StartInfo.Password = null;
      this.processGM.StartInfo.StandardErrorEncoding = null;
      this.processGM.StartInfo.StandardOutputEncoding = null;
      this.processGM.StartInfo.UserName = "";
      this.processGM.SynchronizingObject = this;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(6, 44);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(462, 32);
      this.label9.TabIndex = 9;
      this.label9.Text = "Bitte beachten Sie, dass das angegebene Verzeichnis ausschließlich für Glossare de" +
          "s Tortetros genutzt werden darf.";
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(497, 377);
      this.ControlBox = false;
      this.Controls.Add(this.buttonStandard);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonBack);
      this.Controls.Add(this.buttonNext);
      this.Controls.Add(this.tabControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "Form1";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Tortetro - Konfigurationsassistent";
      this.Load += new System.EventHandler(this.Form1_Load);
      this.Shown += new System.EventHandler(this.Form1_Shown);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.groupBoxRegister.ResumeLayout(false);
      this.groupBoxRegister.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.tabPage2.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tabPage4.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);

		}
		#endregion

    private void buttonStandard_Click(object sender, EventArgs e)
    {
      // Only OK goes on. Cancel in the message box leaves the wizard open on the current page with
      // nothing changed.
      if (MessageBox.Show(
        "Wenn Sie den Konfigurationsassistenten abbrechen wird der Tortetro mit den Standardeinstellungen konfiguriert." +
        "", "Tortetro - Konfigurationsassistent", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,
        MessageBoxDefaultButton.Button1) == DialogResult.OK)
      {
        #region RegisterUser
        // Registration runs only when both the name and the code are filled in. Otherwise the tool
        // stays in demo mode. Trimming ' ', '_' and '-' strips the mask literals and unfilled
        // positions of "0000-0000-0000-0000", so an untouched code field counts as empty.
        if (!(textBoxName.Text.Trim().Length == 0 || maskedTextBoxCode.Text.Trim(new char[] { ' ', '_', '-' }).Length == 0))
        {
          // This path always registers for the current user only, whatever the radio button says.
          if (Module1.RegisterUser(textBoxName.Text, maskedTextBoxCode.Text, false))
          {
            MessageBox.Show("Die Freischaltung war erfolgreich!\r\n" + "Vielen Dank, dass Sie sich für den Tortetro entschieden haben.", "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
          else
          {
            // The wizard still saves the defaults and closes after a failure here, so the user is
            // sent to the tray menu to retry.
            MessageBox.Show("Die Freischaltung ist fehlgeschlagen.\r\n" + "Bitte öffnen Sie das Traymenü des Tortetro, klicken auf 'Freischaltcode eingeben' und versuchen es erneut.", "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
        // The argument passed to SetConfiguration is true here and false in buttonNext_Click.
        SetConfiguration(true);
        #endregion
        // The executable is started from the wizard's own folder, not from the current working
        // directory.
        System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "/" + "tortetro.exe");
        this.Close();
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Cancel saves nothing. It starts the tool only when the form was created with runGM set.
      if (runGM)
      {
        System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "/" + "tortetro.exe");
      }
      this.Close();
    }

    private void buttonBack_Click(object sender, EventArgs e)
    {
      // The flag must be set before the index changes. Setting SelectedIndex raises Selecting,
      // which would cancel the move, and SelectedIndexChanged then clears the flag. Back is
      // disabled on the first page, so this button never takes the index below 0.
      allowTabChange = true;
      tabControl1.SelectedIndex -= 1;
    }

    private void buttonNext_Click(object sender, EventArgs e)
    {
      // With four pages the last index is 3. There, Next reads Übernehmen and finishes the wizard;
      // on pages 0 to 2 it moves one page on.
      if (tabControl1.SelectedIndex == tabControl1.TabCount - 1)
      {
        #region RegisterUser
        // Same empty check as in buttonStandard_Click, but here the registration scope follows the
        // user choice on the first page.
        if (!(textBoxName.Text.Trim().Length == 0 || maskedTextBoxCode.Text.Trim(new char[] { ' ', '_', '-' }).Length == 0))
        {
          if (Module1.RegisterUser(textBoxName.Text, maskedTextBoxCode.Text, radioButtonUserAll.Checked))
          {
            MessageBox.Show("Die Freischaltung war erfolgreich!\r\n" + "Vielen Dank, dass Sie sich für den Tortetro entschieden haben.", "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
          else
          {
            MessageBox.Show("Die Freischaltung ist fehlgeschlagen.\r\n" + "Bitte überprüfen Sie die Eingabe.", "Freischaltung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // A failed registration returns to the first page, where the licence fields are.
            // Nothing is saved and the tool is not started.
            allowTabChange = true;
            // Setting the flag first lets this jump from the last page to page 0 pass Selecting.
            // SelectedIndexChanged then disables Back and sets Next back to Weiter >.
            tabControl1.SelectedIndex = 0;
            return;
          }
        }
        #endregion
        // Registration comes first, so a rejected code returns above before anything is written.
        // From here the settings are saved, the tool is started and the wizard closes, in that
        // order.
        SetConfiguration(false);
        System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "/" + "tortetro.exe");
        // Process.Start does not wait for the tool, so the wizard closes right after starting it.
        this.Close();
      }
      else
      {
        // The flag is set first for the same reason as in buttonBack_Click. The index never passes
        // 3 here, because the last page takes the branch above.
        allowTabChange = true;
        tabControl1.SelectedIndex += 1;
      }
    }

    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Buttons are only updated for changes the wizard started itself.
      if (allowTabChange)
      {
        // For example, moving from page 1 to 0 disables Back. Moving from 2 to 3 enables it and
        // renames Next to Übernehmen, and going back to 2 restores Weiter >.
        if (tabControl1.SelectedIndex == 0)
        {
          buttonBack.Enabled = false;
        }
        else
        {
          buttonBack.Enabled = true;
        }

        if (tabControl1.SelectedIndex == tabControl1.TabCount - 1)
        {
          buttonNext.Text = "Übernehmen";
        }
        else
        {
          buttonNext.Text = "Weiter >";
        }
        // Reset after every permitted change, so the next header click is blocked again.
        allowTabChange = false;
      }
    }

    private void checkBox_CheckedChanged(object sender, EventArgs e)
    {
      // Every language box and every layout box is wired to this handler, so it runs on each check
      // change, including the changes Form1_Load makes while the first page is shown.
      int checkedCount = 0;
      // A keyboard-layout option can only be used while its language is checked and enabled.
      checkBoxTastaturLayoutBulgarisch.Enabled = checkBoxBulgarisch.Enabled && checkBoxBulgarisch.Checked;
      checkBoxTastaturLayoutDaenisch.Enabled = checkBoxDaenisch.Enabled && checkBoxDaenisch.Checked;
      checkBoxTastaturLayoutDeutsch.Enabled = checkBoxDeutsch.Enabled && checkBoxDeutsch.Checked;
      checkBoxTastaturLayoutEnglisch.Enabled = checkBoxEnglisch.Enabled && checkBoxEnglisch.Checked;
      checkBoxTastaturLayoutEnglischGB.Enabled = checkBoxEnglischGB.Enabled && checkBoxEnglischGB.Checked;
      // The layout boxes of the three English variants start disabled in the designer. From the
      // first run of this handler on, they follow their language box like the others.
      checkBoxTastaturLayoutEnglischUSA.Enabled = checkBoxEnglischUSA.Enabled && checkBoxEnglischUSA.Checked;
      checkBoxTastaturLayoutFinnisch.Enabled = checkBoxFinnisch.Enabled && checkBoxFinnisch.Checked;
      checkBoxTastaturLayoutFranzoesisch.Enabled = checkBoxFranzoesisch.Enabled && checkBoxFranzoesisch.Checked;
      checkBoxTastaturLayoutItalienisch.Enabled = checkBoxItalienisch.Enabled && checkBoxItalienisch.Checked;
      checkBoxTastaturLayoutNiederlaendisch.Enabled = checkBoxNiederlaendisch.Enabled && checkBoxNiederlaendisch.Checked;
      checkBoxTastaturLayoutNorwegisch.Enabled = checkBoxNorwegisch.Enabled && checkBoxNorwegisch.Checked;
      checkBoxTastaturLayoutPortugiesisch.Enabled = checkBoxPortugiesisch.Enabled && checkBoxPortugiesisch.Checked;
      checkBoxTastaturLayoutRussisch.Enabled = checkBoxRussisch.Enabled && checkBoxRussisch.Checked;
      checkBoxTastaturLayoutSchwedisch.Enabled = checkBoxSchwedisch.Enabled && checkBoxSchwedisch.Checked;
      checkBoxTastaturLayoutSpanisch.Enabled = checkBoxSpanisch.Enabled && checkBoxSpanisch.Checked;

      // Only language boxes are counted, not layout boxes, so with fifteen languages checkedCount
      // ranges from 0 to 15.
      if (checkBoxBulgarisch.Checked) { checkedCount++; }
      if (checkBoxDaenisch.Checked) { checkedCount++; }
      if (checkBoxDeutsch.Checked) { checkedCount++; }
      if (checkBoxEnglisch.Checked) { checkedCount++; }
      if (checkBoxEnglischGB.Checked) { checkedCount++; }
      if (checkBoxEnglischUSA.Checked) { checkedCount++; }
      if (checkBoxFinnisch.Checked) { checkedCount++; }
      if (checkBoxFranzoesisch.Checked) { checkedCount++; }
      if (checkBoxItalienisch.Checked) { checkedCount++; }
      if (checkBoxNiederlaendisch.Checked) { checkedCount++; }
      if (checkBoxNorwegisch.Checked) { checkedCount++; }
      if (checkBoxPortugiesisch.Checked) { checkedCount++; }
      if (checkBoxRussisch.Checked) { checkedCount++; }
      if (checkBoxSchwedisch.Checked) { checkedCount++; }
      if (checkBoxSpanisch.Checked) { checkedCount++; }

      // Off the first page at least two languages must stay checked. Back is disabled as well as
      // Next, so the user cannot leave the language page with fewer than two.
      if (tabControl1.SelectedIndex != 0)
      {
        // For example, with only Deutsch and Spanisch checked the count is 2 and both buttons stay
        // enabled. Unchecking Spanisch makes it 1 and disables both until another language is
        // checked.
        if (checkedCount < 2)
        {
          buttonNext.Enabled = false;
          buttonBack.Enabled = false;
        }
        else
        {
          buttonNext.Enabled = true;
          buttonBack.Enabled = true;
        }
      }
      else
      {
        // On the first page one checked language is enough to enable Next; Back is left as
        // SelectedIndexChanged set it.
        if (checkedCount < 1)
        {
          buttonNext.Enabled = false;
        }
        else
        {
          buttonNext.Enabled = true;
        }
      }
    }

    private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
    {
      // Tab headers cannot switch pages on their own. Only the Back and Next handlers set
      // allowTabChange first, so a click on a header is cancelled here.
      if (!allowTabChange)
      {
        e.Cancel = true;
      }
    }

    private void radioButtonUserAll_CheckedChanged(object sender, EventArgs e)
    {
      // The handler runs when the button is checked or unchecked, and once from Form1_Load. The
      // Checked test makes the unchecking call do nothing.
      if (radioButtonUserAll.Checked)
      {
        // A non-null result for the all-users lookup hides the licence fields.
        if (Module1.GetRegisteredUser(true) != null)
        {
          // Hidden fields keep their text, so the finish handlers still register if a name and
          // code were typed before the group was hidden.
          groupBoxRegister.Visible = false;
        }
        else
        {
          // If the lookup for the current user returns a result, the name field is prefilled from
          // its first element. The licence fields are then shown with a note asking to re-enter
          // the data for all users.
          string[] userInfo = Module1.GetRegisteredUser(false);
          // When neither lookup returns a result, the visibility and label text stay as they were.
          if (userInfo != null)
          {
            textBoxName.Text = userInfo[0];
            groupBoxRegister.Visible = true;
            labelRegister.Text = "Der Tortetro ist für diesen Benutzer bereits Freigeschaltet. Um die Freischaltung für alle Benutzer dieses Computers durchzuführen, geben Sie die Lizenzdaten bitte erneut ein.";
          }
        }
      }
    }

    private void radioButtonUserSeperate_CheckedChanged(object sender, EventArgs e)
    {
      // The licence fields are hidden when a registered user is found and the separate option is
      // chosen. Nothing here shows them again.
      if (Module1.GetRegisteredUser() != null && radioButtonUserSeperate.Checked)
      {
        groupBoxRegister.Visible = false;
      }
    }

    private void buttonBrowseGlossarPath_Click(object sender, EventArgs e)
    {
      // The dialog opens at the folder already typed in. The text box changes only when the dialog
      // returns OK.
      folderBrowserDialog.SelectedPath = textBoxGlossarPath.Text;
      // Passing this as owner keeps the dialog modal to the wizard.
      if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
      {
        textBoxGlossarPath.Text = folderBrowserDialog.SelectedPath;
      }
    }
  }
}
