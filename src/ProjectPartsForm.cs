using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Wspólna lista części projektu (wersji, środowisk) z liczbą incydentów każdej. Wiersze
    /// wczytuje, dodaje, edytuje i usuwa klasa pochodna przez LoadRows, AddRow, EditRow
    /// i DeleteRows. Układ okna ustawia tylko ta klasa, a klasa pochodna zmienia same teksty
    /// przez SetTexts, bo Mono skaluje okno raz, gdy ustawiono AutoScale; później zmieniane
    /// położenia i rozmiary zostałyby nieprzeskalowane.
    /// </summary>
    public partial class ProjectPartsForm : Form
    {
        private string deleteQuestion; //!< Pytanie przed usunięciem zaznaczonych części.
        private string deleteCaption; //!< Tytuł okna z tym pytaniem.

        public ProjectPartsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ustawia teksty okna; part to nazwa części w bierniku ("wersję"), z której powstają
        /// podpowiedzi "Dodaj ...", "Edytuj ..." i "Usuń ...".
        /// </summary>
        protected void SetTexts(string title, string menuText, string part, string deleteQuestion, string deleteCaption)
        {
            Text = title;
            menuPart.Text = menuText;
            menuAdd.ToolTipText = buttonAdd.ToolTipText = "Dodaj " + part;
            menuEdit.ToolTipText = buttonEdit.ToolTipText = "Edytuj " + part;
            menuDelete.ToolTipText = buttonDelete.ToolTipText = "Usuń " + part;
            this.deleteQuestion = deleteQuestion;
            this.deleteCaption = deleteCaption;
        }

        /// <summary>
        /// Wczytuje z bazy części projektu: identyfikator, nazwę i liczbę incydentów każdej.
        /// </summary>
        protected virtual IEnumerable<(int Id, string Name, int IncidentCount)> LoadRows()
        {
            return new (int, string, int)[0];
        }

        /// <summary>
        /// Otwiera okno dodawania części.
        /// </summary>
        protected virtual void AddRow()
        {
        }

        /// <summary>
        /// Otwiera okno edycji części o podanym identyfikatorze.
        /// </summary>
        protected virtual void EditRow(int id)
        {
        }

        /// <summary>
        /// Usuwa z bazy części o podanych identyfikatorach.
        /// </summary>
        protected virtual void DeleteRows(int[] ids)
        {
        }

        /// <summary>
        /// Część, którą trzyma Tag wiersza listy.
        /// </summary>
        private static (int Id, string Name, int IncidentCount) Row(ListViewItem item)
        {
            return ((int Id, string Name, int IncidentCount))item.Tag;
        }

        /// <summary>
        /// Each row's Tag holds its part (id, name, incident count), because sorting moves rows away from the load order.
        /// </summary>
        private void LoadList()
        {
            //save selected items
            List<int> selected = new List<int>();
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                selected.Add(Row(selectedItem).Id);
            }

            list.Items.Clear();

            ListViewItem item;
            foreach (var row in LoadRows())
            {
                item = new ListViewItem(row.Name);
                item.SubItems.Add(row.IncidentCount.ToString());
                item.Tag = row;
                list.Items.Add(item);
                //revert selected items
                item.Selected = selected.Contains(row.Id);
            }

            SetButtons();
        }

        private void add_Click(object sender, EventArgs e)
        {
            AddRow();
            LoadList();
        }

        private void edit_Click(object sender, EventArgs e)
        {
            // Edit is enabled only when exactly one row is selected.
            EditRow(Row(list.SelectedItems[0]).Id);
            LoadList();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, deleteQuestion, deleteCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> delItems = new List<int>();
                foreach (ListViewItem item in list.SelectedItems)
                {
                    delItems.Add(Row(item).Id);
                }
                DeleteRows(delItems.ToArray());
                LoadList();
            }
        }

        private void menuClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Delete needs at least one selected row and none with incidents.
        /// </summary>
        private void SetButtons()
        {
            bool edit = list.SelectedItems.Count == 1;
            bool delete = list.SelectedItems.Count > 0;
            foreach (ListViewItem item in list.SelectedItems)
            {
                if (Row(item).IncidentCount > 0)
                {
                    delete = false;
                    break;
                }
            }
            menuEdit.Enabled = edit;
            buttonEdit.Enabled = edit;
            menuDelete.Enabled = delete;
            buttonDelete.Enabled = delete;
        }

        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        private void ProjectPartsForm_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void list_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView list = (ListView)sender;
            SortedColumnHeader header = (SortedColumnHeader)list.Columns[e.Column];
            header.Ascending = !header.Ascending;
            // Column 1 holds incident counts, compared as integers.
            if (e.Column == 1)
            {
                list.ListViewItemSorter = new ListViewIntColumnSort(header);
            }
            else
            {
                list.ListViewItemSorter = new ListViewStringColumnSort(header);
            }
            list.Sort();
        }
    }
}
