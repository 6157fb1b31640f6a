namespace MrBuggy
{
    partial class EditProjectForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// Kontrolki tworzy InitializeComponent klasy AddProjectForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EditProjectForm
            // 
            this.Name = "EditProjectForm";
            this.Text = "Edytuj projekt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
