using System;
using System.Windows.Forms;

namespace MrBuggy
{
    /// <summary>
    /// Ekran powitalny pokazywany przy starcie programu; zamyka się sam po upływie czasu timera.
    /// </summary>
    public partial class SplashScreenForm : Form
    {
        public SplashScreenForm()
        {
            InitializeComponent();
        }

        private void SplashScreenForm_Load(object sender, EventArgs e)
        {
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            this.Close();
        }
    }
}
