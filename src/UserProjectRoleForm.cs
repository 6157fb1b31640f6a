using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Dialog roli użytkownika w projekcie, otwierany z UserProjectsForm. Gdy ProjectUser.Project
    /// jest null, dodaje użytkownika do wybranego projektu, w którym go jeszcze nie ma; w przeciwnym
    /// razie zmienia jego rolę w tym projekcie.
    /// </summary>
    public partial class UserProjectRoleForm : ValidationForm
    {
        private Tables.ProjectUser db = new Tables.ProjectUser(); //!< Obiekt bazy danych.
        private List<Models.Project> projects; //!< Projekty pozycji comboProject przy dodawaniu, null przy zmianie roli.

        public UserProjectRoleForm()
        {
            InitializeComponent();
            // The manager is set in the project's own dialogs, so a member is a tester or a mender.
            comboRole.Items.Add(ProjectRole.Tester);
            comboRole.Items.Add(ProjectRole.Mender);
        }

        /// <summary>
        /// Pobiera lub ustawia powiązanie: User z identyfikatorem, Project null (dodawanie) albo
        /// z identyfikatorem (zmiana roli).
        /// </summary>
        public Models.ProjectUser ProjectUser { get; set; }

        private void UserProjectRoleForm_Load(object sender, EventArgs e)
        {
            if (ProjectUser.Project == null)
            {
                projects = new Tables.Project().GetAutocompleteListForRoleByUser(ProjectUser.User);
                foreach (Models.Project project in projects)
                {
                    comboProject.Items.Add(project.Name);
                }
            }
            else
            {
                ProjectUser = db.GetForEdit(ProjectUser);
                comboProject.Items.Add(ProjectUser.Project.Name);
                comboProject.SelectedIndex = 0;
                comboProject.Enabled = false;
                foreach (ProjectRole role in comboRole.Items)
                {
                    if (role.Id == ProjectUser.Role.Id) comboRole.SelectedItem = role;
                }
                Text = "Zmień rolę w projekcie";
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            if (Validation.IsNotEmpty(comboProject.SelectedIndex) != Validation.CodeOK)
            {
                ShowError(labelProject, comboProject, Validation.GetMessage(Validation.CodeIsEmpty));
            }
            if (Validation.IsNotEmpty(comboRole.SelectedIndex) != Validation.CodeOK)
            {
                ShowError(labelRole, comboRole, Validation.GetMessage(Validation.CodeIsEmpty));
            }

            if (!FormError)
            {
                ProjectUser.Role = (ProjectRole)comboRole.SelectedItem;
                if (projects != null)
                {
                    ProjectUser.Project = projects[comboProject.SelectedIndex];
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
