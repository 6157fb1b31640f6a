namespace MrBuggy
{
    partial class EditUserForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// Kontrolki dziedziczone tworzy InitializeComponent klasy AddUserForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // labelPassword
            // 
            this.labelPassword.Text = "Nowe hasło:";
            // 
            // comboStatus
            // 
            this.comboStatus.Visible = false;
            // 
            // textStatus
            // 
            this.textStatus.Visible = true;
            // 
            // EditUserForm
            // 
            this.Name = "EditUserForm";
            this.Text = "Edytuj użytkownika";
            this.Load += new System.EventHandler(this.EditUserForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
