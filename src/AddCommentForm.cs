/*
 * Checks that the entered comment text is not empty after trimming, then saves it through the
 * table object as a comment tied to the Incident and User properties and closes with OK. Callers
 * set both properties before the user confirms.
 */
using System;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Dodaje komentarz użytkownika User do incydentu Incident.
    /// </summary>
    public partial class AddCommentForm : ValidationForm
    {
        private Tables.IncidentComment db = new Tables.IncidentComment();

        public AddCommentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia komentowany incydent.
        /// </summary>
        public Models.Incident Incident { get; set; }

        /// <summary>
        /// Pobiera lub ustawia autora komentarza.
        /// </summary>
        public Models.User User { get; set; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PrepareToValidation();
            // Trimming comes before the check, so text made only of spaces is tested as empty, and
            // the trimmed text is what gets saved.
            TrimAllTextBoxes();

            int code = Validation.IsNotEmpty(textContent.Text);
            if (code != Validation.CodeOK)
            {
                ShowError(labelContent, textContent, Validation.GetMessage(code));
            }

            // On an error nothing is inserted and the dialog stays open for correction.
            if (!FormError)
            {
                Models.IncidentComment comment = new Models.IncidentComment();
                comment.Incident = Incident;
                comment.User = User;
                comment.Content = textContent.Text;
                db.Insert(comment);
                // Setting DialogResult closes the modal dialog, which tells the caller the comment
                // was saved.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
