/*
 * Lists the projects of one user with the role held and the number of incidents that user has in
 * each project, by filling the rows of the ProjectListForm base. LoadRows reads the user's project
 * memberships and asks the incident table for a count per project. Adding and editing both open
 * UserProjectRoleForm with a ProjectUser for the same user; adding leaves the project empty and
 * editing passes only the project id. Deleting removes the user from every selected project in a
 * single call.
 */
using System.Collections.Generic;
using System.Linq;

using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Lista projektów użytkownika z jego rolą w każdym z nich: dodanie do projektu, zmiana roli
    /// i usunięcie z projektów. User musi być ustawiony przed załadowaniem formularza.
    /// </summary>
    public class UserProjectsForm : ProjectListForm
    {
        private Tables.ProjectUser db = new Tables.ProjectUser(); //!< Obiekt bazy danych.
        private Tables.Incident dbIncident = new Tables.Incident(); //!< Obiekt bazy danych incydentów.

        public UserProjectsForm()
        {
            SetTexts("Projekty użytkownika", "&Projekt", "&Zmień rolę", new[] { "Dodaj użytkownika do projektu", "Zmień rolę użytkownika w projekcie", "Usuń użytkownika z projektu" }, new[] { "Projekt", "Rola", "Liczba incydentów" }, 2, "Czy na pewno usunąć użytkownika z zaznaczonych projektów?", "Usuwanie z projektu");
        }

        /// <summary>
        /// Pobiera lub ustawia użytkownika, którego projekty są wyświetlane (wystarczy identyfikator).
        /// </summary>
        public Models.User User { get; set; }

        /// <summary>
        /// Each row carries the project id as its key, the three cell texts and the role and count
        /// again as typed values. The count costs one extra query per project, so three memberships
        /// mean four queries.
        /// </summary>
        protected override IEnumerable<(int Id, string[] Texts, ProjectRole Role, int IncidentCount)> LoadRows()
        {
            var rows = new List<(int Id, string[] Texts, ProjectRole Role, int IncidentCount)>();
            foreach (Models.ProjectUser projectUser in db.GetListByUser(User).Values)
            {
                int count = dbIncident.GetCountByUserProject(User, projectUser.Project);
                rows.Add((projectUser.Project.Id, new[] { projectUser.Project.Name, projectUser.Role.Name, count.ToString() }, projectUser.Role, count));
            }
            return rows;
        }

        protected override void AddRow()
        {
            UserProjectRoleForm form = new UserProjectRoleForm();
            // A null project leaves the choice of project to the dialog, while the user stays
            // fixed.
            form.ProjectUser = new Models.ProjectUser(null, User);
            form.ShowDialog();
        }

        protected override void EditRow(int id)
        {
            UserProjectRoleForm form = new UserProjectRoleForm();
            // Only the id of the project is known at this point, so the dialog receives a Project
            // built from that id alone.
            form.ProjectUser = new Models.ProjectUser(new Models.Project(id), User);
            form.ShowDialog();
        }

        /// <summary>
        /// Every id in the array is a project id, taken from the row keys that LoadRows set.
        /// </summary>
        protected override void DeleteRows(int[] ids)
        {
            db.DeleteProjectsFromUser(User, ids);
        }
    }
}
