using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Assigns an incident to another member of its project. Incident (with its Project and
    /// Status) and User, the project manager making the change, must be set before the form loads.
    /// </summary>
    public partial class ChangeAssigneeForm : ValidationForm
    {
        private Tables.Incident dbIncident = new Tables.Incident();
        private List<Models.User> users;

        public ChangeAssigneeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia incydent, którego przypisanie jest zmieniane.
        /// </summary>
        public Models.Incident Incident { get; set; }

        /// <summary>
        /// Pobiera lub ustawia użytkownika, który zmienia przypisanie.
        /// </summary>
        public Models.User User { get; set; }

        private void ChangeAssigneeForm_Load(object sender, EventArgs e)
        {
            labelIncidentName.Text = Incident.IdWhithPrefix + " " + Incident.Name;
            users = new Tables.User().GetAutocompleteListByProject(Incident.Project);
            foreach (Models.User user in users)
            {
                textAssignee.AutoCompleteCustomSource.Add(user.AutocompleteName);
                if (user.Id == Incident.Assignee.Id)
                {
                    textAssignee.Text = user.AutocompleteName;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();

            Models.User assignee = users.Find(user => user.AutocompleteName == textAssignee.Text);
            if (assignee == null)
            {
                ShowError(labelAssignee, textAssignee, Validation.GetMessage(Validation.CodeUserNotExists));
            }

            if (!FormError)
            {
                // ChangeAssignee stores incident.Assignee and records User as the assigner.
                Incident.Assignee = assignee;
                if (dbIncident.ChangeAssignee(Incident, User))
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
