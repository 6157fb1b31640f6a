using System;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Dialog edycji użytkownika. Stan jest tylko pokazywany, bo Tables.User.Update go nie zapisuje.
    /// </summary>
    public partial class EditUserForm : ValidationForm
    {
        private Tables.User db = new Tables.User(); //!< Obiekt bazy danych.

        public EditUserForm()
        {
            InitializeComponent();
            comboType.Items.AddRange(new object[] { UserType.Administrator, UserType.User });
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
            // Puste pola hasła zostawiają zapisane hasło i sól.
            if (textPassword.Text != textRepeatPassword.Text)
            {
                ShowError(labelRepeatPassword, textRepeatPassword, Validation.GetMessage(Validation.CodeInvalidRepeatPassword));
            }
            Check(labelFirstName, textFirstName, 32, Validation.FirstName);
            Check(labelLastName, textLastName, 64, Validation.LastName);
            Check(labelEmail, textEmail, 255, Validation.Email);

            if (!FormError)
            {
                User.UserName = textUserName.Text;
                User.FirstName = textFirstName.Text;
                User.LastName = textLastName.Text;
                User.Email = textEmail.Text;
                User.Type = (UserType)comboType.SelectedItem;
                if (textPassword.Text.Length > 0)
                {
                    User.GeneratePassword(textPassword.Text);
                }
                db.Update(User);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
