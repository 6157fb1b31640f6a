using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Placeholder until its issue gives it controls and behaviour.
    /// </summary>
    public class AuthorizationForm : Form
    {
        public string UserName { get; set; }
        public Models.User User { get; set; }
    }
}
