/*
 * Sorts list rows by the text in one column. Compare reads both rows' cells at the header's index
 * and compares them through CompareTexts, then flips the sign when the header is not ascending.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MrBuggy.Classes
{
    /// <summary>
    /// Porządkuje wiersze listy według tekstu kolumny, w kierunku zapisanym w jej nagłówku.
    /// </summary>
    class ListViewStringColumnSort : IComparer
    {
        protected SortedColumnHeader header;

        public ListViewStringColumnSort(SortedColumnHeader header)
        {
            this.header = header;
        }

        public int Compare(object x, object y)
        {
            int result = CompareTexts(((ListViewItem)x).SubItems[header.Index].Text, ((ListViewItem)y).SubItems[header.Index].Text);
            return header.Ascending ? result : -result;
        }

        protected virtual int CompareTexts(string x, string y)
        {
            // Case is ignored, so "abc" and "ABC" compare as equal and keep no fixed order between
            // them.
            return String.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
