using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Dialog edycji projektu. Tables.Project.Update przenosi rolę menadżera na wybranego
    /// użytkownika, więc dotychczasowy menadżer przestaje być członkiem projektu, a nowy nie może
    /// nim jeszcze być; do wyboru są więc użytkownicy spoza projektu i obecny menadżer.
    /// </summary>
    public partial class EditProjectForm : ValidationForm
    {
        private Tables.Project db = new Tables.Project(); //!< Obiekt bazy danych.
        private Models.Project project; //!< Edytowany projekt wczytany z bazy.
        private List<Models.User> users; //!< Użytkownicy, spośród których wybiera się menadżera.

        public EditProjectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia projekt do edycji; wystarczy jego identyfikator.
        /// </summary>
        public Models.Project Project { get; set; }

        private void EditProjectForm_Load(object sender, EventArgs e)
        {
            project = db.GetForEdit(Project);
            // GetForEdit does not read the manager's id; this fills the manager in with it.
            db.GetProjectManagerByProject(project);
            users = new Tables.User().GetAutocompleteListForRoleInProject(project);
            users.Add(project.ProjectManager);
            foreach (Models.User user in users)
            {
                textProjectManager.AutoCompleteCustomSource.Add(user.AutocompleteName);
            }
            textPrefix.Text = project.Prefix;
            textName.Text = project.Name;
            textProjectManager.Text = project.ProjectManager.AutocompleteName;
            textDescription.Text = project.Description;
        }

        /// <summary>
        /// Checks a required text field against the length of its column.
        /// </summary>
        private void ValidateText(Label label, TextBox textBox, int max)
        {
            int code = Validation.IsNotEmpty(textBox.Text);
            if (code == Validation.CodeOK)
            {
                code = Validation.Range(textBox.Text, 1, max);
            }
            if (code != Validation.CodeOK)
            {
                ShowError(label, textBox, Validation.GetMessage(code, new string[] { "1", max.ToString() }));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();
            // Lengths of the prefix and name columns of the project table.
            ValidateText(labelPrefix, textPrefix, 22);
            ValidateText(labelName, textName, 255);
            Models.User manager = users.Find(user => user.AutocompleteName == textProjectManager.Text);
            if (manager == null)
            {
                ShowError(labelProjectManager, textProjectManager, Validation.GetMessage(Validation.CodeUserNotExists));
            }

            if (!FormError)
            {
                project.Prefix = textPrefix.Text;
                project.Name = textName.Text;
                project.Description = textDescription.Text;
                project.ProjectManager = manager;
                db.Update(project);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
