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
    /// and, when a project is to be preselected, Project. EditIncidentForm inherits its controls
    /// and checks.
    /// </summary>
    public partial class AddIncidentForm : ValidationForm
    {
        protected Tables.Incident dbIncident = new Tables.Incident();
        private Tables.Project dbProject = new Tables.Project();

        /// <summary>
        /// Run parallel to the combos: index i holds the object shown at item i. The environment,
        /// component and version lists hold null at 0, the empty entry for none.
        /// </summary>
        protected List<Models.Project> projects;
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

        /// <summary>
        /// Shows Incident: its project, with its environment, component and version, its name,
        /// description and priority (Normal for a new incident).
        /// </summary>
        private void AddIncidentForm_Load(object sender, EventArgs e)
        {
            LoadIncident();
            foreach (int id in IncidentPriority.Items.Keys)
            {
                comboPriority.Items.Add(new IncidentPriority(id));
            }
            // Priorities are listed from id 1 up, so each one is at its id less one.
            comboPriority.SelectedIndex = (Incident.Priority ?? IncidentPriority.Normal).Id - 1;

            foreach (Models.Project project in projects)
            {
                comboProject.Items.Add(project.Name);
                if (Incident.Project != null && Incident.Project.Id == project.Id)
                {
                    comboProject.SelectedIndex = comboProject.Items.Count - 1;
                }
            }
            textName.Text = Incident.Name;
            textDescription.Text = Incident.Description;
        }

        /// <summary>
        /// Wczytuje projekty do wyboru: tu projekty, w których twórca incydentu może go dodać.
        /// </summary>
        protected virtual void LoadIncident()
        {
            projects = dbProject.GetListForIncidentByUser(Incident.Creator);
        }

        /// <summary>
        /// Inserts null at the head of items and fills combo with the empty entry and the names of
        /// the rest; selects the item for which isSelected is true, or else the empty entry.
        /// </summary>
        private static List<T> Fill<T>(ComboBox combo, List<T> items, Func<T, string> name, Func<T, bool> isSelected) where T : class
        {
            items.Insert(0, null);
            combo.Items.Clear();
            combo.Items.Add("");
            combo.SelectedIndex = 0;
            for (int i = 1; i < items.Count; i++)
            {
                combo.Items.Add(name(items[i]));
                if (isSelected(items[i]))
                {
                    combo.SelectedIndex = i;
                }
            }
            return items;
        }

        /// <summary>
        /// Reloads the environments, components and versions of the chosen project, selecting those
        /// of Incident.
        /// </summary>
        private void comboProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            Models.Project project = projects[comboProject.SelectedIndex];
            environments = Fill(comboEnvironment, new Tables.ProjectEnvironment().GetListByProject(project), item => item.Name,
                item => Incident.ProjectEnvironment != null && Incident.ProjectEnvironment.Id == item.Id);
            projectComponents = Fill(comboComponent, new Tables.ProjectComponent().GetListByProject(project), item => item.Name,
                item => Incident.ProjectComponent != null && Incident.ProjectComponent.Id == item.Id);
            versions = Fill(comboVersion, new Tables.ProjectVersion().GetListByProject(project), item => item.Name,
                item => Incident.ProjectVersion != null && Incident.ProjectVersion.Id == item.Id);
        }

        /// <summary>
        /// Zapisuje incydent wypełniony danymi z formularza: tu dodaje go jako nowy, przypisany
        /// przez twórcę menadżerowi projektu. Zwraca, czy zapis się udał.
        /// </summary>
        protected virtual bool SaveIncident()
        {
            Incident.Status = IncidentStatus.New;
            Incident.Assigner = Incident.Creator;
            Incident.Assignee = dbProject.GetProjectManagerByProject(Incident.Project);

            // The first status row: no status before, New after, from the creator to the
            // manager. Insert sets its Incident.
            IncidentStatusHistory statusHistory = new IncidentStatusHistory();
            statusHistory.Assigner = Incident.Assigner;
            statusHistory.Assignee = Incident.Assignee;
            statusHistory.StatusAfter = IncidentStatus.New;
            return dbIncident.Insert(Incident, statusHistory);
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
                // The empty entry gives null: none for a new incident; Update leaves the column as it is.
                Incident.ProjectEnvironment = environments[comboEnvironment.SelectedIndex];
                Incident.ProjectComponent = projectComponents[comboComponent.SelectedIndex];
                Incident.ProjectVersion = versions[comboVersion.SelectedIndex];
                Incident.Description = textDescription.Text;

                if (SaveIncident())
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
