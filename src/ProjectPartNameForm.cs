using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Wspólne okno nazwy części projektu (komponentu, wersji, środowiska): sprawdza nazwę
    /// i zapisuje ją przez Save klasy pochodnej.
    /// </summary>
    public partial class ProjectPartNameForm : ValidationForm
    {
        public ProjectPartNameForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zapisuje sprawdzoną nazwę w bazie danych.
        /// </summary>
        protected virtual void Save(string name)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();

            // The column is varchar(255).
            int code = Validation.IsNotEmpty(textName.Text);
            if (code == Validation.CodeOK)
            {
                code = Validation.Range(textName.Text, 1, 255);
            }
            if (code != Validation.CodeOK)
            {
                ShowError(labelName, textName, Validation.GetMessage(code, new string[] { "1", "255" }));
            }

            if (!FormError)
            {
                Save(textName.Text);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
