/*
 * Column header that remembers its own sort direction, starting as ascending.
 */
using System.Windows.Forms;

namespace MrBuggy.Classes
{
    class SortedColumnHeader : ColumnHeader
    {
        private bool ascending = true;

        public bool Ascending
        {
            get { return ascending; }
            set { ascending = value; }
        }
    }
}
