using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Placeholder until its issue gives it controls and behaviour.
    /// </summary>
    public class DBConnectionForm : Form
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public string Port { get; set; }
        public string DBName { get; set; }
        public bool CreateTables { get; set; }
    }
}
