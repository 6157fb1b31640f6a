using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Adds a version to a project. Project must be set before OK is pressed, because the new
    /// row is inserted under it.
    /// </summary>
    public partial class AddVersionForm : ValidationForm
    {
        private Models.ProjectVersion projectVersion = new Models.ProjectVersion(); //!< Model dodawanej wersji.
        private Tables.ProjectVersion db = new Tables.ProjectVersion(); //!< Obiekt bazy danych.

        public AddVersionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Projekt, do którego zostanie dodana wersja.
        /// </summary>
        public Models.Project Project
        {
            set { projectVersion.Project = value; }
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
                projectVersion.Name = textName.Text;
                db.Insert(projectVersion);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
