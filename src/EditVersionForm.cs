using System;

namespace MrBuggy
{
    /// <summary>
    /// Renames a project version. ProjectVersion must carry Id and Project before the form
    /// loads, because the name is read by both.
    /// </summary>
    public class EditVersionForm : ProjectPartNameForm
    {
        private Models.ProjectVersion projectVersion; //!< Model edytowanej wersji.
        private Tables.ProjectVersion db = new Tables.ProjectVersion(); //!< Obiekt bazy danych.

        public EditVersionForm()
        {
            Text = "Edytuj wersję";
            Load += new EventHandler(this.EditVersionForm_Load);
        }

        /// <summary>
        /// Edytowana wersja (identyfikator i projekt).
        /// </summary>
        public Models.ProjectVersion ProjectVersion
        {
            set { projectVersion = value; }
        }

        private void EditVersionForm_Load(object sender, EventArgs e)
        {
            db.GetForEdit(projectVersion);
            textName.Text = projectVersion.Name;
        }

        protected override void Save(string name)
        {
            projectVersion.Name = name;
            db.Update(projectVersion);
        }
    }
}
