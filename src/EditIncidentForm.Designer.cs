namespace MrBuggy
{
    partial class EditIncidentForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// Kontrolki tworzy InitializeComponent klasy AddIncidentForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // comboProject
            // 
            this.comboProject.Enabled = false;
            // 
            // EditIncidentForm
            // 
            this.Name = "EditIncidentForm";
            this.Text = "Edycja incydentu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
