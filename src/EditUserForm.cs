using System;

using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Dialog edycji użytkownika: pola dodawania, ale puste hasło zostawia zapisane. Stan jest tylko
    /// pokazywany, bo Tables.User.Update go nie zapisuje.
    /// </summary>
    public partial class EditUserForm : AddUserForm
    {
        public EditUserForm()
        {
            InitializeComponent();
            keepEmptyPassword = true;
        }

        /// <summary>
        /// Pobiera lub ustawia edytowanego użytkownika. Wystarczy identyfikator; przy ładowaniu
        /// formularza obiekt jest zastępowany danymi z bazy.
        /// </summary>
        public Models.User User { get; set; }

        private void EditUserForm_Load(object sender, EventArgs e)
        {
            User = db.GetForEdit(User);
            textUserName.Text = User.UserName;
            textFirstName.Text = User.FirstName;
            textLastName.Text = User.LastName;
            textEmail.Text = User.Email;
            comboType.SelectedIndex = User.Type.Id == UserType.Administrator.Id ? 0 : 1;
            textStatus.Text = User.Status.ToString();
        }

        /// <summary>
        /// Zapisuje zmiany użytkownika w bazie.
        /// </summary>
        protected override void Save()
        {
            User.UserName = textUserName.Text;
            User.Type = (UserType)comboType.SelectedItem;
            CopyFields(User);
            db.Update(User);
        }
    }
}
