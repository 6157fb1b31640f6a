using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Przypisuje incydent do wybranego użytkownika projektu i zmienia jego stan na NewStatus.
    /// Incident, UsersRole i NewStatus ustawia wywołujący przed pokazaniem okna.
    /// </summary>
    public partial class AssignToUserForm : ValidationForm
    {
        private Tables.Incident db = new Tables.Incident();
        private List<Models.User> users = new List<Models.User>(); //!< Użytkownicy, których można wybrać.

        public AssignToUserForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia przypisywany incydent.
        /// </summary>
        public Models.Incident Incident { get; set; }

        /// <summary>
        /// Pobiera lub ustawia rolę wybieranych użytkowników; null oznacza wszystkich członków projektu.
        /// </summary>
        public Models.ProjectRole UsersRole { get; set; }

        /// <summary>
        /// Pobiera lub ustawia stan nadawany incydentowi.
        /// </summary>
        public Models.IncidentStatus NewStatus { get; set; }

        private void AssignToUserForm_Load(object sender, EventArgs e)
        {
            Tables.User userTable = new Tables.User();
            if (UsersRole == null)
            {
                users = userTable.GetAutocompleteListByProject(Incident.Project);
            }
            else if (UsersRole.Id == Models.ProjectRole.Tester.Id)
            {
                users = userTable.GetAutocompleteTesterListByProject(Incident.Project);
            }
            else
            {
                users = userTable.GetAutocompleteMenderListByProject(Incident.Project);
            }

            foreach (Models.User user in users)
            {
                textUser.AutoCompleteCustomSource.Add(user.AutocompleteName);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();

            Models.User assignee = users.Find(user => user.AutocompleteName == textUser.Text);
            if (assignee == null)
            {
                ShowError(labelUser, textUser, Validation.GetMessage(Validation.CodeUserNotExists));
            }

            if (!FormError)
            {
                Incident.Assigner = Incident.Assignee;
                Incident.Assignee = assignee;
                db.AssignAndChangeStatus(Incident, NewStatus);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
