using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Renames a project version. ProjectVersion must carry Id and Project before the form
    /// loads, because the name is read by both.
    /// </summary>
    public partial class EditVersionForm : ValidationForm
    {
        private Models.ProjectVersion projectVersion; //!< Model edytowanej wersji.
        private Tables.ProjectVersion db = new Tables.ProjectVersion(); //!< Obiekt bazy danych.

        public EditVersionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edytowana wersja (identyfikator i projekt).
        /// </summary>
        public Models.ProjectVersion ProjectVersion
        {
            set { projectVersion = value; }
        }

        private void EditVersionForm_Load(object sender, EventArgs e)
        {
            db.GetForEdit(projectVersion);
            textName.Text = projectVersion.Name;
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
                db.Update(projectVersion);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
