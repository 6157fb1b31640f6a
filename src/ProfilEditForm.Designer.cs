namespace MrBuggy
{
    partial class ProfilEditForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// Kontrolki dziedziczone tworzy InitializeComponent klasy UserForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // labelUserName
            // 
            this.labelUserName.Visible = false;
            // 
            // textUserName
            // 
            this.textUserName.Visible = false;
            // 
            // labelFirstName
            // 
            this.labelFirstName.Location = new System.Drawing.Point(12, 18);
            // 
            // textFirstName
            // 
            this.textFirstName.Location = new System.Drawing.Point(130, 15);
            this.textFirstName.TabIndex = 1;
            // 
            // labelLastName
            // 
            this.labelLastName.Location = new System.Drawing.Point(12, 45);
            // 
            // textLastName
            // 
            this.textLastName.Location = new System.Drawing.Point(130, 42);
            this.textLastName.TabIndex = 3;
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new System.Drawing.Point(12, 72);
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(130, 69);
            this.textEmail.TabIndex = 5;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(12, 99);
            this.labelPassword.Text = "Nowe hasło:";
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(130, 96);
            this.textPassword.TabIndex = 7;
            // 
            // labelRepeatPassword
            // 
            this.labelRepeatPassword.Location = new System.Drawing.Point(12, 126);
            // 
            // textRepeatPassword
            // 
            this.textRepeatPassword.Location = new System.Drawing.Point(130, 123);
            this.textRepeatPassword.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(170, 160);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(251, 160);
            // 
            // ProfilEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 195);
            this.Name = "ProfilEditForm";
            this.ShowInTaskbar = false;
            this.Text = "Edytuj profil";
            this.Load += new System.EventHandler(this.ProfilEditForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
