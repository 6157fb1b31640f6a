/*
 * Fills the inherited project list with the environments of one project and handles its add, edit
 * and delete actions. The project set through Project is read back from the model field by
 * LoadRows, AddRow and DeleteRows. EditRow hands that same model to the edit dialog.
 */
using System.Collections.Generic;
using System.Linq;

using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Lists a project's environments. Project must be set before the form loads, because LoadList
    /// queries by it.
    /// </summary>
    public class ProjectEnvironmentsForm : ProjectListForm
    {
        private Models.ProjectEnvironment projectEnvironment = new Models.ProjectEnvironment(); //!< Model środowiska: niesie wyświetlany projekt i identyfikator edytowanego środowiska.
        private Tables.ProjectEnvironment db = new Tables.ProjectEnvironment(); //!< Obiekt bazy danych.

        public ProjectEnvironmentsForm()
        {
            SetTexts("Środowiska projektu", "Ś&rodowisko", "&Edytuj", new[] { "Dodaj środowisko", "Edytuj środowisko", "Usuń środowisko" }, new[] { "Nazwa", "Liczba incydentów" }, 1, "Czy na pewno usunąć środowisko projektu?", "Usuwanie środowiska projektu");
        }

        /// <summary>
        /// Projekt, którego środowiska są wyświetlane.
        /// </summary>
        public Models.Project Project
        {
            set { projectEnvironment.Project = value; }
        }

        protected override IEnumerable<(int Id, string[] Texts, ProjectRole Role, int IncidentCount)> LoadRows()
        {
            // Each row gets the name and the incident count as its two column texts, no role, and
            // the count again as a number.
            return db.GetListByProject(projectEnvironment.Project).Select(pe => (pe.Id, new[] { pe.Name, pe.IncidentCount.ToString() }, (ProjectRole)null, pe.IncidentCount));
        }

        protected override void AddRow()
        {
            AddEnvironmentForm form = new AddEnvironmentForm();
            form.Project = projectEnvironment.Project;
            form.ShowDialog();
        }

        protected override void EditRow(int id)
        {
            EditEnvironmentForm form = new EditEnvironmentForm();
            // The same model object is passed on every edit, so its Id is set first and always
            // holds the last edited row.
            projectEnvironment.Id = id;
            form.ProjectEnvironment = projectEnvironment;
            form.ShowDialog();
        }

        protected override void DeleteRows(int[] ids)
        {
            db.Delete(projectEnvironment.Project, ids);
        }
    }
}
