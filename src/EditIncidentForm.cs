using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Edits an incident's name, priority, environment, component, version and description. The
    /// incident is read twice, so Update gets the edited copy and the one it compares against.
    /// Incident must be set before the form loads; only its Id is used.
    /// </summary>
    public partial class EditIncidentForm : ValidationForm
    {
        private Tables.Incident dbIncident = new Tables.Incident();
        private Models.Incident incident;
        private Models.Incident oldIncident;

        /// <summary>
        /// Run parallel to the combos, with null at 0, the empty entry for none.
        /// </summary>
        private List<Models.ProjectEnvironment> environments;
        private List<Models.ProjectComponent> projectComponents;
        private List<Models.ProjectVersion> versions;

        public EditIncidentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia edytowany incydent.
        /// </summary>
        public Models.Incident Incident { get; set; }

        private void EditIncidentForm_Load(object sender, EventArgs e)
        {
            incident = dbIncident.GetForEdit(Incident);
            oldIncident = dbIncident.GetForEdit(Incident);

            labelProjectName.Text = incident.Project.Name;
            textName.Text = incident.Name;
            textDescription.Text = incident.Description;

            // Priorities are listed from id 1 up, so each one is at its id less one.
            foreach (int id in IncidentPriority.Items.Keys)
            {
                comboPriority.Items.Add(new IncidentPriority(id));
            }
            comboPriority.SelectedIndex = incident.Priority.Id - 1;

            environments = new Tables.ProjectEnvironment().GetListByProject(incident.Project);
            environments.Insert(0, null);
            comboEnvironment.Items.Add("");
            comboEnvironment.SelectedIndex = 0;
            for (int i = 1; i < environments.Count; i++)
            {
                comboEnvironment.Items.Add(environments[i].Name);
                if (incident.ProjectEnvironment != null && incident.ProjectEnvironment.Id == environments[i].Id)
                {
                    comboEnvironment.SelectedIndex = i;
                }
            }

            projectComponents = new Tables.ProjectComponent().GetListByProject(incident.Project);
            projectComponents.Insert(0, null);
            comboComponent.Items.Add("");
            comboComponent.SelectedIndex = 0;
            for (int i = 1; i < projectComponents.Count; i++)
            {
                comboComponent.Items.Add(projectComponents[i].Name);
                if (incident.ProjectComponent != null && incident.ProjectComponent.Id == projectComponents[i].Id)
                {
                    comboComponent.SelectedIndex = i;
                }
            }

            versions = new Tables.ProjectVersion().GetListByProject(incident.Project);
            versions.Insert(0, null);
            comboVersion.Items.Add("");
            comboVersion.SelectedIndex = 0;
            for (int i = 1; i < versions.Count; i++)
            {
                comboVersion.Items.Add(versions[i].Name);
                if (incident.ProjectVersion != null && incident.ProjectVersion.Id == versions[i].Id)
                {
                    comboVersion.SelectedIndex = i;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();
            int code;

            // The name is varchar(255).
            if ((code = Validation.IsNotEmpty(textName.Text)) != Validation.CodeOK)
            {
                ShowError(labelName, textName, Validation.GetMessage(code));
            }
            else if ((code = Validation.Range(textName.Text, 1, 255)) != Validation.CodeOK)
            {
                ShowError(labelName, textName, Validation.GetMessage(code, new string[] { "1", "255" }));
            }

            if ((code = Validation.IsNotEmpty(comboPriority.SelectedIndex)) != Validation.CodeOK)
            {
                ShowError(labelPriority, comboPriority, Validation.GetMessage(code));
            }

            // The description is a text column of 65535 bytes, and a utf8 character takes up to 3.
            if ((code = Validation.Range(textDescription.Text, 0, 21845)) != Validation.CodeOK)
            {
                ShowError(labelDescription, textDescription, Validation.GetMessage(code, new string[] { "0", "21845" }));
            }

            if (!FormError)
            {
                incident.Name = textName.Text;
                incident.Priority = (IncidentPriority)comboPriority.SelectedItem;
                // The empty entry gives null, which Update leaves as it is in the database.
                incident.ProjectEnvironment = environments[comboEnvironment.SelectedIndex];
                incident.ProjectComponent = projectComponents[comboComponent.SelectedIndex];
                incident.ProjectVersion = versions[comboVersion.SelectedIndex];
                incident.Description = textDescription.Text;

                if (dbIncident.Update(incident, oldIncident))
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
