/*
 * Main editor window that hosts one ControlEditPage per open glossary as a tab and routes toolbar
 * buttons, drop-down items and keyboard shortcuts to the selected page. The tabPages array runs
 * parallel to tabControl.TabPages: CreateTabPage appends to both at the same index, RemoveTabPage
 * compacts the array after the page leaves the control, and lookups find the selected page by
 * reference. Toolbar enabling follows whether any tab is selected. Successful saves show a
 * FormToolTip that a timer fades out. On first display a wizard picks new, open or import, unless
 * ShellImportFilesIfAny ran before and suppressed it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Tortetro
{
    internal class FormEditMain : Form
    {
        private System.ComponentModel.IContainer components;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButtonNew;
        private FormToolTip formToolTip;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonChangeLanguage;
        private Button buttonPageClose;
        private ToolStripButton toolStripButtonSaveAll;
        private TabControl tabControl;
        private ToolStripButton toolStripButtonExport;
        private ToolStripButton toolStripButtonClose;
        /// <summary>
        /// Parallel to tabControl.TabPages, so index i names the same page in both; null until the
        /// first CreateTabPage and reset to null once the form has closed.
        /// </summary>
        private ControlEditPage[] tabPages;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonOptions;
        /// <summary>
        /// Passed on to every new ControlEditPage and to a newly created FormOptions.
        /// </summary>
        private CONFIGURATION config;
        private FormOptions formOptions;
        private FormEditWizard formWizard;
        private OpenFileDialog openFileDialog;
        private OpenFileDialog openFileDialogSynchronize;
        private ToolStripSplitButton toolStripButtonImport;
        private ToolStripMenuItem neuesGlossarErstellenToolStripMenuItem;
        private ToolStripMenuItem anGlossarAnfügenToolStripMenuItem;
        private ToolStripMenuItem mitAktuellemGlossarSynchronisierenToolStripMenuItem;
        /// <summary>
        /// Ticks every 70 ms and lowers the tooltip's opacity by 0.01 per tick, so a tooltip shown
        /// at opacity 1.0 takes about 100 ticks, roughly 7 seconds, to vanish.
        /// </summary>
        private Timer timerSaveInfoClose;
        /// <summary>
        /// Set only by ShellImportFilesIfAny; it suppresses the wizard in FormEditMain_Shown only
        /// if it is set before the form is shown.
        /// </summary>
        private bool hideWizard;
   
        public FormEditMain(CONFIGURATION config)
        {
            // If InitializeComponent throws, the flag stays false and the finally block disposes
            // the partly built form; the exception still propagates to the caller.
            bool constructed = false;
		    try
		    {
                InitializeComponent();
                tabPages = null;
                this.config = config;
                formWizard = null;
                hideWizard = false;
                formToolTip = null;
                constructed = true;
		    }
		    finally
		    {
			    if (!constructed)
				    base.Dispose(true);
		    }
        }
        /// <summary>
        /// The components container owns the timer, because it was created with this.components.
        /// The tooltip form is not in that container, so it is disposed separately. base.Dispose
        /// sits in finally so it runs even if one of these calls throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
		    try
		    {
 		        if (disposing == true)
		        {
			        if (components != null)
				        components.Dispose();
			
			        if (formToolTip != null)
			        {
				        formToolTip.Dispose();
				        formToolTip = null;
			        }
		        }
		    }
		    finally
		    {
			    base.Dispose(disposing);
		    }
        }
        /// <summary>
        /// Maps each shortcut to the handler of its toolbar button or menu item, but only while
        /// that item is enabled; otherwise the key is passed to the base class as if it had not
        /// been matched here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // The handlers called below never read their EventArgs, so passing null is enough.
            EventArgs args = null;
            if (keyData == (Keys.N | Keys.Control))
            {
                if (toolStripButtonNew.Enabled)
                    this.toolStripButtonNew_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }
            else if (keyData == (Keys.O | Keys.Control))
            {
                if (toolStripButtonOpen.Enabled)
                    this.toolStripButtonOpen_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                if (toolStripButtonSave.Enabled)
                    this.toolStripButtonSave_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }
            else if (keyData == (Keys.S | Keys.Control | Keys.Shift))
            {
                if (toolStripButtonSaveAll.Enabled)
                    this.toolStripButtonSaveAll_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);

            }
            else if (keyData == (Keys.I | Keys.Control))
            {
                if (toolStripButtonImport.Enabled)
                    this.toolStripButtonImport_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);

            }
            else if (keyData == (Keys.I | Keys.Control | Keys.Shift))
            {
                // Needs both the split button and the drop-down item enabled, because the item can
                // be disabled while the button itself is enabled.
                if (toolStripButtonImport.Enabled && anGlossarAnfügenToolStripMenuItem.Enabled)
                    this.anGlossarAnfügenToolStripMenuItem_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);

            }
            else if (keyData == (Keys.I | Keys.Control | Keys.Alt))
            {
                if (toolStripButtonImport.Enabled && mitAktuellemGlossarSynchronisierenToolStripMenuItem.Enabled)
                    this.mitAktuellemGlossarSynchronisierenToolStripMenuItem_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);

            }
            else if (keyData == (Keys.E | Keys.Control))
            {
                if (toolStripButtonExport.Enabled)
                    this.toolStripButtonExport_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);

            }
            else if (keyData == (Keys.G | Keys.Control))
            {
                if (toolStripButtonChangeLanguage.Enabled)
                    this.toolStripButtonChangeLanguage_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }
            else if (keyData == (Keys.O | Keys.Control | Keys.Alt))
            {
                if (toolStripButtonOptions.Enabled)
                    this.toolStripButtonOptions_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }
            else if (keyData == (Keys.Q | Keys.Control))
            {
                if (toolStripButtonClose.Enabled)
                    this.toolStripButtonClose_Click(this, args);
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }
            else if (keyData == ((Keys.E | Keys.Control | Keys.Shift)))
            {
                // Ctrl+Shift+E toggles the extended window of the selected page; an empty or
                // missing array lets the key fall through to the base class.
                if (tabPages != null && tabPages.Length != 0)
                    tabPages[this.GetCurrentTabPageID()].ShowOrHideExtendedWindow();
                else
                    return base.ProcessCmdKey(ref m, keyData);
            }
            else
                return base.ProcessCmdKey(ref m, keyData);

            // Reached only when one of the branches above ran a handler, which marks the key as
            // handled.
            return true;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditMain));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonImport = new System.Windows.Forms.ToolStripSplitButton();
            this.neuesGlossarErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anGlossarAnfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonChangeLanguage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOptions = new System.Windows.Forms.ToolStripButton();
            this.buttonPageClose = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogSynchronize = new System.Windows.Forms.OpenFileDialog();
            this.timerSaveInfoClose = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.AllowDrop = true;
            this.tabControl.Location = new System.Drawing.Point(0, 55);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(835, 465);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 1;
            this.tabControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControl_DragDrop);
            this.tabControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControl_DragEnter);
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.Size = new System.Drawing.Size(641, 0);
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip.BackgroundImage")));
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonSaveAll,
            this.toolStripSeparator1,
            this.toolStripButtonImport,
            this.toolStripButtonExport,
            this.toolStripSeparator2,
            this.toolStripButtonChangeLanguage,
            this.toolStripButtonClose,
            this.toolStripSeparator3,
            this.toolStripButtonOptions});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(835, 54);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNew.Image")));
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(80, 51);
            this.toolStripButtonNew.Text = "Neu erstellen";
            this.toolStripButtonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonNew.ToolTipText = "Neu erstellen (Strg+N)";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(48, 51);
            this.toolStripButtonOpen.Text = "Öffnen";
            this.toolStripButtonOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonOpen.ToolTipText = "Öffnen (Strg+O)";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Enabled = false;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(63, 51);
            this.toolStripButtonSave.Text = "Speichern";
            this.toolStripButtonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonSave.ToolTipText = "Speichern (Strg+S)";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonSaveAll
            // 
            this.toolStripButtonSaveAll.Enabled = false;
            this.toolStripButtonSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveAll.Image")));
            this.toolStripButtonSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAll.Name = "toolStripButtonSaveAll";
            this.toolStripButtonSaveAll.Size = new System.Drawing.Size(86, 51);
            this.toolStripButtonSaveAll.Text = "Alle Speichern";
            this.toolStripButtonSaveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonSaveAll.ToolTipText = "Alle Speichern (Strg+Umschalttaste+S";
            this.toolStripButtonSaveAll.Click += new System.EventHandler(this.toolStripButtonSaveAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuesGlossarErstellenToolStripMenuItem,
            this.anGlossarAnfügenToolStripMenuItem,
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem});
            this.toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonImport.Image")));
            this.toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Size = new System.Drawing.Size(85, 51);
            this.toolStripButtonImport.Text = "Importieren";
            this.toolStripButtonImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonImport.ToolTipText = "Importieren (Strg+I)";
            this.toolStripButtonImport.ButtonClick += new System.EventHandler(this.toolStripButtonImport_Click);
            // 
            // neuesGlossarErstellenToolStripMenuItem
            // 
            this.neuesGlossarErstellenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("neuesGlossarErstellenToolStripMenuItem.Image")));
            this.neuesGlossarErstellenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.neuesGlossarErstellenToolStripMenuItem.Name = "neuesGlossarErstellenToolStripMenuItem";
            this.neuesGlossarErstellenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.neuesGlossarErstellenToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.neuesGlossarErstellenToolStripMenuItem.Text = "Neues Glossar erstellen";
            this.neuesGlossarErstellenToolStripMenuItem.Click += new System.EventHandler(this.neuesGlossarErstellenToolStripMenuItem_Click);
            // 
            // anGlossarAnfügenToolStripMenuItem
            // 
            this.anGlossarAnfügenToolStripMenuItem.Enabled = false;
            this.anGlossarAnfügenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anGlossarAnfügenToolStripMenuItem.Image")));
            this.anGlossarAnfügenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anGlossarAnfügenToolStripMenuItem.Name = "anGlossarAnfügenToolStripMenuItem";
            this.anGlossarAnfügenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.anGlossarAnfügenToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.anGlossarAnfügenToolStripMenuItem.Text = "An aktuelles Glossar anfügen";
            this.anGlossarAnfügenToolStripMenuItem.Click += new System.EventHandler(this.anGlossarAnfügenToolStripMenuItem_Click);
            // 
            // mitAktuellemGlossarSynchronisierenToolStripMenuItem
            // 
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Enabled = false;
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mitAktuellemGlossarSynchronisierenToolStripMenuItem.Image")));
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Name = "mitAktuellemGlossarSynchronisierenToolStripMenuItem";
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Text = "Mit aktuellem Glossar abgleichen";
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Click += new System.EventHandler(this.mitAktuellemGlossarSynchronisierenToolStripMenuItem_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Enabled = false;
            this.toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExport.Image")));
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonExport.Text = "Exportieren";
            this.toolStripButtonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonExport.ToolTipText = "Exportieren (Strg+E)";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButtonChangeLanguage
            // 
            this.toolStripButtonChangeLanguage.Enabled = false;
            this.toolStripButtonChangeLanguage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChangeLanguage.Image")));
            this.toolStripButtonChangeLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChangeLanguage.Name = "toolStripButtonChangeLanguage";
            this.toolStripButtonChangeLanguage.Size = new System.Drawing.Size(85, 51);
            this.toolStripButtonChangeLanguage.Text = "Eigenschaften";
            this.toolStripButtonChangeLanguage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonChangeLanguage.ToolTipText = "Eigenschaften (Strg+G)";
            this.toolStripButtonChangeLanguage.Click += new System.EventHandler(this.toolStripButtonChangeLanguage_Click);
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
            this.toolStripButtonClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(36, 51);
            this.toolStripButtonClose.Text = "Schließen";
            this.toolStripButtonClose.ToolTipText = "Schließen (Strg+Q)";
            this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButtonOptions
            // 
            this.toolStripButtonOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOptions.Image")));
            this.toolStripButtonOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOptions.Name = "toolStripButtonOptions";
            this.toolStripButtonOptions.Size = new System.Drawing.Size(82, 51);
            this.toolStripButtonOptions.Text = "Einstellungen";
            this.toolStripButtonOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonOptions.ToolTipText = "Einstellungen (Strg+Alt+O)";
            this.toolStripButtonOptions.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
            // 
            // buttonPageClose
            // 
            this.buttonPageClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPageClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPageClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPageClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonPageClose.Image")));
            this.buttonPageClose.Location = new System.Drawing.Point(807, 75);
            this.buttonPageClose.Name = "buttonPageClose";
            this.buttonPageClose.Size = new System.Drawing.Size(26, 18);
            this.buttonPageClose.TabIndex = 2;
            this.buttonPageClose.UseVisualStyleBackColor = true;
            this.buttonPageClose.Visible = false;
            this.buttonPageClose.Click += new System.EventHandler(this.buttonPageClose_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Kompatible Dokumente|*.glr;*.rtf;*.csv;*.txt|Tortetro-Dokument|*.glr|RTF-Do" +
                "kument|*.rtf|CSV-Dokument|*.csv;*.txt";
            this.openFileDialog.Multiselect = true;
            // 
            // openFileDialogSynchronize
            // 
            this.openFileDialogSynchronize.Filter = "Tortetro-Dokument|*.glr";
            this.openFileDialogSynchronize.Multiselect = true;
            // 
            // timerSaveInfoClose
            // 
            this.timerSaveInfoClose.Interval = 70;
            this.timerSaveInfoClose.Tick += new EventHandler(this.timerSaveInfoClose_Tick);
            

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 520);
            this.Controls.Add(this.buttonPageClose);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormEditMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Glossareditor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.SizeChanged += new System.EventHandler(this.FormEditMain_SizeChanged);
            this.Shown += new System.EventHandler(this.FormEditMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEditMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditMain_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Form Methods

        /// <summary>
        /// Subscribed to every page's SendShortcut event so that keys pressed inside a page reach
        /// the form-level shortcut table; the handled result is discarded.
        /// </summary>
        private void TabSendShortcut(ref Message m, Keys keyData)
        {
            ProcessCmdKey(ref m, keyData);
        }
        #region Window Elements Methods
        private void ResetWindowElements()
        {
            this.anGlossarAnfügenToolStripMenuItem.Enabled = false;
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Enabled = false;
            this.toolStripButtonSave.Enabled = false;
            this.toolStripButtonChangeLanguage.Enabled = false;
            this.Text = "Glossareditor";
        }
        #endregion
        #region TabPage Methods
        /// <summary>
        /// The new index equals the current tab count, so the page lands at the end of both
        /// collections. For example, with two tabs open, id is 2 and the array grows to length 3.
        /// It returns that index, and the toolbar items that need a page are switched on.
        /// </summary>
        private int CreateTabPage()
        {
            int id = tabControl.TabPages.Count;

            if (tabPages == null)
            {
                tabPages = new ControlEditPage[1];
            }
            else
            {
                Array.Resize<ControlEditPage>(ref tabPages, id + 1);
            }

            tabPages[id] = new ControlEditPage(this, config);
            tabPages[id].SendShortcut += new ControlEditPage.SendShortcutHandler(this.TabSendShortcut); 

            // tabPages[id] must be filled before Add and the selection change, because
            // SelectedIndexChanged runs SetExtendedWindowsVisibility, which reads tabPages for
            // every index in the control.
            tabControl.TabPages.Add(tabPages[id]);
            tabControl.SelectedTab = tabPages[id];

            this.buttonPageClose.Visible = true;
            this.toolStripButtonSave.Enabled = true;
            this.toolStripButtonSaveAll.Enabled = true;
            this.toolStripButtonChangeLanguage.Enabled = true;
            this.toolStripButtonExport.Enabled = true;
            this.anGlossarAnfügenToolStripMenuItem.Enabled = true;
            this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Enabled = true;

            return id;
        }
        /// <summary>
        /// Removes the page only if it agrees both to discard unapplied content and to the save
        /// prompt; if either prompt refuses, it returns false and the page stays. Callers looping
        /// on the result stop at the first refusal.
        /// </summary>
        private bool RemoveTabPage(int id)
        {
            if (tabPages[id].AskForDiscardUnappliedContentAndContinue()
                            && tabPages[id].AskForSaveIfChangedAndContinue())
            {
                tabPages[id].Clear();

                if (tabPages[id] != null) tabPages[id].Dispose();
                // Shifts every later page down one slot. The loop reads tabPages[i + 1], so the
                // array must still hold one entry more than the TabControl's page count: the Clear()
                // call above has already taken the page out of tabControl.TabPages.
                for (int i = id; i < tabControl.TabPages.Count; i++)
                {
                    tabPages[i] = tabPages[i + 1];
                }
                // Example: with three pages, removing id 1 leaves two in the control, the loop
                // copies slot 2 into slot 1, and the array shrinks to length 2.
                Array.Resize<ControlEditPage>(ref tabPages, tabControl.TabPages.Count);

                return true;
            }
            return false;
        }
        /// <summary>
        /// Hides the extended windows of unselected pages and marks them HiddenByTabSelect. When a
        /// marked page is selected again, its window is shown again. A window that was already
        /// hidden when its tab lost focus is not marked and stays hidden. The return value is
        /// always -1 and the caller ignores it.
        /// </summary>
        private int SetExtendedWindowsVisibility()
        {
            if (tabControl.TabPages.Count > 0)
            {
                for (int i = 0; i < tabControl.TabPages.Count; i++)
                {
                    if (tabPages[i] != tabControl.SelectedTab)
                    {
                        if (tabPages[i].formEditExtension.Visible)
                        {
                            tabPages[i].formEditExtension.HiddenByTabSelect = true;
                            tabPages[i].SetExtendedWindowVisibility(false);
                        }
                    }
                    else
                    {
                        ControlEditPage page = tabPages[i];
                        if (page.formEditExtension.HiddenByTabSelect)
                        {
                            page.SetExtendedWindowVisibility(true);
                            tabPages[i].formEditExtension.HiddenByTabSelect = false;
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Finds the selected page by reference in tabPages and returns -1 when there are no tabs
        /// or no match. Callers index tabPages with the result directly and are reached through
        /// items that are enabled only while a tab is selected.
        /// </summary>
        private int GetCurrentTabPageID()
        {
            if (this.tabControl.TabPages.Count > 0)
            {
                for (int i = 0; i < this.tabControl.TabPages.Count; i++)
                {
                    if (this.tabPages[i] == this.tabControl.SelectedTab)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        #endregion

        #endregion
        #region toolStripButton Events
        /// <summary>
        /// Any earlier tooltip is disposed before a new one is made, so only one fades at a time;
        /// restarting the timer keeps it fading.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            int curTabId = this.GetCurrentTabPageID();

            if (this.tabPages[curTabId].Save())
            {
                if (this.formToolTip != null)
                {
                    this.formToolTip.Dispose();
                    this.formToolTip = null;
                }
                this.formToolTip = new FormToolTip("Glossar gespeichert", "Das Glossar wurde unter dem Namen '" + this.tabPages[curTabId].GetFullGlossarName() + "' abgespeichert.", FormToolTip.ToolTipPosition.SaveToolButton);
                this.formToolTip.Show(this);
                this.timerSaveInfoClose.Start();
            }
        }
     
        /// <summary>
        /// The tab is created before the page is asked for its new glossary. If New() fails,
        /// Clear() is called on the selected tab, which is that new tab because CreateTabPage
        /// selected it.
        /// </summary>
        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            int newTabId = this.CreateTabPage();

            if (!this.tabPages[newTabId].New())
            {
                ((ControlEditPage)this.tabControl.SelectedTab).Clear();
                return;
            }

            for (int i = 0; i < this.tabControl.TabPages.Count; i++)
            {
                // Names are compared case-insensitively; for example, names differing only in
                // letter case count as the same glossary, and the view switches to the already
                // open one.
                if (newTabId != i && string.Compare(this.tabPages[newTabId].GetFullGlossarName(), this.tabPages[i].GetFullGlossarName(), true/*ignoriert die Groß- und kleinschreibung*/) == 0)
                {
                    //closing new tab, because it has been created by accident
                    //and switch to the old one
                    ((ControlEditPage)this.tabControl.SelectedTab).Clear();
                    this.tabControl.SelectedTab = this.tabPages[i];
                    MessageBox.Show("Ein Glossar mit dem Namen '" + this.tabPages[i].GetFullGlossarName() + "' ist bereits geöffnet.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                }
            }
        }

        private void toolStripButtonChangeLanguage_Click(object sender, EventArgs e)
        {
            int curTabId = this.GetCurrentTabPageID();

            if (this.tabPages[curTabId].ChangeGlossarSettings())
            {
                if (this.formToolTip != null)
                {
                    this.formToolTip.Dispose();
                    this.formToolTip = null;
                }
                this.formToolTip = new FormToolTip("Glossar umbenennen", "Die Glossareinstellungen von '" + this.tabPages[curTabId].GetFullGlossarName() + "' wurden übernommen.", FormToolTip.ToolTipPosition.LangugageButton);
                this.formToolTip.Show(this);
                this.timerSaveInfoClose.Start();
            } 
        }
        /// <summary>
        /// Works like New, but a failed or duplicate open goes through RemoveTabPage. Since
        /// newTabId is the last index, removing it does not shift index i of the existing page
        /// selected afterwards.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            int newTabId = this.CreateTabPage();

            if (!this.tabPages[newTabId].Open())
            {
                this.RemoveTabPage(newTabId);
                return;
            }

            for (int i = 0; i < this.tabControl.TabPages.Count; i++)
            {
                if (newTabId != i && string.Compare(this.tabPages[newTabId].GetFullGlossarName(), this.tabPages[i].GetFullGlossarName(), true/*ignoriert die Groß- und kleinschreibung*/) == 0)
                {
                    //closing new tab, because it has been created by accident
                    //and switch to the old one
                    this.RemoveTabPage(newTabId);
                    this.tabControl.SelectedTab = this.tabPages[i];
                    MessageBox.Show("Das Glossar '" + this.tabPages[i].GetFullGlossarName() + "' ist bereits geöffnet.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                }
            }
        }

     
        /// <summary>
        /// The split button's own click runs the same import flow as its "new glossary" drop-down
        /// item.
        /// </summary>
        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
            this.neuesGlossarErstellenToolStripMenuItem_Click(sender, e);
        }  
        #endregion 
        #region Form Events
        /// <summary>
        /// Removes pages starting at index 0 until none are left or one refuses. A refusal cancels
        /// the close, and pages removed before it stay removed.
        /// </summary>
        private void FormEditMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tabControl.TabCount > 0)
            {
                while (RemoveTabPage(0))
                {
                    if (tabControl.TabCount <= 0) break;
                }
                if (tabControl.TabCount > 0)
                    e.Cancel = true;
            }
        }
        
        /// <summary>
        /// Runs the same removal loop as FormClosing but reports a refusal as false. On success
        /// Close() runs, and FormClosing then finds no tabs left.
        /// </summary>
        public bool SendClose()
        {
            if (tabControl.TabCount > 0)
            {
                while (RemoveTabPage(0))
                {
                    if (tabControl.TabCount <= 0) break;
                }
                if (tabControl.TabCount > 0)
                    return false;
            }
            this.Close();
            return true;
        }
        private void buttonPageClose_Click(object sender, EventArgs e)
        {
            RemoveTabPage(this.GetCurrentTabPageID());
        }
        /// <summary>
        /// Also fires after tabs are added or removed. Item enabling is tied to whether any tab is
        /// selected, so closing the last tab disables them again.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetExtendedWindowsVisibility();

            if (this.tabControl.SelectedTab != null)
            {
                buttonPageClose.Visible = true;
                this.toolStripButtonSave.Enabled = true;
                this.toolStripButtonSaveAll.Enabled = true;
                this.toolStripButtonChangeLanguage.Enabled = true;
                this.toolStripButtonExport.Enabled = true;
                this.anGlossarAnfügenToolStripMenuItem.Enabled = true;
                this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Enabled = true;
            }
            else
            {
                buttonPageClose.Visible = false;
                this.toolStripButtonSave.Enabled = false;
                this.toolStripButtonSaveAll.Enabled = false;
                this.toolStripButtonChangeLanguage.Enabled = false;
                this.toolStripButtonExport.Enabled = false;
                this.anGlossarAnfügenToolStripMenuItem.Enabled = false;
                this.mitAktuellemGlossarSynchronisierenToolStripMenuItem.Enabled = false;
            }

            if (this.tabControl.TabCount > 0)
            {
                this.tabControl.SelectedTab.Focus();
            }
        }
        /// <summary>
        /// Makes the tab control fill the client area below its top edge; for example, a 835x520
        /// client with the top at 55 gives 835x465, the designer size.
        /// </summary>
        private void FormEditMain_SizeChanged(object sender, EventArgs e)
        {
            this.tabControl.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - this.tabControl.Top);
        }
        
        /// <summary>
        /// Every page is asked to save even after an earlier one fails; the confirmation tooltip
        /// appears only if all of them succeeded.
        /// </summary>
        private void toolStripButtonSaveAll_Click(object sender, EventArgs e)
        {
            bool saveError = false;

            for (int i = 0; i < this.tabControl.TabCount; i++)
            {
                if (!this.tabPages[i].Save())
                {
                    saveError = true;
                }
            }
            if (saveError == false)
            {
                if (this.formToolTip != null)
                {
                    this.formToolTip.Dispose();
                    this.formToolTip = null;
                }
                this.formToolTip = new FormToolTip("Glossare speichern", "Die Glossare wurden abgespeichert.", FormToolTip.ToolTipPosition.SaveAllToolButton);
                this.formToolTip.Show(this);
                this.timerSaveInfoClose.Start();
            }
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            this.tabPages[this.GetCurrentTabPageID()].Export();
        }

        private void FormEditMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.tabPages != null) this.tabPages = null;
        }
        #endregion 
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Reuses an open instance found by the form name "FormOptions" and selects its tab index 3
        /// either way. A new instance is owned by the open form named "FormMain", if there is one.
        /// </summary>
        private void toolStripButtonOptions_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["FormOptions"] != null)
            {
                Application.OpenForms["FormOptions"].Activate();
                ((FormOptions)Application.OpenForms["FormOptions"]).tabControl.SelectedIndex = 3;
            }
            else
            {
                this.formOptions = new FormOptions(this.config);
                this.formOptions.tabControl.SelectedIndex = 3;
                this.formOptions.Show(Application.OpenForms["FormMain"]);
            } 
        }
     
        private void neuesGlossarErstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Module1.OpenMultiPrintFiles is paired with CloseMultiPrintFiles on both dialog
            // outcomes.
            Module1.OpenMultiPrintFiles();
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)   // Test result.
            {
                Module1.CloseMultiPrintFiles();

                // Each selected file gets its own new tab. FilterIndex is the 1-based index of the
                // dialog filter the user chose, which is passed so the page knows which filter was
                // chosen. A failed import clears its tab and the loop moves on to the next file.
                foreach (string fileName in this.openFileDialog.FileNames)
                {
                    int newTabId = this.CreateTabPage();

                    if (!this.tabPages[newTabId].Import(fileName, openFileDialog.FilterIndex))
                    {
                        this.tabPages[newTabId].Clear();
                        continue;
                    }
                }
            }
            else
            {
                Module1.CloseMultiPrintFiles();
            }
        }

        /// <summary>
        /// Imports every selected file into the currently selected page instead of creating new
        /// tabs.
        /// </summary>
        private void anGlossarAnfügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.OpenMultiPrintFiles();
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)   // Test result.
            {
                Module1.CloseMultiPrintFiles();
                foreach (string sFileName in openFileDialog.FileNames)
                {
                    this.tabPages[this.GetCurrentTabPageID()].Import(sFileName, openFileDialog.FilterIndex);
                }
            }
            Module1.CloseMultiPrintFiles();
        }
    
        /// <summary>
        /// Maps the wizard result to an action: OK to New, Retry to Open and Ignore to Import. Any
        /// other result leaves the editor without tabs, and the wizard is disposed in all cases.
        /// </summary>
        private void FormEditMain_Shown(object sender, EventArgs e)
        {
            if (hideWizard == false)
            {
                Module1.OpenMultiPrintFiles();
                this.formWizard = new FormEditWizard();
                DialogResult result = this.formWizard.ShowDialog(this);

                switch (result)
                {
                    case DialogResult.OK:
                        this.toolStripButtonNew_Click(this, e);
                        break;
                    case DialogResult.Retry:
                        this.toolStripButtonOpen_Click(this, e);
                        break;
                    case DialogResult.Ignore:
                        this.toolStripButtonImport_Click(this, e);
                        break;
                }
                if (this.formWizard != null)
                    this.formWizard.Dispose();
                this.formWizard = null;
                Module1.CloseMultiPrintFiles();
            }
        }

        /// <summary>
        /// Each dropped file gets a new tab and is imported with filter index 0; a failed import
        /// clears that tab and the remaining files are still processed.
        /// </summary>
        private void tabControl_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string fileName in files)
            {
                int newTabId = this.CreateTabPage();     
                if (!this.tabPages[newTabId].Import(fileName, 0))
                {
                    ((ControlEditPage)this.tabControl.SelectedTab).Clear();
                    continue;
                }
            }
        }

        /// <summary>
        /// Only file drops are accepted, shown with the copy cursor; anything else is refused.
        /// </summary>
        private void tabControl_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A null array means there are no files. A non-null array, even an empty one, sets
        /// hideWizard, so this must be called before the form is first shown to skip the wizard.
        /// </summary>
        public void ShellImportFilesIfAny(string[] shellImportFiles)
        {
            if (shellImportFiles != null)
            {
                this.hideWizard = true;
                foreach (string fileName in shellImportFiles)
                {
                    int newTabId = this.CreateTabPage();
                    if (!this.tabPages[newTabId].Import(fileName, 0))
                    {
                        ((ControlEditPage)this.tabControl.SelectedTab).Clear();
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Differs from appending in the shown code only by the file filter, which allows only .glr
        /// files, and by passing -1 instead of the dialog's filter index to Import.
        /// </summary>
        private void mitAktuellemGlossarSynchronisierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.OpenMultiPrintFiles();
            if (openFileDialogSynchronize.ShowDialog(this) == DialogResult.OK)   // Test result.
            {
                Module1.CloseMultiPrintFiles();
                foreach (string sFileName in openFileDialogSynchronize.FileNames)
                {                 
                    this.tabPages[this.GetCurrentTabPageID()].Import(sFileName, -1);
                }
            }
            Module1.CloseMultiPrintFiles();
        }

        /// <summary>
        /// Lowers the opacity by 0.01 per tick; at 0 the tooltip is closed, disposed and released,
        /// and the timer stops. The timer also stops if no tooltip exists.
        /// </summary>
        private void timerSaveInfoClose_Tick(object sender, EventArgs e)
        {
            if (this.formToolTip != null)
            {
                this.formToolTip.Opacity = formToolTip.Opacity - 0.01;
                if (this.formToolTip.Opacity <= 0)
                {
                    this.formToolTip.Close();
                    if (this.formToolTip != null)
                        this.formToolTip.Dispose();
                    this.formToolTip = null;
                    this.timerSaveInfoClose.Stop();
                }
            }
            else
                this.timerSaveInfoClose.Stop();
        }
    }
}
