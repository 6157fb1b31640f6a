using System;

namespace MrBuggy
{
    /// <summary>
    /// Dialog edycji własnego profilu zalogowanego użytkownika: imię, nazwisko, e-mail i hasło.
    /// Nazwa użytkownika jest ukryta; puste hasło zostawia zapisane.
    /// </summary>
    public partial class ProfilEditForm : UserForm
    {
        private Tables.User db = new Tables.User(); //!< Obiekt bazy danych.
        private Models.User stored; //!< Dane użytkownika z bazy, zapisywane przez Update.

        public ProfilEditForm()
        {
            InitializeComponent();
            keepEmptyPassword = true;
        }

        /// <summary>
        /// Pobiera lub ustawia zalogowanego użytkownika. Po zapisaniu ma nowe imię, nazwisko,
        /// e-mail i hasło, więc MainForm pokazuje nowe FullName.
        /// </summary>
        public Models.User User { get; set; }

        private void ProfilEditForm_Load(object sender, EventArgs e)
        {
            stored = db.GetForEdit(User);
            textFirstName.Text = stored.FirstName;
            textLastName.Text = stored.LastName;
            textEmail.Text = stored.Email;
        }

        /// <summary>
        /// Sprawdza pola w kolejności formularza: imię, nazwisko, e-mail, hasło.
        /// </summary>
        protected override void CheckFields()
        {
            CheckNames();
            CheckPassword();
        }

        /// <summary>
        /// Zapisuje profil w bazie i przepisuje nowe dane do zalogowanego użytkownika.
        /// </summary>
        protected override void Save()
        {
            CopyFields(stored);
            db.Update(stored);
            User.FirstName = stored.FirstName;
            User.LastName = stored.LastName;
            User.Email = stored.Email;
            User.Password = stored.Password;
            User.Salt = stored.Salt;
        }
    }
}
