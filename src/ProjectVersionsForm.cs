/*
 * Shows a project's versions in the shared list form, one row per version with its name and
 * incident count and no role. The single projectVersion object holds the project set through the
 * write-only Project property. AddRow hands that project to AddVersionForm. EditRow writes the
 * chosen id onto the same object before passing it to EditVersionForm. DeleteRows removes the
 * given ids within that project.
 */
using System.Collections.Generic;
using System.Linq;

using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Lists a project's versions. Project must be set before the form loads, because LoadList
    /// queries by it.
    /// </summary>
    public class ProjectVersionsForm : ProjectListForm
    {
        private Models.ProjectVersion projectVersion = new Models.ProjectVersion(); //!< Model wersji: niesie wyświetlany projekt i identyfikator edytowanej wersji.
        private Tables.ProjectVersion db = new Tables.ProjectVersion(); //!< Obiekt bazy danych.

        public ProjectVersionsForm()
        {
            SetTexts("Wersje projektu", "&Wersja", "&Edytuj", new[] { "Dodaj wersję", "Edytuj wersję", "Usuń wersję" }, new[] { "Nazwa", "Liczba incydentów" }, 1, "Czy na pewno usunąć wersję projektu?", "Usuwanie wersji projektu");
        }

        /// <summary>
        /// Projekt, którego wersje są wyświetlane.
        /// </summary>
        public Models.Project Project
        {
            set { projectVersion.Project = value; }
        }

        protected override IEnumerable<(int Id, string[] Texts, ProjectRole Role, int IncidentCount)> LoadRows()
        {
            // Role is null because versions carry none, and IncidentCount fills both the display
            // text and the numeric field.
            return db.GetListByProject(projectVersion.Project).Select(pv => (pv.Id, new[] { pv.Name, pv.IncidentCount.ToString() }, (ProjectRole)null, pv.IncidentCount));
        }

        protected override void AddRow()
        {
            AddVersionForm form = new AddVersionForm();
            form.Project = projectVersion.Project;
            form.ShowDialog();
        }

        protected override void EditRow(int id)
        {
            EditVersionForm form = new EditVersionForm();
            // The shared instance is reused, so its Id stays at the last edited version after the
            // dialog closes.
            projectVersion.Id = id;
            form.ProjectVersion = projectVersion;
            form.ShowDialog();
        }

        protected override void DeleteRows(int[] ids)
        {
            db.Delete(projectVersion.Project, ids);
        }
    }
}
