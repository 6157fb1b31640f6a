/*
 * Shows two yes/no options from a Settings object and writes them back. The caller must assign
 * Settings before the form loads, and Load then ticks each box from the stored value with true as
 * the default. OK stores each box as the text of bool.ToString, saves, and sets DialogResult to
 * OK, which closes a modal dialog. Cancel closes the dialog through its own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{	
    public class OptionsForm : Form
    {
	   private Settings settings;
	   private System.ComponentModel.IContainer components;
	   private CheckBox checkRememberLastUserName;
	   private Button buttonCancel;
	   private Button buttonOK;
	   private CheckBox checkRememberPositionAndSizeMainWindow;

	   public OptionsForm()
	   {
		  this.InitializeComponent();
	   }
	   
	   public Settings Settings
	   {
		  get { return this.settings; }
		  set { this.settings = value; }
	   }

	   private void buttonOK_Click(object sender, EventArgs e)
	   {
		  this.settings.Set("remember_last_user_name", this.checkRememberLastUserName.Checked.ToString());
		  this.settings.Set("remember_position_and_size_main_window", this.checkRememberPositionAndSizeMainWindow.Checked.ToString());
		  this.settings.Save();
		  this.DialogResult = DialogResult.OK;
	   }

	   private void OptionsForm_Load(object sender, EventArgs e)
	   {
		  // Without a Settings object, both boxes stay unchecked, because the designer code never
		  // sets Checked.
		  if (this.settings != null) {
			 this.checkRememberLastUserName.Checked = this.settings.GetAsBool("remember_last_user_name", true);
			 this.checkRememberPositionAndSizeMainWindow.Checked = this.settings.GetAsBool("remember_position_and_size_main_window", true);
		  }
	   }
	   
	   protected override void Dispose(bool disposing)
	   {
		  if (disposing && (components != null)) {
			 components.Dispose();
		  }
		  base.Dispose(disposing);
	   }
	   
	   private void InitializeComponent()
	   {
		  this.checkRememberLastUserName = new CheckBox();
		  this.buttonCancel = new Button();
		  this.buttonOK = new Button();
		  this.checkRememberPositionAndSizeMainWindow = new CheckBox();
		  base.SuspendLayout();
		  this.checkRememberLastUserName.AutoSize = true;
		  this.checkRememberLastUserName.Location = new Point(12, 12);
		  this.checkRememberLastUserName.Name = "checkRememberLastUserName";
		  this.checkRememberLastUserName.Size = new Size(202, 17);
		  this.checkRememberLastUserName.TabIndex = 17;
		  this.checkRememberLastUserName.Text = "Pamiętaj ostatnią nazwę użytkownika";
		  this.checkRememberLastUserName.UseVisualStyleBackColor = true;
		  this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		  this.buttonCancel.DialogResult = DialogResult.Cancel;
		  this.buttonCancel.Location = new Point(212, 231);
		  this.buttonCancel.Name = "buttonCancel";
		  this.buttonCancel.Size = new Size(75, 23);
		  this.buttonCancel.TabIndex = 20;
		  this.buttonCancel.Text = "Anuluj";
		  this.buttonCancel.UseVisualStyleBackColor = true;
		  this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		  this.buttonOK.Location = new Point(131, 231);
		  this.buttonOK.Name = "buttonOK";
		  this.buttonOK.Size = new Size(75, 23);
		  this.buttonOK.TabIndex = 19;
		  this.buttonOK.Text = "OK";
		  this.buttonOK.UseVisualStyleBackColor = true;
		  this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
		  this.checkRememberPositionAndSizeMainWindow.AutoSize = true;
		  this.checkRememberPositionAndSizeMainWindow.Location = new Point(12, 35);
		  this.checkRememberPositionAndSizeMainWindow.Name = "checkRememberPositionAndSizeMainWindow";
		  this.checkRememberPositionAndSizeMainWindow.Size = new Size(275, 17);
		  this.checkRememberPositionAndSizeMainWindow.TabIndex = 21;
		  this.checkRememberPositionAndSizeMainWindow.Text = "Pamiętaj ostatnie położenie i rozmiar okna głównego";
		  this.checkRememberPositionAndSizeMainWindow.UseVisualStyleBackColor = true;
		  base.AutoScaleDimensions = new SizeF(6f, 13f);
		  base.AutoScaleMode = AutoScaleMode.Font;
		  base.ClientSize = new Size(299, 265);
		  base.Controls.Add(this.checkRememberPositionAndSizeMainWindow);
		  base.Controls.Add(this.checkRememberLastUserName);
		  base.Controls.Add(this.buttonCancel);
		  base.Controls.Add(this.buttonOK);
		  base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		  base.Name = "OptionsForm";
		  base.StartPosition = FormStartPosition.CenterParent;
		  this.Text = "Opcje";
		  base.Load += new EventHandler(this.OptionsForm_Load);
		  base.ResumeLayout(false);
		  base.PerformLayout();
	   }
    }
}
