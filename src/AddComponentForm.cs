namespace MrBuggy
{
    /// <summary>
    /// Adds a component to a project. Project must be set before OK is pressed, because the new
    /// row is inserted under it.
    /// </summary>
    public class AddComponentForm : ProjectPartNameForm
    {
        private Models.ProjectComponent projectComponent = new Models.ProjectComponent(); //!< Model dodawanego komponentu.
        private Tables.ProjectComponent db = new Tables.ProjectComponent(); //!< Obiekt bazy danych.

        public AddComponentForm()
        {
            Text = "Dodaj komponent";
        }

        /// <summary>
        /// Projekt, do którego zostanie dodany komponent.
        /// </summary>
        public Models.Project Project
        {
            set { projectComponent.Project = value; }
        }

        protected override void Save(string name)
        {
            projectComponent.Name = name;
            db.Insert(projectComponent);
        }
    }
}
