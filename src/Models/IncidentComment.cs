using System;

namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o komentarzu do incydentu.
    /// </summary>
    public class IncidentComment
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator komentarza.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o incydencie do którego należy komentarz.
        /// </summary>
        public Incident Incident { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, który dodał komentarz.
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Pobiera lub ustawia datę dodania komentarza.
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// Pobiera lub ustawia treść komentarza.
        /// </summary>
        public string Content { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Zwraca obiekt w formie znakowej.
        /// </summary>
        public override string ToString()
        {
            // Throws if User is null. Content is appended unquoted and may be empty or null, which
            // renders as nothing after the colon.
            return this.User.FullName + " dodał(a) komentarz: " + Content;
        }
        #endregion

        #region Constructors
        public IncidentComment()
        { }

        /// <summary>
        /// Sets only the id; Incident, User and Content stay null until filled in.
        /// </summary>
        public IncidentComment(int id)
        {
            this.Id = id;
        }
        #endregion
    }
}
