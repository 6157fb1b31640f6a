using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Okno tworzenia pierwszego administratora, pokazywane gdy w bazie nie ma żadnego
    /// administratora. Po OK właściwość User zawiera nowego, aktywnego użytkownika z hasłem
    /// zakodowanym przez User.GeneratePassword.
    /// </summary>
    public partial class NewAdministratorForm : UserForm
    {
        public NewAdministratorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nowy administrator.
        /// </summary>
        public Models.User User { get; set; }

        /// <summary>
        /// Tworzy nowego, aktywnego administratora z pól formularza; zapisuje go MainForm.
        /// </summary>
        protected override void Save()
        {
            User = new Models.User();
            User.Status = UserStatus.Active;
            User.UserName = textUserName.Text;
            CopyFields(User);
        }
    }
}
