namespace MrBuggy
{
    /// <summary>
    /// Adds a version to a project. Project must be set before OK is pressed, because the new
    /// row is inserted under it.
    /// </summary>
    public class AddVersionForm : ProjectPartNameForm
    {
        private Models.ProjectVersion projectVersion = new Models.ProjectVersion(); //!< Model dodawanej wersji.
        private Tables.ProjectVersion db = new Tables.ProjectVersion(); //!< Obiekt bazy danych.

        public AddVersionForm()
        {
            Text = "Dodaj wersję";
        }

        /// <summary>
        /// Projekt, do którego zostanie dodana wersja.
        /// </summary>
        public Models.Project Project
        {
            set { projectVersion.Project = value; }
        }

        protected override void Save(string name)
        {
            projectVersion.Name = name;
            db.Insert(projectVersion);
        }
    }
}
