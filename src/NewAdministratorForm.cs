using System;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Okno tworzenia pierwszego administratora, pokazywane gdy w bazie nie ma żadnego
    /// administratora. Po OK właściwość User zawiera nowego, aktywnego użytkownika z hasłem
    /// zakodowanym przez User.GeneratePassword.
    /// </summary>
    public partial class NewAdministratorForm : ValidationForm
    {
        public NewAdministratorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nowy administrator.
        /// </summary>
        public Models.User User { get; set; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();

            // Maximum lengths follow the columns of the user table.
            int code = Validation.IsNotEmpty(textUserName.Text);
            if (code == Validation.CodeOK) code = Validation.Range(textUserName.Text, 1, 255);
            if (code == Validation.CodeOK) code = Validation.UserName(textUserName.Text);
            if (code != Validation.CodeOK) ShowError(labelUserName, textUserName, Validation.GetMessage(code, new string[] { "1", "255" }));

            code = Validation.IsNotEmpty(textPassword.Text);
            if (code != Validation.CodeOK) ShowError(labelPassword, textPassword, Validation.GetMessage(code));

            if (textRepeatPassword.Text != textPassword.Text) ShowError(labelRepeatPassword, textRepeatPassword, Validation.GetMessage(Validation.CodeInvalidRepeatPassword));

            code = Validation.IsNotEmpty(textFirstName.Text);
            if (code == Validation.CodeOK) code = Validation.Range(textFirstName.Text, 1, 32);
            if (code == Validation.CodeOK) code = Validation.FirstName(textFirstName.Text);
            if (code != Validation.CodeOK) ShowError(labelFirstName, textFirstName, Validation.GetMessage(code, new string[] { "1", "32" }));

            code = Validation.IsNotEmpty(textLastName.Text);
            if (code == Validation.CodeOK) code = Validation.Range(textLastName.Text, 1, 64);
            if (code == Validation.CodeOK) code = Validation.LastName(textLastName.Text);
            if (code != Validation.CodeOK) ShowError(labelLastName, textLastName, Validation.GetMessage(code, new string[] { "1", "64" }));

            code = Validation.IsNotEmpty(textEmail.Text);
            if (code == Validation.CodeOK) code = Validation.Range(textEmail.Text, 1, 255);
            if (code == Validation.CodeOK) code = Validation.Email(textEmail.Text);
            if (code != Validation.CodeOK) ShowError(labelEmail, textEmail, Validation.GetMessage(code, new string[] { "1", "255" }));

            if (!FormError)
            {
                User = new Models.User();
                User.Status = UserStatus.Active;
                User.UserName = textUserName.Text;
                User.FirstName = textFirstName.Text;
                User.LastName = textLastName.Text;
                User.Email = textEmail.Text;
                User.GeneratePassword(textPassword.Text);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
