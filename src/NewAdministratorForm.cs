using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Placeholder until its issue gives it controls and behaviour.
    /// </summary>
    public class NewAdministratorForm : Form
    {
        public Models.User User { get; set; }
    }
}
