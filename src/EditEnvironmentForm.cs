using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Renames a project environment. ProjectEnvironment must carry Id and Project before the form
    /// loads, because the name is read by both.
    /// </summary>
    public partial class EditEnvironmentForm : ValidationForm
    {
        private Models.ProjectEnvironment projectEnvironment; //!< Model edytowanego środowiska.
        private Tables.ProjectEnvironment db = new Tables.ProjectEnvironment(); //!< Obiekt bazy danych.

        public EditEnvironmentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edytowane środowisko (identyfikator i projekt).
        /// </summary>
        public Models.ProjectEnvironment ProjectEnvironment
        {
            set { projectEnvironment = value; }
        }

        private void EditEnvironmentForm_Load(object sender, EventArgs e)
        {
            // This GetForEdit returns null when nothing matches, so the name is read from the model.
            db.GetForEdit(projectEnvironment);
            textName.Text = projectEnvironment.Name;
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
                db.Update(projectEnvironment);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
