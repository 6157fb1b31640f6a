namespace MrBuggy
{
    partial class AddUserForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// Kontrolki dziedziczone tworzy InitializeComponent klasy UserForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelType = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.textStatus = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(12, 180);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(24, 13);
            this.labelType.TabIndex = 12;
            this.labelType.Text = "Typ:";
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(130, 177);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(202, 21);
            this.comboType.TabIndex = 13;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 207);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(30, 13);
            this.labelStatus.TabIndex = 14;
            this.labelStatus.Text = "Stan:";
            // 
            // comboStatus
            // 
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Location = new System.Drawing.Point(130, 204);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(202, 21);
            this.comboStatus.TabIndex = 15;
            // 
            // textStatus
            // 
            this.textStatus.Location = new System.Drawing.Point(130, 204);
            this.textStatus.Name = "textStatus";
            this.textStatus.ReadOnly = true;
            this.textStatus.Size = new System.Drawing.Size(202, 20);
            this.textStatus.TabIndex = 15;
            this.textStatus.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(170, 241);
            this.buttonOK.TabIndex = 16;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(251, 241);
            this.buttonCancel.TabIndex = 17;
            // 
            // AddUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 276);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.comboType);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.comboStatus);
            this.Controls.Add(this.textStatus);
            this.Name = "AddUserForm";
            this.ShowInTaskbar = false;
            this.Text = "Dodaj użytkownika";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelType;
        protected System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.Label labelStatus;
        protected System.Windows.Forms.ComboBox comboStatus;
        protected System.Windows.Forms.TextBox textStatus;
    }
}
