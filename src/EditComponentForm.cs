using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Renames a project component. ProjectComponent must carry Id and Project before the form
    /// loads, because the name is read by both.
    /// </summary>
    public partial class EditComponentForm : ValidationForm
    {
        private Models.ProjectComponent projectComponent; //!< Model edytowanego komponentu.
        private Tables.ProjectComponent db = new Tables.ProjectComponent(); //!< Obiekt bazy danych.

        public EditComponentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edytowany komponent (identyfikator i projekt).
        /// </summary>
        public Models.ProjectComponent ProjectComponent
        {
            set { projectComponent = value; }
        }

        private void EditComponentForm_Load(object sender, EventArgs e)
        {
            db.GetForEdit(projectComponent);
            textName.Text = projectComponent.Name;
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
                db.Update(projectComponent);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
