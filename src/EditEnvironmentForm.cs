using System;

namespace MrBuggy
{
    /// <summary>
    /// Renames a project environment. ProjectEnvironment must carry Id and Project before the form
    /// loads, because the name is read by both.
    /// </summary>
    public class EditEnvironmentForm : ProjectPartNameForm
    {
        private Models.ProjectEnvironment projectEnvironment; //!< Model edytowanego środowiska.
        private Tables.ProjectEnvironment db = new Tables.ProjectEnvironment(); //!< Obiekt bazy danych.

        public EditEnvironmentForm()
        {
            Text = "Edytuj środowisko";
            Load += new EventHandler(this.EditEnvironmentForm_Load);
        }

        /// <summary>
        /// Edytowane środowisko (identyfikator i projekt).
        /// </summary>
        public Models.ProjectEnvironment ProjectEnvironment
        {
            set { projectEnvironment = value; }
        }

        private void EditEnvironmentForm_Load(object sender, EventArgs e)
        {
            // This GetForEdit returns null when nothing matches, so the name is read from the model.
            db.GetForEdit(projectEnvironment);
            textName.Text = projectEnvironment.Name;
        }

        protected override void Save(string name)
        {
            projectEnvironment.Name = name;
            db.Update(projectEnvironment);
        }
    }
}
