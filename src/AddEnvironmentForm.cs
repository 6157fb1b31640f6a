namespace MrBuggy
{
    /// <summary>
    /// Adds an environment to a project. Project must be set before OK is pressed, because the new
    /// row is inserted under it.
    /// </summary>
    public class AddEnvironmentForm : ProjectPartNameForm
    {
        private Models.ProjectEnvironment projectEnvironment = new Models.ProjectEnvironment(); //!< Model dodawanego środowiska.
        private Tables.ProjectEnvironment db = new Tables.ProjectEnvironment(); //!< Obiekt bazy danych.

        public AddEnvironmentForm()
        {
            Text = "Dodaj środowisko";
        }

        /// <summary>
        /// Projekt, do którego zostanie dodane środowisko.
        /// </summary>
        public Models.Project Project
        {
            set { projectEnvironment.Project = value; }
        }

        protected override void Save(string name)
        {
            projectEnvironment.Name = name;
            db.Insert(projectEnvironment);
        }
    }
}
