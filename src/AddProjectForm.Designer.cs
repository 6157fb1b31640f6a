namespace MrBuggy
{
    partial class AddProjectForm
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
            if (disposing && (components != null)) {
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
            this.labelPrefix = new System.Windows.Forms.Label();
            this.textPrefix = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelProjectManager = new System.Windows.Forms.Label();
            this.textProjectManager = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPrefix
            // 
            this.labelPrefix.AutoSize = true;
            this.labelPrefix.Location = new System.Drawing.Point(12, 15);
            this.labelPrefix.Name = "labelPrefix";
            this.labelPrefix.Size = new System.Drawing.Size(44, 13);
            this.labelPrefix.TabIndex = 0;
            this.labelPrefix.Text = "Prefiks:";
            // 
            // textPrefix
            // 
            this.textPrefix.Location = new System.Drawing.Point(125, 12);
            this.textPrefix.Name = "textPrefix";
            this.textPrefix.Size = new System.Drawing.Size(255, 20);
            this.textPrefix.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 41);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(43, 13);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "Nazwa:";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(125, 38);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(255, 20);
            this.textName.TabIndex = 3;
            // 
            // labelProjectManager
            // 
            this.labelProjectManager.AutoSize = true;
            this.labelProjectManager.Location = new System.Drawing.Point(12, 67);
            this.labelProjectManager.Name = "labelProjectManager";
            this.labelProjectManager.Size = new System.Drawing.Size(100, 13);
            this.labelProjectManager.TabIndex = 4;
            this.labelProjectManager.Text = "Menadżer projektu:";
            // 
            // textProjectManager
            // 
            this.textProjectManager.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textProjectManager.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textProjectManager.Location = new System.Drawing.Point(125, 64);
            this.textProjectManager.Name = "textProjectManager";
            this.textProjectManager.Size = new System.Drawing.Size(255, 20);
            this.textProjectManager.TabIndex = 5;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 93);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(31, 13);
            this.labelDescription.TabIndex = 6;
            this.labelDescription.Text = "Opis:";
            // 
            // textDescription
            // 
            this.textDescription.AcceptsReturn = true;
            this.textDescription.Location = new System.Drawing.Point(125, 90);
            this.textDescription.Multiline = true;
            this.textDescription.Name = "textDescription";
            this.textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textDescription.Size = new System.Drawing.Size(255, 120);
            this.textDescription.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(224, 225);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(305, 225);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AddProjectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 260);
            this.Controls.Add(this.labelPrefix);
            this.Controls.Add(this.textPrefix);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelProjectManager);
            this.Controls.Add(this.textProjectManager);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textDescription);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProjectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj projekt";
            this.Load += new System.EventHandler(this.AddProjectForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPrefix;
        protected System.Windows.Forms.TextBox textPrefix;
        private System.Windows.Forms.Label labelName;
        protected System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelProjectManager;
        protected System.Windows.Forms.TextBox textProjectManager;
        private System.Windows.Forms.Label labelDescription;
        protected System.Windows.Forms.TextBox textDescription;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
