using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Adds an incident in one of the creator's projects. It is stored as New, assigned by the
    /// creator to the project's manager. Incident must be set before the form loads, with Creator
    /// and, when a project is to be preselected, Project.
    /// </summary>
    public partial class AddIncidentForm : ValidationForm
    {
        private Tables.Incident dbIncident = new Tables.Incident();
        private Tables.Project dbProject = new Tables.Project();

        /// <summary>
        /// Run parallel to the combos: index i holds the object shown at item i. The environment,
        /// component and version lists hold null at 0, the empty entry for none.
        /// </summary>
        private List<Models.Project> projects;
        private List<Models.ProjectEnvironment> environments;
        private List<Models.ProjectComponent> projectComponents;
        private List<Models.ProjectVersion> versions;

        public AddIncidentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia dodawany incydent.
        /// </summary>
        public Models.Incident Incident { get; set; }

        private void AddIncidentForm_Load(object sender, EventArgs e)
        {
            foreach (int id in IncidentPriority.Items.Keys)
            {
                comboPriority.Items.Add(new IncidentPriority(id));
            }
            // Priorities are listed from id 1 up, so Normal is at its id less one.
            comboPriority.SelectedIndex = IncidentPriority.Normal.Id - 1;

            projects = dbProject.GetListForIncidentByUser(Incident.Creator);
            foreach (Models.Project project in projects)
            {
                comboProject.Items.Add(project.Name);
                if (Incident.Project != null && Incident.Project.Id == project.Id)
                {
                    comboProject.SelectedIndex = comboProject.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Reloads the environments, components and versions of the chosen project.
        /// </summary>
        private void comboProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            Models.Project project = projects[comboProject.SelectedIndex];

            environments = new Tables.ProjectEnvironment().GetListByProject(project);
            environments.Insert(0, null);
            comboEnvironment.Items.Clear();
            foreach (Models.ProjectEnvironment item in environments)
            {
                comboEnvironment.Items.Add(item == null ? "" : item.Name);
            }
            comboEnvironment.SelectedIndex = 0;

            projectComponents = new Tables.ProjectComponent().GetListByProject(project);
            projectComponents.Insert(0, null);
            comboComponent.Items.Clear();
            foreach (Models.ProjectComponent item in projectComponents)
            {
                comboComponent.Items.Add(item == null ? "" : item.Name);
            }
            comboComponent.SelectedIndex = 0;

            versions = new Tables.ProjectVersion().GetListByProject(project);
            versions.Insert(0, null);
            comboVersion.Items.Clear();
            foreach (Models.ProjectVersion item in versions)
            {
                comboVersion.Items.Add(item == null ? "" : item.Name);
            }
            comboVersion.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();
            int code;

            if ((code = Validation.IsNotEmpty(comboProject.SelectedIndex)) != Validation.CodeOK)
            {
                ShowError(labelProject, comboProject, Validation.GetMessage(code));
            }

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
                Incident.Project = projects[comboProject.SelectedIndex];
                Incident.Name = textName.Text;
                Incident.Priority = (IncidentPriority)comboPriority.SelectedItem;
                Incident.ProjectEnvironment = environments[comboEnvironment.SelectedIndex];
                Incident.ProjectComponent = projectComponents[comboComponent.SelectedIndex];
                Incident.ProjectVersion = versions[comboVersion.SelectedIndex];
                Incident.Description = textDescription.Text;
                Incident.Status = IncidentStatus.New;
                Incident.Assigner = Incident.Creator;
                Incident.Assignee = dbProject.GetProjectManagerByProject(Incident.Project);

                // The first status row: no status before, New after, from the creator to the
                // manager. Insert sets its Incident.
                IncidentStatusHistory statusHistory = new IncidentStatusHistory();
                statusHistory.Assigner = Incident.Assigner;
                statusHistory.Assignee = Incident.Assignee;
                statusHistory.StatusAfter = IncidentStatus.New;

                if (dbIncident.Insert(Incident, statusHistory))
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
