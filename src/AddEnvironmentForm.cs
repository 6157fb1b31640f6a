using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Adds an environment to a project. Project must be set before OK is pressed, because the new
    /// row is inserted under it.
    /// </summary>
    public partial class AddEnvironmentForm : ValidationForm
    {
        private Models.ProjectEnvironment projectEnvironment = new Models.ProjectEnvironment(); //!< Model dodawanego środowiska.
        private Tables.ProjectEnvironment db = new Tables.ProjectEnvironment(); //!< Obiekt bazy danych.

        public AddEnvironmentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Projekt, do którego zostanie dodane środowisko.
        /// </summary>
        public Models.Project Project
        {
            set { projectEnvironment.Project = value; }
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
                projectEnvironment.Name = textName.Text;
                db.Insert(projectEnvironment);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
