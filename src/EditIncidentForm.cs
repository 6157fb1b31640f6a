using System.Collections.Generic;

namespace MrBuggy
{
    /// <summary>
    /// Edits an incident's name, priority, environment, component, version and description; its
    /// project is shown but cannot be changed. The incident is read twice, so Update gets the
    /// edited copy and the one it compares against. Incident must be set before the form loads;
    /// only its Id is used, and on load it is replaced by the edited copy.
    /// </summary>
    public partial class EditIncidentForm : AddIncidentForm
    {
        private Models.Incident oldIncident;

        public EditIncidentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wczytuje edytowany incydent; do wyboru jest tylko jego projekt.
        /// </summary>
        protected override void LoadIncident()
        {
            Incident = dbIncident.GetForEdit(Incident);
            oldIncident = dbIncident.GetForEdit(Incident);
            projects = new List<Models.Project> { Incident.Project };
        }

        /// <summary>
        /// Zapisuje zmiany incydentu w bazie wraz z historią zmian. Zwraca, czy zapis się udał.
        /// </summary>
        protected override bool SaveIncident()
        {
            return dbIncident.Update(Incident, oldIncident);
        }
    }
}
