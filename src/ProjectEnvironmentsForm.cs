using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Lists a project's environments. Project must be set before the form loads, because LoadList
    /// queries by it.
    /// </summary>
    public partial class ProjectEnvironmentsForm : Form
    {
        private Models.ProjectEnvironment projectEnvironment = new Models.ProjectEnvironment(); //!< Model środowiska: niesie wyświetlany projekt i identyfikator edytowanego środowiska.
        private Tables.ProjectEnvironment db = new Tables.ProjectEnvironment(); //!< Obiekt bazy danych.

        public ProjectEnvironmentsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Projekt, którego środowiska są wyświetlane.
        /// </summary>
        public Models.Project Project
        {
            set { projectEnvironment.Project = value; }
        }

        /// <summary>
        /// Each row's Tag holds its environment, because sorting moves rows away from the load order.
        /// </summary>
        private void LoadList()
        {
            //save selected items
            List<int> selected = new List<int>();
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                selected.Add(((Models.ProjectEnvironment)selectedItem.Tag).Id);
            }

            list.Items.Clear();

            ListViewItem item;
            foreach (Models.ProjectEnvironment pe in db.GetListByProject(projectEnvironment.Project))
            {
                item = new ListViewItem(pe.Name);
                item.SubItems.Add(pe.IncidentCount.ToString());
                item.Tag = pe;
                list.Items.Add(item);
                //revert selected items
                item.Selected = selected.Contains(pe.Id);
            }

            SetButtons();
        }

        private void add_Click(object sender, EventArgs e)
        {
            AddEnvironmentForm form = new AddEnvironmentForm();
            form.Project = projectEnvironment.Project;
            form.ShowDialog();
            LoadList();
        }

        private void edit_Click(object sender, EventArgs e)
        {
            EditEnvironmentForm form = new EditEnvironmentForm();
            // Edit is enabled only when exactly one row is selected.
            projectEnvironment.Id = ((Models.ProjectEnvironment)list.SelectedItems[0].Tag).Id;
            form.ProjectEnvironment = projectEnvironment;
            form.ShowDialog();
            LoadList();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy na pewno usunąć środowisko projektu?", "Usuwanie środowiska projektu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> delItems = new List<int>();
                foreach (ListViewItem item in list.SelectedItems)
                {
                    delItems.Add(((Models.ProjectEnvironment)item.Tag).Id);
                }
                db.Delete(projectEnvironment.Project, delItems.ToArray());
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
                if (((Models.ProjectEnvironment)item.Tag).IncidentCount > 0)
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

        private void ProjectEnvironmentsForm_Load(object sender, EventArgs e)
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
