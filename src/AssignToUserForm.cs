using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Placeholder until its issue gives it controls and behaviour.
    /// </summary>
    public class AssignToUserForm : Form
    {
        public Models.Incident Incident { get; set; }
        public Models.ProjectRole UsersRole { get; set; }
        public Models.IncidentStatus NewStatus { get; set; }
    }
}
