namespace MrBuggy.Classes
{
    /// <summary>
    /// Wartość słownikowa (stan, typ, rola, priorytet): identyfikator i nazwa do wyświetlenia.
    /// </summary>
    public abstract class DataType
    {
        /// <summary>
        /// Pobiera lub ustawia identyfikator wartości.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Pobiera lub ustawia nazwę wartości.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Zwraca nazwę wartości.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
