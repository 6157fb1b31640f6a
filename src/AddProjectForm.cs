using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Dialog dodawania projektu. Menadżera projektu wybiera się spośród aktywnych użytkowników;
    /// Tables.Project.Insert zapisuje projekt jako aktywny i czyni menadżera jego członkiem.
    /// EditProjectForm dziedziczy po nim kontrolki i sprawdzanie pól.
    /// </summary>
    public partial class AddProjectForm : ValidationForm
    {
        protected Tables.Project db = new Tables.Project(); //!< Obiekt bazy danych.
        protected Models.Project project = new Models.Project(); //!< Zapisywany projekt.
        protected List<Models.User> users; //!< Użytkownicy, spośród których wybiera się menadżera.

        public AddProjectForm()
        {
            InitializeComponent();
        }

        private void AddProjectForm_Load(object sender, EventArgs e)
        {
            LoadProject();
            foreach (Models.User user in users)
            {
                textProjectManager.AutoCompleteCustomSource.Add(user.AutocompleteName);
            }
        }

        /// <summary>
        /// Wczytuje użytkowników, spośród których wybiera się menadżera: tu aktywnych użytkowników.
        /// </summary>
        protected virtual void LoadProject()
        {
            users = new Tables.User().GetAutocompleteList();
        }

        /// <summary>
        /// Zapisuje projekt wypełniony danymi z formularza: tu dodaje go do bazy.
        /// </summary>
        protected virtual void SaveProject()
        {
            db.Insert(project);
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
                SaveProject();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
