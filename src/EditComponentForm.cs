using System;

namespace MrBuggy
{
    /// <summary>
    /// Renames a project component. ProjectComponent must carry Id and Project before the form
    /// loads, because the name is read by both.
    /// </summary>
    public class EditComponentForm : ProjectPartNameForm
    {
        private Models.ProjectComponent projectComponent; //!< Model edytowanego komponentu.
        private Tables.ProjectComponent db = new Tables.ProjectComponent(); //!< Obiekt bazy danych.

        public EditComponentForm()
        {
            Text = "Edytuj komponent";
            Load += new EventHandler(this.EditComponentForm_Load);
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

        protected override void Save(string name)
        {
            projectComponent.Name = name;
            db.Update(projectComponent);
        }
    }
}
