using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Wspólna podstawa okien z danymi użytkownika (NewAdministratorForm, AddUserForm,
    /// EditUserForm, ProfilEditForm): pola nazwy użytkownika, hasła dwa razy, imienia, nazwiska
    /// i e-maila oraz ich sprawdzanie. Po OK sprawdza pola przez CheckFields i, gdy nie ma
    /// błędu, zapisuje je przez Save i zwraca DialogResult.OK. AutoScaleDimensions i AutoScaleMode
    /// ustawia dopiero okno pochodne po swoich kontrolkach, bo Mono skaluje całe okno raz, gdy je
    /// ustawiono; dalej zmieniane położenia i rozmiary zostałyby nieprzeskalowane.
    /// </summary>
    public partial class UserForm : ValidationForm
    {
        /// <summary>
        /// Czy puste pola hasła zostawiają zapisane hasło i sól (edycja); inaczej hasło jest wymagane.
        /// </summary>
        protected bool keepEmptyPassword;

        public UserForm()
        {
            InitializeComponent();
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

        /// <summary>
        /// Sprawdza pola w kolejności formularza: nazwę użytkownika, hasło, imię, nazwisko i e-mail.
        /// </summary>
        protected virtual void CheckFields()
        {
            Check(labelUserName, textUserName, 255, Validation.UserName);
            CheckPassword();
            CheckNames();
        }

        /// <summary>
        /// Sprawdza hasło: puste jest błędem, chyba że keepEmptyPassword; powtórzenie musi być takie samo.
        /// </summary>
        protected void CheckPassword()
        {
            if (!keepEmptyPassword && Validation.IsNotEmpty(textPassword.Text) != Validation.CodeOK)
            {
                ShowError(labelPassword, textPassword, Validation.GetMessage(Validation.CodeIsEmpty));
            }
            else if (textPassword.Text != textRepeatPassword.Text)
            {
                ShowError(labelRepeatPassword, textRepeatPassword, Validation.GetMessage(Validation.CodeInvalidRepeatPassword));
            }
        }

        /// <summary>
        /// Sprawdza imię, nazwisko i e-mail.
        /// </summary>
        protected void CheckNames()
        {
            Check(labelFirstName, textFirstName, 32, Validation.FirstName);
            Check(labelLastName, textLastName, 64, Validation.LastName);
            Check(labelEmail, textEmail, 255, Validation.Email);
        }

        /// <summary>
        /// Przepisuje do użytkownika imię, nazwisko, e-mail i hasło; puste hasło zostawia zapisane
        /// hasło i sól.
        /// </summary>
        protected void CopyFields(Models.User user)
        {
            user.FirstName = textFirstName.Text;
            user.LastName = textLastName.Text;
            user.Email = textEmail.Text;
            if (textPassword.Text.Length > 0)
            {
                user.GeneratePassword(textPassword.Text);
            }
        }

        /// <summary>
        /// Zapisuje sprawdzone pola; wywoływana po OK, gdy nie ma błędu.
        /// </summary>
        protected virtual void Save()
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();
            CheckFields();
            if (!FormError)
            {
                Save();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
