using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Dialog edycji własnego profilu zalogowanego użytkownika: imię, nazwisko, e-mail i hasło.
    /// </summary>
    public partial class ProfilEditForm : ValidationForm
    {
        private Tables.User db = new Tables.User(); //!< Obiekt bazy danych.
        private Models.User stored; //!< Dane użytkownika z bazy, zapisywane przez Update.

        public ProfilEditForm()
        {
            InitializeComponent();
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
        /// Sprawdza pole wymagane: długość od 1 do max znaków (rozmiar kolumny tabeli user) i format.
        /// </summary>
        private void Check(Label label, TextBox text, int max, Func<string, int> format)
        {
            int code = Validation.IsNotEmpty(text.Text);
            if (code == Validation.CodeOK) code = Validation.Range(text.Text, 1, max);
            if (code == Validation.CodeOK) code = format(text.Text);
            if (code != Validation.CodeOK) ShowError(label, text, Validation.GetMessage(code, new string[] { "1", max.ToString() }));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();
            Check(labelFirstName, textFirstName, 32, Validation.FirstName);
            Check(labelLastName, textLastName, 64, Validation.LastName);
            Check(labelEmail, textEmail, 255, Validation.Email);
            // Puste pola hasła zostawiają zapisane hasło i sól.
            if (textPassword.Text != textRepeatPassword.Text)
            {
                ShowError(labelRepeatPassword, textRepeatPassword, Validation.GetMessage(Validation.CodeInvalidRepeatPassword));
            }

            if (!FormError)
            {
                stored.FirstName = textFirstName.Text;
                stored.LastName = textLastName.Text;
                stored.Email = textEmail.Text;
                if (textPassword.Text.Length > 0)
                {
                    stored.GeneratePassword(textPassword.Text);
                }
                db.Update(stored);
                User.FirstName = stored.FirstName;
                User.LastName = stored.LastName;
                User.Email = stored.Email;
                User.Password = stored.Password;
                User.Salt = stored.Salt;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
