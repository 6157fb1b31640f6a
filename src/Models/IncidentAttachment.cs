using System;

namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o załączonym pliku do incydentu.
    /// </summary>
    public class IncidentAttachment
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator załączonego pliku.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o incydencie do którego załączony jest plik.
        /// </summary>
        public Incident Incident { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o użytkowniku, który załączył plik.
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Pobiera lub ustawia datę załączenia pliku.
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// Pobiera lub ustawia nazwę załączonego pliku.
        /// </summary>
        public string FileName { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Zwraca obiekt w formie znakowej.
        /// </summary>
        public override string ToString()
        {
            // Throws if User is null; the file name is quoted as stored, not the on-disk name from
            // FileNameAsId.
            return this.User.FullName + " dodał(a) plik \"" + FileName + "\"";
        }
        #endregion

        #region Constructors
        public IncidentAttachment()
        { }

        public IncidentAttachment(int id)
        {
            this.Id = id;
        }
        #endregion

        #region Computed properties
        /// <summary>
        /// Relative path under an attachments folder, one subfolder per incident id. Requires
        /// Incident to be set. Example: incident 12, attachment 7, "log.txt" gives
        /// \attachments\12\7.txt.
        /// </summary>
        public string FilePath
        {
            get
            {
                return "\\attachments\\" + this.Incident.Id.ToString() + "\\" + this.FileNameAsId;
            }
        }

        /// <summary>
        /// Stored name is the attachment id plus the original extension, so two uploads with the
        /// same name never collide. A name without an extension yields just the id.
        /// </summary>
        public string FileNameAsId
        {
            get
            {
                return this.Id.ToString() + System.IO.Path.GetExtension(this.FileName);
            }
        }
        #endregion
    }
}
