using System.Collections.Generic;

namespace MrBuggy
{
    /// <summary>
    /// Dialog edycji projektu. Tables.Project.Update przenosi rolę menadżera na wybranego
    /// użytkownika, więc dotychczasowy menadżer przestaje być członkiem projektu, a nowy nie może
    /// nim jeszcze być; do wyboru są więc użytkownicy spoza projektu i obecny menadżer.
    /// </summary>
    public partial class EditProjectForm : AddProjectForm
    {
        public EditProjectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia projekt do edycji; wystarczy jego identyfikator.
        /// </summary>
        public Models.Project Project { get; set; }

        /// <summary>
        /// Wczytuje edytowany projekt z jego menadżerem do pól formularza oraz użytkowników do wyboru.
        /// </summary>
        protected override void LoadProject()
        {
            project = db.GetForEdit(Project);
            // GetForEdit does not read the manager's id; this fills the manager in with it.
            db.GetProjectManagerByProject(project);
            users = new Tables.User().GetAutocompleteListForRoleInProject(project);
            users.Add(project.ProjectManager);
            textPrefix.Text = project.Prefix;
            textName.Text = project.Name;
            textProjectManager.Text = project.ProjectManager.AutocompleteName;
            textDescription.Text = project.Description;
        }

        /// <summary>
        /// Zapisuje zmiany projektu w bazie.
        /// </summary>
        protected override void SaveProject()
        {
            db.Update(project);
        }
    }
}
