namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o komponencie projektu.
    /// </summary>
    public class ProjectComponent
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator komponentu.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia nazwę komponentu.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Pobiera lub ustawia liczbę incydentów, które dotyczą komponentu.
        /// </summary>
        public int IncidentCount { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o projekcie, do którego należy komponent.
        /// </summary>
        public Project Project { get; set; }
        #endregion
    }
}
