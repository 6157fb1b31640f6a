using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Lists a project's versions. Project must be set before the form loads, because LoadList
    /// queries by it.
    /// </summary>
    public partial class ProjectVersionsForm : Form
    {
        private Models.ProjectVersion projectVersion = new Models.ProjectVersion(); //!< Model wersji: niesie wyświetlany projekt i identyfikator edytowanej wersji.
        private Tables.ProjectVersion db = new Tables.ProjectVersion(); //!< Obiekt bazy danych.

        public ProjectVersionsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Projekt, którego wersje są wyświetlane.
        /// </summary>
        public Models.Project Project
        {
            set { projectVersion.Project = value; }
        }

        /// <summary>
        /// Each row's Tag holds its version, because sorting moves rows away from the load order.
        /// </summary>
        private void LoadList()
        {
            //save selected items
            List<int> selected = new List<int>();
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                selected.Add(((Models.ProjectVersion)selectedItem.Tag).Id);
            }

            list.Items.Clear();

            ListViewItem item;
            foreach (Models.ProjectVersion pv in db.GetListByProject(projectVersion.Project))
            {
                item = new ListViewItem(pv.Name);
                item.SubItems.Add(pv.IncidentCount.ToString());
                item.Tag = pv;
                list.Items.Add(item);
                //revert selected items
                item.Selected = selected.Contains(pv.Id);
            }

            SetButtons();
        }

        private void add_Click(object sender, EventArgs e)
        {
            AddVersionForm form = new AddVersionForm();
            form.Project = projectVersion.Project;
            form.ShowDialog();
            LoadList();
        }

        private void edit_Click(object sender, EventArgs e)
        {
            EditVersionForm form = new EditVersionForm();
            // Edit is enabled only when exactly one row is selected.
            projectVersion.Id = ((Models.ProjectVersion)list.SelectedItems[0].Tag).Id;
            form.ProjectVersion = projectVersion;
            form.ShowDialog();
            LoadList();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy na pewno usunąć wersję projektu?", "Usuwanie wersji projektu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> delItems = new List<int>();
                foreach (ListViewItem item in list.SelectedItems)
                {
                    delItems.Add(((Models.ProjectVersion)item.Tag).Id);
                }
                db.Delete(projectVersion.Project, delItems.ToArray());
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
                if (((Models.ProjectVersion)item.Tag).IncidentCount > 0)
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

        private void ProjectVersionsForm_Load(object sender, EventArgs e)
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
