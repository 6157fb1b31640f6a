using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Okno logowania. Po OK właściwość User zawiera nowego użytkownika z podaną nazwą i hasłem
    /// w postaci wpisanej; hasło koduje dopiero Tables.User.Authorization.
    /// </summary>
    public partial class AuthorizationForm : ValidationForm
    {
        public AuthorizationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nazwa użytkownika wpisana w oknie.
        /// </summary>
        public string UserName
        {
            get { return textUserName.Text; }
            set { textUserName.Text = value; }
        }

        /// <summary>
        /// Użytkownik z nazwą i hasłem wpisanymi w oknie.
        /// </summary>
        public Models.User User { get; set; }

        private void AuthorizationForm_Shown(object sender, EventArgs e)
        {
            // With a user name already given, the password is what is left to type.
            if (textUserName.Text.Length > 0)
            {
                this.ActiveControl = textPassword;
                textPassword.SelectAll();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            TrimAllTextBoxes();

            int code = Validation.IsNotEmpty(textUserName.Text);
            if (code != Validation.CodeOK) ShowError(labelUserName, textUserName, Validation.GetMessage(code));
            code = Validation.IsNotEmpty(textPassword.Text);
            if (code != Validation.CodeOK) ShowError(labelPassword, textPassword, Validation.GetMessage(code));

            if (!FormError)
            {
                User = new Models.User();
                User.UserName = textUserName.Text;
                User.Password = textPassword.Text;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
