using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Dialog roli członka projektu, otwierany z ProjectUsersForm. Gdy ProjectUser.User jest null,
    /// dodaje do projektu użytkownika, który jeszcze do niego nie należy; w przeciwnym razie zmienia
    /// rolę tego użytkownika. Menadżera projektu ustala się w edycji projektu, więc do wyboru są
    /// role tester i naprawiacz.
    /// </summary>
    public partial class ProjectUserRoleForm : ValidationForm
    {
        private Tables.ProjectUser db = new Tables.ProjectUser(); //!< Obiekt bazy danych.
        private List<Models.User> users; //!< Użytkownicy spoza projektu przy dodawaniu, null przy zmianie roli.

        public ProjectUserRoleForm()
        {
            InitializeComponent();
            comboRole.Items.Add(ProjectRole.Tester);
            comboRole.Items.Add(ProjectRole.Mender);
        }

        /// <summary>
        /// Pobiera lub ustawia powiązanie: Project z identyfikatorem, User null (dodawanie) albo
        /// z identyfikatorem (zmiana roli).
        /// </summary>
        public Models.ProjectUser ProjectUser { get; set; }

        private void ProjectUserRoleForm_Load(object sender, EventArgs e)
        {
            if (ProjectUser.User == null)
            {
                users = new Tables.User().GetAutocompleteListForRoleInProject(ProjectUser.Project);
                foreach (Models.User user in users)
                {
                    textUser.AutoCompleteCustomSource.Add(user.AutocompleteName);
                }
            }
            else
            {
                ProjectUser = db.GetForEdit(ProjectUser);
                textUser.Text = ProjectUser.User.AutocompleteName;
                textUser.ReadOnly = true;
                comboRole.SelectedIndex = ProjectUser.Role.Id - ProjectRole.Tester.Id;
                Text = "Zmień rolę w projekcie";
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();
            Models.User selected = users == null ? ProjectUser.User : users.Find(user => user.AutocompleteName == textUser.Text);
            if (selected == null)
            {
                ShowError(labelUser, textUser, Validation.GetMessage(Validation.CodeUserNotExists));
            }
            if (Validation.IsNotEmpty(comboRole.SelectedIndex) != Validation.CodeOK)
            {
                ShowError(labelRole, comboRole, Validation.GetMessage(Validation.CodeIsEmpty));
            }

            if (!FormError)
            {
                ProjectUser.User = selected;
                ProjectUser.Role = (ProjectRole)comboRole.SelectedItem;
                if (users != null)
                {
                    db.Insert(ProjectUser);
                }
                else
                {
                    db.Update(ProjectUser);
                }
                DialogResult = DialogResult.OK;
            }
        }
    }
}
