namespace MrBuggy.Classes
{
    /// <summary>
    /// Porządkuje wiersze listy według liczb kolumny, więc 10 stoi po 9.
    /// </summary>
    class ListViewIntColumnSort : ListViewStringColumnSort
    {
        public ListViewIntColumnSort(SortedColumnHeader header) : base(header)
        {
        }

        protected override int CompareTexts(string x, string y)
        {
            return int.Parse(x).CompareTo(int.Parse(y));
        }
    }
}
