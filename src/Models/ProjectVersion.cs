namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o wersji projektu.
    /// </summary>
    public class ProjectVersion
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator wersji.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia nazwę wersji.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Pobiera lub ustawia liczbę incydentów, które dotyczą wersji.
        /// </summary>
        public int IncidentCount { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o projekcie, do którego należy wersję.
        /// </summary>
        public Project Project { get; set; }
        #endregion
    }
}
