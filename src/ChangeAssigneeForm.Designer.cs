namespace MrBuggy
{
    partial class ChangeAssigneeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelIncident = new System.Windows.Forms.Label();
            this.labelIncidentName = new System.Windows.Forms.Label();
            this.labelAssignee = new System.Windows.Forms.Label();
            this.textAssignee = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelIncident
            // 
            this.labelIncident.AutoSize = true;
            this.labelIncident.Location = new System.Drawing.Point(12, 15);
            this.labelIncident.Name = "labelIncident";
            this.labelIncident.Size = new System.Drawing.Size(54, 13);
            this.labelIncident.TabIndex = 0;
            this.labelIncident.Text = "Incydent:";
            // 
            // labelIncidentName
            // 
            this.labelIncidentName.AutoSize = true;
            this.labelIncidentName.Location = new System.Drawing.Point(97, 15);
            this.labelIncidentName.Name = "labelIncidentName";
            this.labelIncidentName.Size = new System.Drawing.Size(0, 13);
            this.labelIncidentName.TabIndex = 1;
            // 
            // labelAssignee
            // 
            this.labelAssignee.AutoSize = true;
            this.labelAssignee.Location = new System.Drawing.Point(12, 42);
            this.labelAssignee.Name = "labelAssignee";
            this.labelAssignee.Size = new System.Drawing.Size(68, 13);
            this.labelAssignee.TabIndex = 2;
            this.labelAssignee.Text = "Przypisz do:";
            // 
            // textAssignee
            // 
            this.textAssignee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textAssignee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textAssignee.Location = new System.Drawing.Point(100, 39);
            this.textAssignee.Name = "textAssignee";
            this.textAssignee.Size = new System.Drawing.Size(282, 20);
            this.textAssignee.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(226, 75);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(307, 75);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ChangeAssigneeForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 110);
            this.Controls.Add(this.labelIncident);
            this.Controls.Add(this.labelIncidentName);
            this.Controls.Add(this.labelAssignee);
            this.Controls.Add(this.textAssignee);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeAssigneeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zmiana przypisania incydentu";
            this.Load += new System.EventHandler(this.ChangeAssigneeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelIncident;
        private System.Windows.Forms.Label labelIncidentName;
        private System.Windows.Forms.Label labelAssignee;
        private System.Windows.Forms.TextBox textAssignee;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
