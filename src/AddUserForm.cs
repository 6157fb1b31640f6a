using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Dialog dodawania użytkownika. Po zapisaniu użytkownika w bazie zwraca DialogResult.OK, po
    /// którym MainForm odświeża listę użytkowników. Ukryte pole textStatus w miejscu comboStatus
    /// pokazuje EditUserForm.
    /// </summary>
    public partial class AddUserForm : UserForm
    {
        protected Tables.User db = new Tables.User(); //!< Obiekt bazy danych.

        public AddUserForm()
        {
            InitializeComponent();
            // Nowy użytkownik może być administratorem albo zwykłym użytkownikiem, nigdy super
            // administratorem; domyślnie zwykły i aktywny.
            comboType.Items.AddRange(new object[] { UserType.Administrator, UserType.User });
            comboType.SelectedIndex = 1;
            comboStatus.Items.AddRange(new object[] { UserStatus.Active, UserStatus.Inactive });
            comboStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Zapisuje nowego użytkownika w bazie.
        /// </summary>
        protected override void Save()
        {
            Models.User user = new Models.User();
            user.UserName = textUserName.Text;
            user.Type = (UserType)comboType.SelectedItem;
            user.Status = (UserStatus)comboStatus.SelectedItem;
            CopyFields(user);
            db.Insert(user);
        }
    }
}
