/*
 * Shows a project's members in the shared list form, one row per member keyed by user id, with
 * full name, user name and role name as texts, plus the role itself and that user's incident count
 * in the project. Adding and editing open ProjectUserRoleForm on a ProjectUser built from Project,
 * and deleting passes the selected user ids to the table object.
 */
using System.Collections.Generic;
using System.Linq;

using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Lists a project's members with their roles. Project must be set before the form loads,
    /// because LoadList queries by it.
    /// </summary>
    public class ProjectUsersForm : ProjectListForm
    {
        private Tables.ProjectUser db = new Tables.ProjectUser(); //!< Obiekt bazy danych.
        private Tables.Incident dbIncident = new Tables.Incident(); //!< Obiekt bazy danych incydentów.

        public ProjectUsersForm()
        {
            SetTexts("Użytkownicy projektu", "&Użytkownik", "Zmień &rolę", new[] { "Dodaj użytkownika do projektu", "Zmień rolę użytkownika w projekcie", "Usuń użytkownika z projektu" }, new[] { "Użytkownik", "Nazwa użytkownika", "Rola" }, -1, "Czy na pewno usunąć użytkownika z projektu?", "Usuwanie użytkownika z projektu");
        }

        /// <summary>
        /// Pobiera lub ustawia projekt, którego członków pokazuje formularz.
        /// </summary>
        public Models.Project Project { get; set; }

        protected override IEnumerable<(int Id, string[] Texts, ProjectRole Role, int IncidentCount)> LoadRows()
        {
            // Each member costs one more incident-count query, so a project with ten members runs
            // eleven queries; ToList makes them all run here rather than whenever the rows are
            // enumerated.
            return db.GetListByProject(Project).Values.Select(pu => (pu.User.Id, new[] { pu.User.FullName, pu.User.UserName, pu.Role.Name }, pu.Role, dbIncident.GetCountByUserProject(pu.User, Project))).ToList();
        }

        protected override void AddRow()
        {
            ProjectUserRoleForm form = new ProjectUserRoleForm();
            // The user is left null here, unlike EditRow, which passes a User built from the
            // selected id alone.
            form.ProjectUser = new Models.ProjectUser(Project, null);
            form.ShowDialog();
        }

        protected override void EditRow(int id)
        {
            ProjectUserRoleForm form = new ProjectUserRoleForm();
            form.ProjectUser = new Models.ProjectUser(Project, new Models.User(id));
            form.ShowDialog();
        }

        protected override void DeleteRows(int[] ids)
        {
            db.DeleteUsersFromProject(Project, ids);
        }
    }
}
