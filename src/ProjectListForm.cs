using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Wspólna lista okien projektu: wersji, środowisk, członków projektu i projektów
    /// użytkownika. Wiersze wczytuje, dodaje, edytuje i usuwa klasa pochodna przez LoadRows,
    /// AddRow, EditRow i DeleteRows. Układ okna ustawia tylko ta klasa, a klasa pochodna zmienia
    /// same teksty przez SetTexts, bo Mono skaluje okno raz, gdy ustawiono AutoScale; później
    /// zmieniane położenia i rozmiary zostałyby nieprzeskalowane.
    /// </summary>
    public partial class ProjectListForm : Form
    {
        private int countColumn; //!< Kolumna z liczbami incydentów, sortowana jako liczby (-1: brak).
        private string deleteQuestion; //!< Pytanie przed usunięciem zaznaczonych wierszy.
        private string deleteCaption; //!< Tytuł okna z tym pytaniem.

        public ProjectListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ustawia teksty okna: podpowiedzi przycisków dodawania, edycji i usuwania, nagłówki
        /// kolumn (lista pokazuje tyle kolumn, ile nagłówków) i numer kolumny z liczbami
        /// incydentów (-1, gdy lista jej nie pokazuje).
        /// </summary>
        protected void SetTexts(string title, string menuText, string editText, string[] toolTips, string[] columns, int countColumn, string deleteQuestion, string deleteCaption)
        {
            Text = title;
            menuRow.Text = menuText;
            menuEdit.Text = editText;
            buttonEdit.Text = editText.Replace("&", "");
            menuAdd.ToolTipText = buttonAdd.ToolTipText = toolTips[0];
            menuEdit.ToolTipText = buttonEdit.ToolTipText = toolTips[1];
            menuDelete.ToolTipText = buttonDelete.ToolTipText = toolTips[2];
            while (list.Columns.Count > columns.Length)
            {
                list.Columns.RemoveAt(columns.Length);
            }
            for (int i = 0; i < columns.Length; i++)
            {
                list.Columns[i].Text = columns[i];
            }
            this.countColumn = countColumn;
            this.deleteQuestion = deleteQuestion;
            this.deleteCaption = deleteCaption;
        }

        /// <summary>
        /// Wczytuje z bazy wiersze: identyfikator, teksty kolumn, rolę (null na liście części
        /// projektu) i liczbę incydentów.
        /// </summary>
        protected virtual IEnumerable<(int Id, string[] Texts, ProjectRole Role, int IncidentCount)> LoadRows()
        {
            return new (int, string[], ProjectRole, int)[0];
        }

        /// <summary>
        /// Otwiera okno dodawania wiersza.
        /// </summary>
        protected virtual void AddRow()
        {
        }

        /// <summary>
        /// Otwiera okno edycji wiersza o podanym identyfikatorze.
        /// </summary>
        protected virtual void EditRow(int id)
        {
        }

        /// <summary>
        /// Usuwa z bazy wiersze o podanych identyfikatorach.
        /// </summary>
        protected virtual void DeleteRows(int[] ids)
        {
        }

        /// <summary>
        /// Wiersz, który trzyma Tag wiersza listy.
        /// </summary>
        private static (int Id, string[] Texts, ProjectRole Role, int IncidentCount) Row(ListViewItem item)
        {
            return ((int Id, string[] Texts, ProjectRole Role, int IncidentCount))item.Tag;
        }

        /// <summary>
        /// Each row's Tag holds its row (id, texts, role, incident count), so the selection survives sorting and reloading.
        /// </summary>
        private void LoadList()
        {
            List<int> selected = new List<int>();
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                selected.Add(Row(selectedItem).Id);
            }

            list.Items.Clear();
            ListViewItem item;
            foreach (var row in LoadRows())
            {
                item = new ListViewItem(row.Texts);
                item.Tag = row;
                list.Items.Add(item);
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
            EditRow(Row(list.SelectedItems[0]).Id);
            LoadList();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, deleteQuestion, deleteCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> ids = new List<int>();
                foreach (ListViewItem selectedItem in list.SelectedItems)
                {
                    ids.Add(Row(selectedItem).Id);
                }
                DeleteRows(ids.ToArray());
                LoadList();
            }
        }

        private void menuClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Editing needs one selected row, removing at least one; neither is allowed for the
        /// project manager, whom only the project's edit dialog changes (Tables.Project.Update
        /// moves the single manager row), and removing is refused while a selected row has
        /// incidents in the project.
        /// </summary>
        private void SetButtons()
        {
            bool edit = list.SelectedItems.Count == 1;
            bool delete = list.SelectedItems.Count > 0;
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                if (Row(selectedItem).Role?.Id == ProjectRole.ProjectManager.Id)
                {
                    edit = delete = false;
                }
                if (Row(selectedItem).IncidentCount > 0)
                {
                    delete = false;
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

        private void ProjectListForm_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void list_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SortedColumnHeader header = (SortedColumnHeader)list.Columns[e.Column];
            header.Ascending = !header.Ascending;
            if (e.Column == countColumn)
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
