using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MrBuggy.Classes;

namespace MrBuggy
{
    /// <summary>
    /// Lista projektów użytkownika z jego rolą w każdym z nich: dodanie do projektu, zmiana roli
    /// i usunięcie z projektów. User musi być ustawiony przed załadowaniem formularza.
    /// </summary>
    public partial class UserProjectsForm : Form
    {
        private Tables.ProjectUser db = new Tables.ProjectUser(); //!< Obiekt bazy danych.
        private Tables.Incident dbIncident = new Tables.Incident(); //!< Obiekt bazy danych incydentów.
        private Dictionary<int, int> incidentCounts; //!< Liczby incydentów użytkownika według identyfikatora projektu.
        private Dictionary<int, Models.ProjectUser> projectUsers; //!< Projekty i role użytkownika według identyfikatora projektu.

        public UserProjectsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobiera lub ustawia użytkownika, którego projekty są wyświetlane (wystarczy identyfikator).
        /// </summary>
        public Models.User User { get; set; }

        /// <summary>
        /// Wczytuje listę od nowa. Każdy wiersz ma w Tag identyfikator projektu, więc zaznaczenie
        /// i akcje nie zależą od kolejności wierszy po sortowaniu.
        /// </summary>
        private void LoadList()
        {
            List<int> selected = new List<int>();
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                selected.Add((int)selectedItem.Tag);
            }

            list.Items.Clear();
            incidentCounts = new Dictionary<int, int>();
            ListViewItem item;
            projectUsers = db.GetListByUser(User);
            foreach (Models.ProjectUser projectUser in projectUsers.Values)
            {
                incidentCounts.Add(projectUser.Project.Id, dbIncident.GetCountByUserProject(User, projectUser.Project));
                item = new ListViewItem(projectUser.Project.Name);
                item.SubItems.Add(projectUser.Role.ToString());
                item.SubItems.Add(incidentCounts[projectUser.Project.Id].ToString());
                item.Tag = projectUser.Project.Id;
                list.Items.Add(item);
                item.Selected = selected.Contains(projectUser.Project.Id);
            }

            SetButtons();
        }

        private void add_Click(object sender, EventArgs e)
        {
            UserProjectRoleForm form = new UserProjectRoleForm();
            form.ProjectUser = new Models.ProjectUser(null, User);
            form.ShowDialog();
            LoadList();
        }

        private void edit_Click(object sender, EventArgs e)
        {
            UserProjectRoleForm form = new UserProjectRoleForm();
            form.ProjectUser = new Models.ProjectUser(new Models.Project((int)list.SelectedItems[0].Tag), User);
            form.ShowDialog();
            LoadList();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy na pewno usunąć użytkownika z zaznaczonych projektów?", "Usuwanie z projektu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> ids = new List<int>();
                foreach (ListViewItem selectedItem in list.SelectedItems)
                {
                    ids.Add((int)selectedItem.Tag);
                }
                db.DeleteProjectsFromUser(User, ids.ToArray());
                LoadList();
            }
        }

        private void menuClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Usuwanie wymaga zaznaczenia i żadnego projektu, w którym użytkownik ma przypisane
        /// incydenty; zmiana roli wymaga dokładnie jednego zaznaczonego projektu.
        /// </summary>
        private void SetButtons()
        {
            bool edit = list.SelectedItems.Count == 1;
            bool delete = list.SelectedItems.Count > 0;
            foreach (ListViewItem selectedItem in list.SelectedItems)
            {
                // The manager is changed only in the project's edit dialog.
                if (projectUsers[(int)selectedItem.Tag].Role.Id == Models.ProjectRole.ProjectManager.Id)
                {
                    edit = delete = false;
                }
                if (incidentCounts[(int)selectedItem.Tag] > 0)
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

        private void UserProjectsForm_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void list_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SortedColumnHeader header = (SortedColumnHeader)list.Columns[e.Column];
            header.Ascending = !header.Ascending;
            // Kolumna 2 to liczby incydentów, porównywane jako liczby.
            if (e.Column == 2)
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
