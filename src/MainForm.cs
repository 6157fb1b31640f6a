/*
 * Runs the main window of a bug tracker: it connects to a MySQL database, logs a user in, and
 * shows users, projects and incidents as paged lists on tabs. MainForm_Load drives startup in
 * order: it loads settings, calls ConnectToDB, then Authorization, and only then loads the lists.
 * Each LoadXList method rebuilds its ListView and page combo from the database, using cached combo
 * indexes, and then calls SetButtons. SetButtons enables commands from the selection and the
 * user's type and project roles. The toolbar, menu and combo handlers change those cached indexes
 * or open modal dialogs, and then reload the affected list.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MrBuggy.Tables;
using MrBuggy.Classes;
using MrBuggy.Models;
using System.Collections.Generic;
using System.Diagnostics;

namespace MrBuggy {
    public partial class MainForm : Form {

        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_RESTORE = 9;

        private enum TabType { Users, Projects, Incidents };
        // odwolania do baz danych
        private Tables.User dbUser = new Tables.User();
        /// <summary>
        /// Table gateways reused for every query; project-user lookups create their own
        /// Tables.ProjectUser instances.
        /// </summary>
        private Tables.Project dbProject = new Tables.Project();
        private Tables.Incident dbIncident = new Tables.Incident();

        /// <summary>
        /// Shared settings store, created in MainForm_Load and saved there after login, on restart
        /// for a new database and on closing.
        /// </summary>
        private Settings settings;


        /// <summary>
        /// Logged-in user; stays null until Authorization succeeds, and the list loaders and
        /// SetButtons do nothing while it is null.
        /// </summary>
        private Models.User user;
        // wszyscy uzytkownicy, indeks to id usera
        private Dictionary<int, Models.User> users;
        /// <summary>
        /// Rows of the current page only, keyed by id; SetButtons, the editors and the owner-draw
        /// code look rows up here by the id parsed from the list text.
        /// </summary>
        private Dictionary<int, Models.Project> projects;
        private Dictionary<int, Models.Incident> incidents;

        /// <summary>
        /// Parallel to comboUserProjects: element 0 is null for the "[Wszystkie projekty]" entry,
        /// so a combo index can be used directly as an index here.
        /// </summary>
        private List<Models.Project> userProjects = new List<Models.Project>();

        /// <summary>
        /// Single non-modal incident viewer, created on first use and reset to null when it closes.
        /// </summary>
        private IncidentForm incidentForm = null;

        /// <summary>
        /// Last seen combo indexes, starting at -1 so the first real selection counts as a change;
        /// the handlers compare against them and reload only when the value differs, which also
        /// stops reloads when the loaders set SelectedIndex themselves.
        /// </summary>
        private int selectedUserProjectIndex = -1;
        private int selectedAssigneIndex = -1;
        private int selectedIncidentStatusIndex = -1;
        private int selectedUserCurrentPageIndex = -1;
        private int selectedUserRowCountIndex = -1;
        private int selectedProjectCurrentPageIndex = -1;
        private int selectedProjectRowCountIndex = -1;
        private int selectedIncidentCurrentPageIndex = -1;
        private int selectedIncidentRowCountIndex = -1;

        /// <summary>
        /// Maps a visible tab index to the list it shows, because Authorization can remove tab
        /// pages; unassigned slots keep the enum default Users.
        /// </summary>
        private TabType[] tabs = new TabType[3];



        /// <summary>
        /// Calls Close when a top-level window titled "Mr Buggy" already exists;
        /// InitializeComponent still runs afterwards.
        /// </summary>
        public MainForm() {
            if (FindWindow(null, "Mr Buggy").ToInt64() > 0)
            {
                this.Close();
            }
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns true once the database is open and, if requested, the tables are created; it
        /// returns false after closing the form when the user cancels the dialog or table creation
        /// fails.
        /// </summary>
        private bool ConnectToDB() {
            // The dialog is prefilled from settings, except for the password, which always starts
            // blank.
            DBConnectionForm dbconn = new DBConnectionForm();
            dbconn.UserName = settings.GetAsString("db_user", "");
            dbconn.Password = "";
            dbconn.Host = settings.GetAsString("db_host", "");
            dbconn.Port = settings.GetAsString("db_port", "");
            dbconn.DBName = settings.GetAsString("db_name", "");

            // Each pass retries with the values stored in settings, so values accepted in the
            // dialog are written to settings first and used on the next attempt.
            while (!MySQLDatabase.Instance.Open(settings.GetAsString("db_user", ""), settings.GetAsString("db_pass", ""), settings.GetAsString("db_host", ""), settings.GetAsString("db_port", ""), settings.GetAsString("db_name", ""))) {
                if (dbconn.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                    this.Close();
                    return false;
                }
                else {
                    settings.Set("db_user", dbconn.UserName);
                    settings.Set("db_pass", dbconn.Password);
                    settings.Set("db_host", dbconn.Host);
                    settings.Set("db_port", dbconn.Port);
                    settings.Set("db_name", dbconn.DBName);
                }
            }

            // Read after the loop, so the dialog's CreateTables value is checked even when the
            // stored settings connected on the first try and the dialog was never shown.
            if (dbconn.CreateTables) {
                if (!MySQLDatabase.Instance.CreateTables()) {
                    MessageBox.Show("Problem z utworzeniem struktury tabel w bazie danych. Możliwe, że tabele są już utworzone.", "Tworzenie struktury tabel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reloads the current user's project memberships and rebuilds the incident project filter,
        /// for use after project changes. Setting SelectedIndex to 0 resets the filter and can fire
        /// comboUserProjects_SelectedIndexChanged, which reloads incidents. For administrators, the
        /// Add incident command is then enabled only if the user manages at least one project.
        /// </summary>
        public void LoadProjectUser() {
            Tables.ProjectUser PRuser = new Tables.ProjectUser();
            this.user.Projects = PRuser.GetListByUser(this.user);
            bool isProjectManager = false;

            
            comboUserProjects.Items.Clear();
            comboUserProjects.Items.Add("[Wszystkie projekty]");
            comboUserProjects.SelectedIndex = 0;
            userProjects.Clear();
            userProjects.Add(null);
            foreach (KeyValuePair<int, Models.ProjectUser> keyVal in user.Projects) {
                comboUserProjects.Items.Add(keyVal.Value.Project.Name);
                userProjects.Add(keyVal.Value.Project);
                if (keyVal.Value.Role.Id == ProjectRole.ProjectManager.Id) {
                    isProjectManager = true;
                }
            }


            if (user.Type.Id == UserType.Administrator.Id || user.Type.Id == UserType.SuperAdministrator.Id) {
                buttonIncidentAdd.Enabled = isProjectManager;
                menuIncidentAdd.Enabled = isProjectManager;
            }
        }


        /// <summary>
        /// Logs a user in, or first creates an administrator when none exists, then fixes which
        /// tabs are visible. It returns false after closing the form if any dialog is cancelled.
        /// </summary>
        private bool Authorization() {

            Models.User user = new Models.User();
            AuthorizationForm authorizationForm = new AuthorizationForm();

            // With no administrator in the database, the first account must be created here; its
            // user name is then prefilled in the login dialog.
            if (dbUser.AdministratorCount() == 0) {
                NewAdministratorForm newAdmin = new NewAdministratorForm();

                if (newAdmin.ShowDialog() == DialogResult.OK) {
                    dbUser.InsertAdministrator(newAdmin.User);
                    authorizationForm.UserName = newAdmin.User.UserName;
                }
                else
                {
                    this.Close();
                    return false;
                }
            } else {
                if (settings.GetAsBool("remember_last_user_name", true)) {
                    authorizationForm.UserName = settings.GetAsString("last_user_name", "");
                }
            }

            // Repeats the login dialog until dbUser.Authorization accepts the entered user. The
            // last user name is stored before that check, so a rejected name is remembered as
            // well.
            while (true)
            {
                if (authorizationForm.ShowDialog() == DialogResult.OK)
                {
                    settings.Set("last_user_name", authorizationForm.User.UserName);
                    user = authorizationForm.User;
                }
                else
                {
                    this.Close();
                    return false;
                }
                if (dbUser.Authorization(user))
                {
                    break;
                }
            }

            Tables.ProjectUser PRuser = new Tables.ProjectUser();
            user.Projects = PRuser.GetListByUser(user);
            bool isProjectManager = false;


            // Relies on the "[Wszystkie projekty]" entry added in InitializeComponent. this.user
            // is still null here, so any LoadIncidentList fired by this selection returns early.
            comboUserProjects.SelectedIndex = 0;
            userProjects.Add(null);
            foreach (KeyValuePair<int, Models.ProjectUser> keyVal in user.Projects) {
                comboUserProjects.Items.Add(keyVal.Value.Project.Name);
                userProjects.Add(keyVal.Value.Project);
                if (keyVal.Value.Role.Id == ProjectRole.ProjectManager.Id) {
                    isProjectManager = true;
                }
            }
            this.user = user;
            this.buttonUser.Text = user.FullName;
            // Administrators keep all three tabs. Other users lose Add user and Add project and
            // the Users tab, and they also lose the Projects tab unless they manage a project. A
            // project manager keeps Projects, so tabs becomes [Projects, Incidents]. Otherwise
            // only Incidents remains, at index 0.
            if (user.Type.Id == UserType.Administrator.Id || user.Type.Id == UserType.SuperAdministrator.Id) {
                tabs[0] = TabType.Users;
                tabs[1] = TabType.Projects;
                tabs[2] = TabType.Incidents;
                if (!isProjectManager) {
                    buttonIncidentAdd.Enabled = false;
                    menuIncidentAdd.Enabled = false;
                }

            } else {
                buttonProjectAdd.Enabled = false;
                menuProjectAdd.Enabled = false;
                buttonUserAdd.Enabled = false;
                menuUserAdd.Enabled = false;
                if (!isProjectManager) {
                    // Removes Projects first, while it is still at index 1; the later RemoveAt(0)
                    // then removes Users.
                    tab.TabPages.RemoveAt(1);
                    tabs[0] = TabType.Incidents;
                } else {
                    tabs[0] = TabType.Projects;
                    tabs[1] = TabType.Incidents;
                }
                tab.TabPages.RemoveAt(0);
                // The selected index stays 0, so Mono's TabControl does not show the page that
                // moved there; showing it does nothing where it is already shown.
                tab.SelectedTab.Show();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the current user page. The page count is rowCount divided by page size, rounded
        /// up: 45 rows at 20 per page give 2 pages plus a remainder of 5, so 3 pages. A stored page
        /// index outside 1..pageCount (zero-based) falls back to page 0.
        /// </summary>
        private void LoadUserList() {
            if (this.user != null) {
                // Selection is remembered by row position, not by id, so after a reload the same
                // positions are reselected even if different records now sit there; positions past
                // the new row count are skipped.
                int[] selectedIndexes = new int[0];
                if (listUsers.SelectedItems.Count > 0) {
                    selectedIndexes = new int[listUsers.SelectedItems.Count];
                    for (int i = 0; i < selectedIndexes.Length; i++) {
                        selectedIndexes[i] = listUsers.SelectedItems[i].Index;
                    }
                }
                listUsers.Items.Clear();
                comboUserCurrentPage.Items.Clear();
                users = new Dictionary<int, Models.User>();

                ListViewItem item;
                int rowCount = dbUser.GetListCount();
                // Needs comboUserRowCount to have a selection; MainForm_Load sets it before the
                // first load that gets past the null user check.
                int pageRowCount = int.Parse(comboUserRowCount.Items[comboUserRowCount.SelectedIndex].ToString());
                int pageCount = rowCount / pageRowCount;
                if ((rowCount % pageRowCount) > 0) {
                    pageCount++;
                }

                if (pageCount > 0) {
                    for (int i = 1; i <= pageCount; i++) {
                        comboUserCurrentPage.Items.Add(i);
                    }
                    // The cached index is updated before SelectedIndex is set, so the combo's
                    // change handler sees no difference and does not start another reload.
                    if (selectedUserCurrentPageIndex < 0 || selectedUserCurrentPageIndex >= comboUserCurrentPage.Items.Count) {
                        selectedUserCurrentPageIndex = 0;
                        comboUserCurrentPage.SelectedIndex = 0;
                    } else {
                        comboUserCurrentPage.SelectedIndex = selectedUserCurrentPageIndex;
                    }
                    // Passes the zero-based page index and the page size to the table gateway, and
                    // fills users and the ListView from the same rows so they stay in step.
                    foreach (Models.User user in dbUser.GetList(selectedUserCurrentPageIndex, pageRowCount)) {
                        users.Add(user.Id, user);
                        item = new ListViewItem(user.Id.ToString());
                        item.SubItems.Add(user.UserName);
                        item.SubItems.Add(user.FirstName);
                        item.SubItems.Add(user.LastName);
                        item.SubItems.Add(user.Email);
                        item.SubItems.Add(user.Type.ToString());
                        item.SubItems.Add(user.Status.ToString());

                        listUsers.Items.Add(item);
                    }
                }
                foreach (int index in selectedIndexes) {
                    if (index < listUsers.Items.Count) {
                        listUsers.Items[index].Selected = true;
                    }
                }

                SetButtons();
            }
        }

        /// <summary>
        /// Works like LoadUserList, but administrators page through every project while other users
        /// see only projects they belong to, both for the count and for the rows. SetButtons runs
        /// even when no user is logged in.
        /// </summary>
        private void LoadProjectList() {
            if (this.user != null) {
                int[] selectedIndexes = new int[0];
                if (listProjects.SelectedItems.Count > 0) {
                    selectedIndexes = new int[listProjects.SelectedItems.Count];
                    for (int i = 0; i < selectedIndexes.Length; i++) {
                        selectedIndexes[i] = listProjects.SelectedItems[i].Index;
                    }
                }
                listProjects.Items.Clear();
                comboProjectCurrentPage.Items.Clear();
                projects = new Dictionary<int, Models.Project>();

                ListViewItem item;
                int rowCount;
                if (user.Type.Id == UserType.Administrator.Id || user.Type.Id == UserType.SuperAdministrator.Id) {
                    rowCount = dbProject.GetListCount();
                } else {
                    rowCount = dbProject.GetListCountByUser(user);
                }

                // The field is assigned first in this chained assignment, so setting SelectedIndex
                // fires a handler that finds the values equal and does not reload.
                if (selectedProjectRowCountIndex < 0) {
                    comboProjectRowCount.SelectedIndex = selectedProjectRowCountIndex = 0;
                }
                int pageRowCount = int.Parse(comboProjectRowCount.Items[selectedProjectRowCountIndex].ToString());
                int pageCount = rowCount / pageRowCount;
                if ((rowCount % pageRowCount) > 0) {
                    pageCount++;
                }

                if (pageCount > 0) {
                    for (int i = 1; i <= pageCount; i++) {
                        comboProjectCurrentPage.Items.Add(i);
                    }
                    if (selectedProjectCurrentPageIndex < 0 || selectedProjectCurrentPageIndex >= comboProjectCurrentPage.Items.Count) {
                        selectedProjectCurrentPageIndex = 0;
                        comboProjectCurrentPage.SelectedIndex = 0;
                    } else {
                        comboProjectCurrentPage.SelectedIndex = selectedProjectCurrentPageIndex;
                    }
                    List<Models.Project> dbProjects;
                    if (user.Type.Id == UserType.Administrator.Id || user.Type.Id == UserType.SuperAdministrator.Id) {
                        dbProjects = dbProject.GetList(selectedProjectCurrentPageIndex, pageRowCount);
                    } else {
                        dbProjects = dbProject.GetListByUser(user, selectedProjectCurrentPageIndex, pageRowCount);
                    }
                    foreach (Models.Project project in dbProjects) {
                        projects.Add(project.Id, project);
                        item = new ListViewItem(project.Id.ToString());
                        item.SubItems.Add(project.Prefix);
                        item.SubItems.Add(project.Name);
                        item.SubItems.Add(project.ProjectManager.FullName);
                        // The row tooltip is the project description passed through WordWrap with
                        // 200.
                        item.ToolTipText = Ixtevex.Text.WordWrap(project.Description, 200);
                        listProjects.Items.Add(item);
                    }
                }
                foreach (int index in selectedIndexes) {
                    if (index < listProjects.Items.Count) {
                        listProjects.Items[index].Selected = true;
                    }
                }
            }
            SetButtons();
        }

        /// <summary>
        /// Reads the id from the first selected row, whose text is the prefixed incident id:
        /// "ABC-42" splits on '-' into "ABC" and "42", giving 42. It needs at least one selected
        /// row.
        /// </summary>
        private int GetSelectedIncidentId() {
            String[] tmp = listIncidents.Items[listIncidents.SelectedItems[0].Index].Text.Split(new char[] { '-' });
            return int.Parse(tmp[1]);
        }

        /// <summary>
        /// Rebuilds the incident page using the three filters. Combo index 0 of the project filter
        /// (or no selection) means any project, and any other index picks the matching entry of
        /// userProjects. The assignee index is passed unchanged. Status index 0 means any status,
        /// and index n becomes new IncidentStatus(n).
        /// </summary>
        private void LoadIncidentList() {
            if (this.user != null) {
                int[] selectedIndexes = new int[0];
                if (listIncidents.SelectedItems.Count > 0) {
                    selectedIndexes = new int[listIncidents.SelectedItems.Count];
                    for (int i = 0; i < selectedIndexes.Length; i++) {
                        selectedIndexes[i] = listIncidents.SelectedItems[i].Index;
                    }
                }
                listIncidents.Items.Clear();

                comboIncidentCurrentPage.Items.Clear();

                if (selectedIncidentRowCountIndex < 0) {
                    comboIncidentRowCount.SelectedIndex = selectedIncidentRowCountIndex = 0;
                }

                ListViewItem item;
                // The count uses the same filter arguments as the GetList call below, so the page
                // count matches the rows that can be fetched.
                int rowCount = dbIncident.GetListCount(user, comboUserProjects.SelectedIndex <= 0 ? null : userProjects[comboUserProjects.SelectedIndex], comboAssigne.SelectedIndex, comboIncidentStatus.SelectedIndex<=0?null:new IncidentStatus(comboIncidentStatus.SelectedIndex));
                int pageRowCount = int.Parse(comboIncidentRowCount.Items[selectedIncidentRowCountIndex].ToString());
                int pageCount = rowCount / pageRowCount;
                if ((rowCount % pageRowCount) > 0) {
                    pageCount++;
                }

                if (pageCount > 0) {
                    for (int i = 1; i <= pageCount; i++) {
                        comboIncidentCurrentPage.Items.Add(i);
                    }
                    if (selectedIncidentCurrentPageIndex < 0 || selectedIncidentCurrentPageIndex >= comboIncidentCurrentPage.Items.Count) {
                        selectedIncidentCurrentPageIndex = 0;
                        comboIncidentCurrentPage.SelectedIndex = 0;
                    } else {
                        comboIncidentCurrentPage.SelectedIndex = selectedIncidentCurrentPageIndex;
                    }
                    incidents = new Dictionary<int, Models.Incident>();
                    List<Models.Incident> dbIncidents = dbIncident.GetList(user, comboUserProjects.SelectedIndex <= 0 ? null : userProjects[comboUserProjects.SelectedIndex], comboAssigne.SelectedIndex, comboIncidentStatus.SelectedIndex <= 0 ? null : new IncidentStatus(comboIncidentStatus.SelectedIndex), selectedIncidentCurrentPageIndex, pageRowCount);
                    foreach (Models.Incident incident in dbIncidents) {
                        incidents.Add(incident.Id, incident);
                        item = new ListViewItem(incident.IdWhithPrefix);
                        item.SubItems.Add(incident.Status.ToString());
                        item.SubItems.Add(incident.Priority.ToString());
                        item.SubItems.Add(incident.Creator.FullName);
                        item.SubItems.Add(incident.Assignee.FullName);
                        item.SubItems.Add(incident.Name);
                        item.SubItems.Add(incident.Project.Name);
                        item.ToolTipText = Ixtevex.Text.WordWrap(incident.Description, 200);
                        listIncidents.Items.Add(item);
                    }
                }
                foreach (int index in selectedIndexes) {
                    if (index < listIncidents.Items.Count) {
                        listIncidents.Items[index].Selected = true;
                    }
                }
            }
            SetButtons();
            
        }

        /// <summary>
        /// Startup sequence. Defaults are set before Load so that values read from MrBuggy.cfg
        /// override them; a file that fails to load is deleted, and the defaults stay in memory.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {

            SplashScreenForm splash = new SplashScreenForm();
            splash.ShowDialog();

            settings = new Settings("MrBuggy.cfg","KEY_HERE","IV__HERE");

            settings.Set("db_host", "localhost");
            settings.Set("db_port", MySQLDatabase.DEFAULT_PORT);
            settings.Set("db_name", "");
            settings.Set("db_user", "root");
            settings.Set("db_pass", "");
            settings.Set("remember_last_user_name", bool.TrueString);
            settings.Set("remember_position_and_size_main_window", bool.TrueString);

            if (File.Exists("MrBuggy.cfg")) {
                if (!settings.Load())
                {
                    File.Delete("MrBuggy.cfg");
                }
            }

            // Short-circuit: Authorization runs only after a successful connection. Saving here
            // stores any database values entered and the last user name.
            if (ConnectToDB() && Authorization()) {
                settings.Save();


                if (this.user != null) {

                    // Each assignment can fire its change handler and reload a list now that user
                    // is set; the explicit loads below then refresh all three lists.
                    comboAssigne.SelectedIndex = 0;
                    comboIncidentStatus.SelectedIndex = 0;
                    comboUserRowCount.SelectedIndex = 0;
                    comboProjectRowCount.SelectedIndex = 0;
                    comboIncidentRowCount.SelectedIndex = 0;
                }


                LoadUserList();
                LoadProjectList();
                LoadIncidentList();
                // The false fallback is never reached unless the setting is missing, since the
                // defaults above set it to true.
                if (settings.GetAsBool("remember_position_and_size_main_window", false))
                {
                    this.StartPosition = FormStartPosition.Manual; 
                    this.Left = settings.GetAsInt("main_window_left", 0);
                    this.Top = settings.GetAsInt("main_window_top", 0);
                    this.Width = settings.GetAsInt("main_window_width", 962);
                    this.Height = settings.GetAsInt("main_window_height", 508);
                }
                else
                {
                    this.StartPosition = FormStartPosition.WindowsDefaultLocation; 
                }
            }
        }

        /// <summary>
        /// The dialog gets the logged-in user object itself; on OK the status-bar name is refreshed
        /// from that same object.
        /// </summary>
        private void menuEditUser_Click(object sender, EventArgs e) {
            ProfilEditForm profilForm = new ProfilEditForm();
            profilForm.User = this.user;
            if (profilForm.ShowDialog() == DialogResult.OK) {
                buttonUser.Text = this.user.FullName;
            }
            profilForm.Dispose();
        }

        /// <summary>
        /// Logs out by starting a fresh copy of the program and closing this one; if the new
        /// process cannot start, this window stays open.
        /// </summary>
        private void menuLogout_Click(object sender, EventArgs e) {
            try {
                Process.Start(Application.ExecutablePath);
            } catch (Exception ) {
                return;
            }
            this.Close();
        }

        private void userAdd_Click(object sender, EventArgs e) {
            AddUserForm userAddForm = new AddUserForm();
            if (userAddForm.ShowDialog() == DialogResult.OK) {
                LoadUserList();
            }
        }

        /// <summary>
        /// The first column holds the numeric id as text; the first selected row is used.
        /// </summary>
        private int GetSelectedUserId() {
            return int.Parse(listUsers.Items[listUsers.SelectedItems[0].Index].Text);
        }

        /// <summary>
        /// The list is reloaded whatever the dialog returns.
        /// </summary>
        private void userEdit_Click(object sender, EventArgs e) {
            EditUserForm userEditForm = new EditUserForm();
            userEditForm.User = new Models.User(GetSelectedUserId());
            userEditForm.ShowDialog();
            LoadUserList();

        }

        /// <summary>
        /// Deletes every selected user in one call. The incident counts of all selected users are
        /// summed, and any nonzero total switches to the warning text about assigned incidents.
        /// </summary>
        private void userDelete_Click(object sender, EventArgs e) {
            List<int> userIds = new List<int>();
            for (int i = 0; i < listUsers.SelectedItems.Count; i++) {
                userIds.Add(GetUserIdByIndex(listUsers.SelectedItems[i].Index));
            }
            int usedByIncidents = 0;
            foreach (int userId in userIds) {
                usedByIncidents += dbIncident.GetCountByUser(new Models.User(userId));
            }
            string message = usedByIncidents == 0 ? "Czy na pewno usunąć użytkownika?" : "Do użytkownika przypisane są incydenty. Czy na pewno usunąć użytkownika?";
            if (MessageBox.Show(this, message, "Usuwanie użytkownika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                dbUser.Delete(userIds.ToArray());
                LoadUserList();
            }
        }

        /// <summary>
        /// After a project change, LoadProjectUser rebuilds the incident project filter and the
        /// project-manager-based rights.
        /// </summary>
        private void projectAdd_Click(object sender, EventArgs e) {
            AddProjectForm projectAddForm = new AddProjectForm();
            if (projectAddForm.ShowDialog() == DialogResult.OK) {
                LoadProjectList();
                this.LoadProjectUser();
            }
        }

        private int GetSelectedProjectId() {
            return int.Parse(listProjects.Items[listProjects.SelectedItems[0].Index].Text);
        }

        /// <summary>
        /// Edits the first selected project, then reloads both the project list and the user's
        /// project data whatever the dialog returns.
        /// </summary>
        private void projectEdit_Click(object sender, EventArgs e) {
            EditProjectForm projectEditForm = new EditProjectForm();
            projectEditForm.Project = new Models.Project(GetSelectedProjectId());
            projectEditForm.ShowDialog();
            LoadProjectList();
            this.LoadProjectUser();
        }

        private void projectDelete_Click(object sender, EventArgs e) {
            if (MessageBox.Show(this, "Czy na pewno usunąć projekt?", "Usuwanie projektu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                List<int> projectIds = new List<int>();
                for (int i = 0; i < listProjects.SelectedItems.Count; i++) {
                    projectIds.Add(GetProjectIdByIndex(listProjects.SelectedItems[i].Index));
                }
                dbProject.Delete(projectIds.ToArray());
                LoadProjectList();
                this.LoadProjectUser();
            }
        }

        /// <summary>
        /// The logged-in user becomes the creator, and when the incident filter points at a
        /// specific project, that project is preselected.
        /// </summary>
        private void incidentAdd_Click(object sender, EventArgs e) {
            AddIncidentForm incidentAddForm = new AddIncidentForm();
            Models.Incident incident = new Models.Incident();
            incident.Creator = user;
            if (selectedUserProjectIndex > 0) {
                incident.Project = userProjects[selectedUserProjectIndex];
            }
            incidentAddForm.Incident = incident;
            if (incidentAddForm.ShowDialog() == DialogResult.OK) {
                LoadIncidentList();
            }
        }

        /// <summary>
        /// Edits the cached incident object for the first selected row, then reloads the page.
        /// </summary>
        private void incidentEdit_Click(object sender, EventArgs e) {
            EditIncidentForm incidentEditForm = new EditIncidentForm();
            incidentEditForm.Incident = incidents[GetSelectedIncidentId()];
            incidentEditForm.ShowDialog();
            LoadIncidentList();
        }

        /// <summary>
        /// Opens the shared incident window on first use, brings it forward, and hands it each
        /// selected incident in selection order.
        /// </summary>
        private void ShowIncident() {
            if (listIncidents.SelectedIndices.Count > 0) {
                if (incidentForm == null) {
                    incidentForm = new IncidentForm();
                    incidentForm.User = user;
                    incidentForm.FormClosing += new FormClosingEventHandler(incidentForm_FormClosing);
                    incidentForm.Show();
                }
                incidentForm.Activate();
                for (int i = 0; i < listIncidents.SelectedItems.Count; i++) {
                    incidentForm.ShowIncident(incidents[GetIncidentIdByIndex(listIncidents.SelectedItems[i].Index)]);
                }
            }
        }

        private void incidentShow_Click(object sender, EventArgs e) {
            ShowIncident();
        }

        /// <summary>
        /// Disposes the viewer and clears the reference, so the next ShowIncident creates a new
        /// window.
        /// </summary>
        private void incidentForm_FormClosing(object sender, FormClosingEventArgs e) {
            incidentForm.Dispose();
            incidentForm = null;
        }

        private int GetUserIdByIndex(int index) {
            return int.Parse(listUsers.Items[index].Text);
        }

        private int GetProjectIdByIndex(int index) {
            return int.Parse(listProjects.Items[index].Text);
        }

        /// <summary>
        /// Splits at the first '-' only, so everything after it must be the numeric id: "ABC-42"
        /// gives 42.
        /// </summary>
        private int GetIncidentIdByIndex(int index) {
            String[] tmp = listIncidents.Items[index].Text.Split(new char[] { '-' }, 2);
            return int.Parse(tmp[1]);
        }
        /// <summary>
        /// Recomputes every command's enabled state. User commands: Edit and Projects need exactly
        /// one selected row and Delete needs at least one, but all are disabled if any selected row
        /// is the logged-in user or a super administrator. Project Edit and Delete follow the same
        /// counts but only for administrators.
        /// </summary>
        private void SetButtons() {
            if (user != null) {
                int index;
                bool enable = listUsers.SelectedItems.Count > 0;
                bool setEnable = listUsers.SelectedItems.Count == 1;

                foreach (ListViewItem selectedItem in listUsers.SelectedItems) {
                    index = listUsers.Items.IndexOf(selectedItem);
                    // Looks the row up in users, so users must hold exactly the rows shown in
                    // listUsers.
                    if (this.user.Id == GetUserIdByIndex(index) || users[GetUserIdByIndex(index)].Type.Id == UserType.SuperAdministrator.Id) {
                        setEnable = false;
                        enable = false;
                        break;
                    }
                }

                menuUserEdit.Enabled = setEnable;
                menuUserDelete.Enabled = enable;
                menuUserProjects.Enabled = setEnable;
                buttonUserEdit.Enabled = setEnable;
                buttonUserDelete.Enabled = enable;
                buttonUserProjects.Enabled = setEnable;


                enable = listProjects.SelectedItems.Count > 0;
                setEnable = listProjects.SelectedItems.Count == 1;
                if (user.Type.Id != UserType.Administrator.Id && user.Type.Id != UserType.SuperAdministrator.Id) {
                    enable = setEnable = false;
                }


                menuProjectEdit.Enabled = setEnable;
                menuProjectDelete.Enabled = enable;
                buttonProjectEdit.Enabled = setEnable;
                buttonProjectDelete.Enabled = enable;

                // The project-management tools are enabled when any selected project is managed by
                // the user, even with several rows selected; their handlers then act on the first
                // selected row.
                setEnable = false;
                foreach (ListViewItem selectedItem in listProjects.SelectedItems) {
                    index = listProjects.Items.IndexOf(selectedItem);
                    if (this.user.Projects.ContainsKey(GetProjectIdByIndex(index)) && this.user.Projects[GetProjectIdByIndex(index)].Role.Id == ProjectRole.ProjectManager.Id) {
                        setEnable = true;
                        break;
                    }
                }
                menuProjectUsers.Enabled = setEnable;
                menuProjectVersions.Enabled = setEnable;
                menuProjectComponents.Enabled = setEnable;
                menuProjectEnvironments.Enabled = setEnable;

                buttonProjectUsers.Enabled = setEnable;
                buttonProjectVersions.Enabled = setEnable;
                buttonProjectComponents.Enabled = setEnable;
                buttonProjectEnvironments.Enabled = setEnable;

                enable = listIncidents.SelectedItems.Count > 0;
                setEnable = listIncidents.SelectedItems.Count == 1;
                menuIncidentEdit.Enabled = setEnable;
                menuIncidentShow.Enabled = enable;

                buttonIncidentEdit.Enabled = setEnable;
                setEnable = false;
                int projectId;
                // Change assignee follows the same rule: enabled if any selected incident belongs
                // to a project the user manages, found through the incidents cache.
                foreach (ListViewItem selectedItem in listIncidents.SelectedItems) {
                    index = listIncidents.Items.IndexOf(selectedItem);
                    projectId = (incidents[GetIncidentIdByIndex(index)]).Project.Id;
                    if (this.user.Projects.ContainsKey(projectId) && this.user.Projects[projectId].Role.Id == ProjectRole.ProjectManager.Id) {
                        setEnable = true;
                        break;
                    }
                }
                menuIncidentChangeAssignee.Enabled = setEnable;


                buttonIncidentChangeAssignee.Enabled = setEnable;

                // Paging buttons work on zero-based page indexes: with 3 pages, Prev is disabled
                // at index 0 and Next at index 2. With no pages the Next check compares against
                // -1, so Next is disabled.
                this.buttonUserPrevPage.Enabled = selectedUserCurrentPageIndex > 0;
                this.buttonUserNextPage.Enabled = selectedUserCurrentPageIndex < comboUserCurrentPage.Items.Count - 1;
                this.buttonProjectPrevPage.Enabled = selectedProjectCurrentPageIndex > 0;
                this.buttonProjectNextPage.Enabled = selectedProjectCurrentPageIndex < comboProjectCurrentPage.Items.Count - 1;
                this.buttonIncidentPrevPage.Enabled = selectedIncidentCurrentPageIndex > 0;
                this.buttonIncidentNextPage.Enabled = selectedIncidentCurrentPageIndex < comboIncidentCurrentPage.Items.Count - 1;
            }

        }
        private void list_SelectedIndexChanged(object sender, EventArgs e) {
            SetButtons();
        }

        /// <summary>
        /// Switching tabs clears all selections, updates commands, then reloads only the list on
        /// the newly shown tab, found through the tabs mapping.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e) {
            listUsers.SelectedItems.Clear();
            listProjects.SelectedItems.Clear();
            listIncidents.SelectedItems.Clear();
            SetButtons();
            switch (tabs[tab.SelectedIndex]) {
                case TabType.Users:
                    this.LoadUserList();
                    break;
                case TabType.Projects:
                    this.LoadProjectList();
                    break;
                case TabType.Incidents:
                    this.LoadIncidentList();
                    break;
            }
        }

        private void projectUsers_Click(object sender, EventArgs e) {
            ProjectUsersForm projectUsersForm = new ProjectUsersForm();
            projectUsersForm.Project = new Models.Project(GetSelectedProjectId());
            projectUsersForm.ShowDialog();
            LoadProjectList();

        }

        private void projectVersions_Click(object sender, EventArgs e) {
            ProjectVersionsForm projectVersionsForm = new ProjectVersionsForm();
            projectVersionsForm.Project = new Models.Project(GetSelectedProjectId());
            projectVersionsForm.ShowDialog();
            LoadProjectList();
        }

        private void projectComponents_Click(object sender, EventArgs e) {
            ProjectComponentsForm projectComponentsForm = new ProjectComponentsForm();
            projectComponentsForm.Project = new Models.Project(GetSelectedProjectId());
            projectComponentsForm.ShowDialog();
            LoadProjectList();
        }

        private void projectEnvironments_Click(object sender, EventArgs e) {
            ProjectEnvironmentsForm projectEnvironmentsForm = new ProjectEnvironmentsForm();
            projectEnvironmentsForm.Project = new Models.Project(GetSelectedProjectId());
            projectEnvironmentsForm.ShowDialog();
            LoadProjectList();
        }

        /// <summary>
        /// The filter handlers reload only on a real change; this index also preselects the project
        /// for new incidents.
        /// </summary>
        private void comboUserProjects_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedUserProjectIndex != comboUserProjects.SelectedIndex) {
                selectedUserProjectIndex = comboUserProjects.SelectedIndex;
                LoadIncidentList();
            }
        }

        private void listIncidents_KeyPress(object sender, KeyPressEventArgs e) {
            // Character 13 is Enter, which opens the selected incidents like a double-click does.
            if (e.KeyChar == (char)13) {
                ShowIncident();
            }
        }

        private void comboAssigne_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedAssigneIndex != comboAssigne.SelectedIndex) {
                selectedAssigneIndex = comboAssigne.SelectedIndex;
                LoadIncidentList();
            }
        }

        private void comboIncidentStatus_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedIncidentStatusIndex != comboIncidentStatus.SelectedIndex) {
                selectedIncidentStatusIndex = comboIncidentStatus.SelectedIndex;
                LoadIncidentList();
            }
        }


        /// <summary>
        /// Each click flips the direction stored on the clicked column header, then sorts the rows
        /// on the current page with ListViewStringColumnSort. Since the headers start with
        /// Ascending true, the first click sorts descending.
        /// </summary>
        private void list_ColumnClick(object sender, ColumnClickEventArgs e) {
            ListView l = ((ListView)sender);
            SortedColumnHeader cl = (SortedColumnHeader)l.Columns[e.Column];
            cl.Ascending = !cl.Ascending;
            l.ListViewItemSorter = new ListViewStringColumnSort(cl);
            l.Sort();
        }

        private void comboUserRowCount_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedUserRowCountIndex != comboUserRowCount.SelectedIndex) {
                selectedUserRowCountIndex = comboUserRowCount.SelectedIndex;
                LoadUserList();
            }
        }

        private void comboUserCurrentPage_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedUserCurrentPageIndex != comboUserCurrentPage.SelectedIndex) {
                selectedUserCurrentPageIndex = comboUserCurrentPage.SelectedIndex;
                LoadUserList();
            }
        }

        /// <summary>
        /// The paging buttons only change the cached index; the loader rebuilds the page, and
        /// SetButtons disables the buttons at either end.
        /// </summary>
        private void buttonUserPrevPage_Click(object sender, EventArgs e) {
            selectedUserCurrentPageIndex--;
            this.LoadUserList();
        }

        private void buttonUserNextPage_Click(object sender, EventArgs e) {
            selectedUserCurrentPageIndex++;
            this.LoadUserList();
        }

        private void comboProjectRowCount_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedProjectRowCountIndex != comboProjectRowCount.SelectedIndex) {
                selectedProjectRowCountIndex = comboProjectRowCount.SelectedIndex;
                LoadProjectList();
            }
        }

        private void comboProjectCurrentPage_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedProjectCurrentPageIndex != comboProjectCurrentPage.SelectedIndex) {
                selectedProjectCurrentPageIndex = comboProjectCurrentPage.SelectedIndex;
                LoadProjectList();
            }
        }

        private void buttonProjectPrevPage_Click(object sender, EventArgs e) {
            selectedProjectCurrentPageIndex--;
            this.LoadProjectList();
        }

        private void buttonProjectNextPage_Click(object sender, EventArgs e) {
            selectedProjectCurrentPageIndex++;
            this.LoadProjectList();
        }

        private void comboIncidentRowCount_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedIncidentRowCountIndex != comboIncidentRowCount.SelectedIndex) {
                selectedIncidentRowCountIndex = comboIncidentRowCount.SelectedIndex;
                LoadIncidentList();
            }
        }

        private void comboIncidentCurrentPage_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedIncidentCurrentPageIndex != comboIncidentCurrentPage.SelectedIndex) {
                selectedIncidentCurrentPageIndex = comboIncidentCurrentPage.SelectedIndex;
                LoadIncidentList();
            }
        }

        private void buttonIncidentPrevPage_Click(object sender, EventArgs e) {
            selectedIncidentCurrentPageIndex--;
            this.LoadIncidentList();
        }

        private void buttonIncidentNextPage_Click(object sender, EventArgs e) {
            selectedIncidentCurrentPageIndex++;
            this.LoadIncidentList();
        }

        /// <summary>
        /// Resets the stored connection to the defaults used at startup, saves, closes this window
        /// and starts a new copy of the program, whose ConnectToDB then tries those defaults or
        /// asks for new values.
        /// </summary>
        private void menuNewDatabase_Click(object sender, EventArgs e) {

            if (MessageBox.Show("Aby ustawić nową bazę danych potrzebny jest restart aplikacji. Czy zrestartować aplikację?", "Nowa baza danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                settings.Set("db_host", "localhost");
                settings.Set("db_port", MySQLDatabase.DEFAULT_PORT);
                settings.Set("db_name", "");
                settings.Set("db_user", "root");
                settings.Set("db_pass", "");
                settings.Save();
                this.Close();
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
            }

        }

        /// <summary>
        /// The options dialog receives the shared settings object, so any changes it makes are what
        /// MainForm_FormClosing and later reads see.
        /// </summary>
        private void menuOptions_Click(object sender, EventArgs e) {
            OptionsForm options = new OptionsForm();
            options.Settings = settings;
            options.ShowDialog();

        }

        /// <summary>
        /// Stores the window bounds when the setting is enabled; MainForm_Load applies them on the
        /// next start.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (settings.GetAsBool("remember_position_and_size_main_window", true))
            {
                // A minimized window lies off-screen, so its normal bounds are stored.
                Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
                settings.Set("main_window_left", bounds.Left.ToString());
                settings.Set("main_window_top", bounds.Top.ToString());
                settings.Set("main_window_width", bounds.Width.ToString());
                settings.Set("main_window_height", bounds.Height.ToString());
                settings.Save();
            }
        }

        /// <summary>
        /// Reloads incidents whenever the window regains focus while the incident tab is shown, for
        /// example after the incident viewer or a dialog closes.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e) {
            if (tabs[tab.SelectedIndex] == TabType.Incidents) {
                LoadIncidentList();
            }
        }

        private void listProjects_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e) {

        }

        private void listIncidents_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e) {

        }

        /// <summary>
        /// Owner-draws the status (column 1) and priority (column 2) cells as an icon followed by
        /// text; all other cells use default drawing. The text is shortened by one more character
        /// per pass plus "..." until it fits the cell width minus 24, so a too-wide "Rozwiązany"
        /// becomes "Rozwiązan...", then "Rozwiąza...", and so on.
        /// </summary>
        private void listIncidents_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            String text = e.SubItem.Text;
            int i = 1;
            Size size = new Size(e.Bounds.Width - 24, e.Bounds.Height - 4);
            Size textSize = TextRenderer.MeasureText(e.Graphics, text, this.Font);

            switch (e.ColumnIndex) {
                case 1:
                    while (textSize.Width > size.Width && i <= e.SubItem.Text.Length) {
                        text = e.SubItem.Text.Substring(0, e.SubItem.Text.Length - (i++)) + "...";
                        textSize = TextRenderer.MeasureText(e.Graphics, text, this.Font);
                    }
                    if ((e.ItemState & ListViewItemStates.Selected) != 0) {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    } else {
                        e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    }

                    // Status ids start at 1 while image list indexes start at 0, so status id 1
                    // draws image 0 (new.png); the incident is found through the incidents cache.
                    this.imageIncidentStatus.Draw(e.Graphics, e.Bounds.Left + 2, e.Bounds.Top, incidents[GetIncidentIdByIndex(e.ItemIndex)].Status.Id - 1);
                    e.Graphics.DrawString(text, this.Font, Brushes.Black, e.Bounds.Left + 22, e.Bounds.Top + 2);
                    return;

                case 2:
                    while (textSize.Width > size.Width && i <= e.SubItem.Text.Length) {
                        text = e.SubItem.Text.Substring(0, e.SubItem.Text.Length - (i++)) + "...";
                        textSize = TextRenderer.MeasureText(e.Graphics, text, this.Font);
                    }
                    if ((e.ItemState & ListViewItemStates.Selected) != 0) {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    } else {
                        e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    }

                    // The same offset applies to priorities: priority id 1 draws image 0
                    // (trivial.png).
                    this.imageIncidentPriority.Draw(e.Graphics, e.Bounds.Left + 2, e.Bounds.Top, incidents[GetIncidentIdByIndex(e.ItemIndex)].Priority.Id - 1);
                    e.Graphics.DrawString(text, this.Font, Brushes.Black, e.Bounds.Left + 22, e.Bounds.Top + 2);
                    return;
            }
            e.DrawDefault = true;
        }


        /// <summary>
        /// OwnerDraw is set on listIncidents, so headers must be handled too; they keep the default
        /// look.
        /// </summary>
        private void listIncidents_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {

            e.DrawDefault = true;
        }

        /// <summary>
        /// Opens the project assignments of the first selected user, then reloads the user list.
        /// </summary>
        private void userProjects_Click(object sender, EventArgs e) {
            UserProjectsForm userProjectsForm = new UserProjectsForm();
            userProjectsForm.User = new Models.User(GetSelectedUserId());
            userProjectsForm.ShowDialog();
            LoadUserList();
        }

        /// <summary>
        /// The dialog gets both the cached incident and the logged-in user; the page is reloaded
        /// afterwards whatever the result.
        /// </summary>
        private void incidentChangeAssignee_Click(object sender, EventArgs e) {
            ChangeAssigneeForm changeAssigneeForm = new ChangeAssigneeForm();
            changeAssigneeForm.Incident = incidents[GetSelectedIncidentId()];
            changeAssigneeForm.User = this.user;
            changeAssigneeForm.ShowDialog();
            LoadIncidentList();
        }

        /// <summary>
        /// Used only by the constructor to look for an existing window with the same title.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr FindWindow(string ClassName, string WindowName);
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    }
}
