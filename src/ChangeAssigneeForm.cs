using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Placeholder until its issue gives it controls and behaviour.
    /// </summary>
    public class ChangeAssigneeForm : Form
    {
        public Models.Incident Incident { get; set; }
        public Models.User User { get; set; }
    }
}
