using System;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Dialog dodawania użytkownika. Po zapisaniu użytkownika w bazie zwraca DialogResult.OK, po
    /// którym MainForm odświeża listę użytkowników.
    /// </summary>
    public partial class AddUserForm : ValidationForm
    {
        private Tables.User db = new Tables.User(); //!< Obiekt bazy danych.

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
            Check(labelUserName, textUserName, 255, Validation.UserName);
            if (Validation.IsNotEmpty(textPassword.Text) != Validation.CodeOK)
            {
                ShowError(labelPassword, textPassword, Validation.GetMessage(Validation.CodeIsEmpty));
            }
            else if (textPassword.Text != textRepeatPassword.Text)
            {
                ShowError(labelRepeatPassword, textRepeatPassword, Validation.GetMessage(Validation.CodeInvalidRepeatPassword));
            }
            Check(labelFirstName, textFirstName, 32, Validation.FirstName);
            Check(labelLastName, textLastName, 64, Validation.LastName);
            Check(labelEmail, textEmail, 255, Validation.Email);

            if (!FormError)
            {
                Models.User user = new Models.User();
                user.UserName = textUserName.Text;
                user.FirstName = textFirstName.Text;
                user.LastName = textLastName.Text;
                user.Email = textEmail.Text;
                user.Type = (UserType)comboType.SelectedItem;
                user.Status = (UserStatus)comboStatus.SelectedItem;
                user.GeneratePassword(textPassword.Text);
                db.Insert(user);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
