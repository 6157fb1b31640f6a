using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    /// <summary>
    /// Lists a project's members with their roles. Project must be set before the form loads,
    /// because LoadList queries by it.
    /// </summary>
    public partial class ProjectUsersForm : Form
    {
        private Tables.ProjectUser db = new Tables.ProjectUser(); //!< Obiekt bazy danych.
        private Tables.Incident dbIncident = new Tables.Incident(); //!< Obiekt bazy danych incydentów.
        private Dictionary<int, Models.ProjectUser> members; //!< Członkowie projektu według identyfikatora użytkownika.
        private Dictionary<int, int> incidentCounts; //!< Liczby incydentów członków w projekcie według identyfikatora użytkownika.

        public ProjectUsersForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia projekt, którego członków pokazuje formularz.
        /// </summary>
        public Models.Project Project { get; set; }

        private void LoadList()
        {
            // Rows carry their user's id in Tag, so the selection survives sorting and reloading.
            List<int> selected = new List<int>();
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                selected.Add((int)selectedItem.Tag);
            }

            list.Items.Clear();
            members = db.GetListByProject(Project);
            incidentCounts = new Dictionary<int, int>();
            ListViewItem item;
            foreach (Models.ProjectUser projectUser in members.Values)
            {
                incidentCounts.Add(projectUser.User.Id, dbIncident.GetCountByUserProject(projectUser.User, Project));
                item = new ListViewItem(projectUser.User.FullName);
                item.SubItems.Add(projectUser.User.UserName);
                item.SubItems.Add(projectUser.Role.Name);
                item.Tag = projectUser.User.Id;
                list.Items.Add(item);
                item.Selected = selected.Contains(projectUser.User.Id);
            }

            SetButtons();
        }

        private void add_Click(object sender, EventArgs e)
        {
            ProjectUserRoleForm form = new ProjectUserRoleForm();
            form.ProjectUser = new Models.ProjectUser(Project, null);
            form.ShowDialog();
            LoadList();
        }

        private void edit_Click(object sender, EventArgs e)
        {
            ProjectUserRoleForm form = new ProjectUserRoleForm();
            form.ProjectUser = new Models.ProjectUser(Project, new Models.User((int)list.SelectedItems[0].Tag));
            form.ShowDialog();
            LoadList();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy na pewno usunąć użytkownika z projektu?", "Usuwanie użytkownika z projektu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> ids = new List<int>();
                foreach (ListViewItem selectedItem in list.SelectedItems)
                {
                    ids.Add((int)selectedItem.Tag);
                }
                db.DeleteUsersFromProject(Project, ids.ToArray());
                LoadList();
            }
        }

        private void menuClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Changing the role needs one selected row, removing at least one; neither is allowed for
        /// the project manager, whom only the project's edit dialog changes (Tables.Project.Update
        /// moves the single manager row), and removing is refused while a selected member has
        /// incidents in the project.
        /// </summary>
        private void SetButtons()
        {
            bool edit = list.SelectedItems.Count == 1;
            bool delete = list.SelectedItems.Count > 0;
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                int id = (int)selectedItem.Tag;
                if (members[id].Role.Id == ProjectRole.ProjectManager.Id)
                {
                    edit = delete = false;
                }
                if (incidentCounts[id] > 0)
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

        private void ProjectUsersForm_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void list_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SortedColumnHeader header = (SortedColumnHeader)list.Columns[e.Column];
            header.Ascending = !header.Ascending;
            list.ListViewItemSorter = new ListViewStringColumnSort(header);
            list.Sort();
        }
    }
}
