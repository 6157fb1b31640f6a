using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Placeholder until its issue gives it controls and behaviour.
    /// </summary>
    public class AddComponentForm : Form
    {
        public Models.Project Project { get; set; }
    }
}
