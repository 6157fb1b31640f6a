namespace MrBuggy
{
    partial class NewAdministratorForm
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
            // NewAdministratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NewAdministratorForm";
            this.Text = "Nowy administrator";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
