/*
 * Shows a bold title above a text and, when loaded, moves its top-left corner to the bottom-left
 * corner of one button on its owner's ToolStrip. The ToolTipPosition value is used as an index
 * into the button-name array in FormToolTip_Load, so the enum order and the array order must
 * match. Owner must be set before the form is shown; otherwise Load returns early and the note
 * keeps its current Location.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// A small borderless note below a toolbar button of its owner (e.g. "Glossar gespeichert").
	/// It starts fully opaque; the owner fades it out and closes it.
	/// </summary>
	public class FormToolTip : System.Windows.Forms.Form
	{
		/// <summary>The toolbar button the note points at.</summary>
		public enum ToolTipPosition
		{
			SaveToolButton,
			SaveAllToolButton,
			LangugageButton
		}

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelText;
		private System.ComponentModel.Container components = null;

		private ToolTipPosition Position;

		public FormToolTip(string Title, string Text, ToolTipPosition Position)
		{
			InitializeComponent();

			this.labelTitle.Text = Title;
			this.labelText.Text = Text;
			this.Position = Position;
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
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(8, 6);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(264, 16);
			this.labelTitle.TabIndex = 0;
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(8, 24);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(264, 40);
			this.labelText.TabIndex = 1;
			// 
			// FormToolTip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(280, 70);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.labelTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormToolTip";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.FormToolTip_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Places the note below the owner's button: toolStripButtonSave, toolStripButtonSaveAll
		/// or toolStripButtonChangeLanguage.
		/// </summary>
		private void FormToolTip_Load(object sender, EventArgs e)
		{
			string[] buttonNames = new string[] { "toolStripButtonSave", "toolStripButtonSaveAll", "toolStripButtonChangeLanguage" };
			if (this.Owner == null)
				return;
			foreach (Control control in this.Owner.Controls)
			{
				ToolStrip toolStrip = control as ToolStrip;
				// Every ToolStrip holding the named item moves the note, so with several the last
				// one wins; a toolbar nested inside another control is not searched.
				if (toolStrip != null && toolStrip.Items[buttonNames[(int)this.Position]] != null)
				{
					Rectangle bounds = toolStrip.Items[buttonNames[(int)this.Position]].Bounds;
					this.Location = toolStrip.PointToScreen(new Point(bounds.Left, bounds.Bottom));
				}
			}
		}
	}
}
