using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Adds a component to a project. Project must be set before OK is pressed, because the new
    /// row is inserted under it.
    /// </summary>
    public partial class AddComponentForm : ValidationForm
    {
        private Models.ProjectComponent projectComponent = new Models.ProjectComponent(); //!< Model dodawanego komponentu.
        private Tables.ProjectComponent db = new Tables.ProjectComponent(); //!< Obiekt bazy danych.

        public AddComponentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Projekt, do którego zostanie dodany komponent.
        /// </summary>
        public Models.Project Project
        {
            set { projectComponent.Project = value; }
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
                projectComponent.Name = textName.Text;
                db.Insert(projectComponent);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
