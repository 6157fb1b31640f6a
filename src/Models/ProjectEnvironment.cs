namespace MrBuggy.Models
{
    /// <summary>
    /// Klasa przechowująca informacje o środowisku projektu.
    /// </summary>
    public class ProjectEnvironment
    {
        #region Public properties
        /// <summary>
        /// Pobiera lub ustawia identyfikator środowiska.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia nazwę środowiska.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Pobiera lub ustawia liczbę incydentów, które dotyczą środowiska.
        /// </summary>
        public int IncidentCount { get; set; }

        /// <summary>
        /// Pobiera lub ustawia informacje o projekcie, do którego należy środowisko.
        /// </summary>
        public Project Project { get; set; }
        #endregion
    }
}
