namespace MrBuggy {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.użytkownikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUserProjects = new System.Windows.Forms.ToolStripMenuItem();
            this.projektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuProjectUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectVersions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectComponents = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectEnvironments = new System.Windows.Forms.ToolStripMenuItem();
            this.incydentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIncidentAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIncidentEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIncidentChangeAssignee = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIncidentShow = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNewDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.buttonUser = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuEditUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabUsers = new System.Windows.Forms.TabPage();
            this.listUsers = new System.Windows.Forms.ListView();
            this.columnUserId = new MrBuggy.Classes.SortedColumnHeader();
            this.columnUserName = new MrBuggy.Classes.SortedColumnHeader();
            this.columnUserFirstName = new MrBuggy.Classes.SortedColumnHeader();
            this.columnUserLastName = new MrBuggy.Classes.SortedColumnHeader();
            this.columnUserEmail = new MrBuggy.Classes.SortedColumnHeader();
            this.columnUserType = new MrBuggy.Classes.SortedColumnHeader();
            this.columnUserStatus = new MrBuggy.Classes.SortedColumnHeader();
            this.toolUsers = new System.Windows.Forms.ToolStrip();
            this.buttonUserAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonUserEdit = new System.Windows.Forms.ToolStripButton();
            this.buttonUserDelete = new System.Windows.Forms.ToolStripButton();
            this.comboUserRowCount = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonUserNextPage = new System.Windows.Forms.ToolStripButton();
            this.comboUserCurrentPage = new System.Windows.Forms.ToolStripComboBox();
            this.buttonUserPrevPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonUserProjects = new System.Windows.Forms.ToolStripButton();
            this.tabProjects = new System.Windows.Forms.TabPage();
            this.listProjects = new System.Windows.Forms.ListView();
            this.columnProjectId = new MrBuggy.Classes.SortedColumnHeader();
            this.columnProjectPrefix = new MrBuggy.Classes.SortedColumnHeader();
            this.columnProjectName = new MrBuggy.Classes.SortedColumnHeader();
            this.columnProjectManager = new MrBuggy.Classes.SortedColumnHeader();
            this.toolProjects = new System.Windows.Forms.ToolStrip();
            this.buttonProjectAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonProjectEdit = new System.Windows.Forms.ToolStripButton();
            this.buttonProjectDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonProjectUsers = new System.Windows.Forms.ToolStripButton();
            this.buttonProjectVersions = new System.Windows.Forms.ToolStripButton();
            this.buttonProjectComponents = new System.Windows.Forms.ToolStripButton();
            this.buttonProjectEnvironments = new System.Windows.Forms.ToolStripButton();
            this.comboProjectRowCount = new System.Windows.Forms.ToolStripComboBox();
            this.buttonProjectNextPage = new System.Windows.Forms.ToolStripButton();
            this.comboProjectCurrentPage = new System.Windows.Forms.ToolStripComboBox();
            this.buttonProjectPrevPage = new System.Windows.Forms.ToolStripButton();
            this.tabIncidents = new System.Windows.Forms.TabPage();
            this.listIncidents = new System.Windows.Forms.ListView();
            this.columnIncidentId = new MrBuggy.Classes.SortedColumnHeader();
            this.columnIncidentStatus = new MrBuggy.Classes.SortedColumnHeader();
            this.columnIncidentPriority = new MrBuggy.Classes.SortedColumnHeader();
            this.columnIncidentCreator = new MrBuggy.Classes.SortedColumnHeader();
            this.columnIncidentAssignee = new MrBuggy.Classes.SortedColumnHeader();
            this.columnIncidentName = new MrBuggy.Classes.SortedColumnHeader();
            this.columnIncidentProject = new MrBuggy.Classes.SortedColumnHeader();
            this.toolIncidents = new System.Windows.Forms.ToolStrip();
            this.buttonIncidentAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonIncidentEdit = new System.Windows.Forms.ToolStripButton();
            this.buttonIncidentChangeAssignee = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.comboUserProjects = new System.Windows.Forms.ToolStripComboBox();
            this.comboAssigne = new System.Windows.Forms.ToolStripComboBox();
            this.comboIncidentStatus = new System.Windows.Forms.ToolStripComboBox();
            this.comboIncidentRowCount = new System.Windows.Forms.ToolStripComboBox();
            this.buttonIncidentNextPage = new System.Windows.Forms.ToolStripButton();
            this.comboIncidentCurrentPage = new System.Windows.Forms.ToolStripComboBox();
            this.buttonIncidentPrevPage = new System.Windows.Forms.ToolStripButton();
            this.imageIncidentStatus = new System.Windows.Forms.ImageList(this.components);
            this.imageIncidentPriority = new System.Windows.Forms.ImageList(this.components);
            this.menu.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabUsers.SuspendLayout();
            this.toolUsers.SuspendLayout();
            this.tabProjects.SuspendLayout();
            this.toolProjects.SuspendLayout();
            this.tabIncidents.SuspendLayout();
            this.toolIncidents.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.użytkownikToolStripMenuItem,
            this.projektToolStripMenuItem,
            this.incydentToolStripMenuItem,
            this.ustawieniaToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(946, 24);
            this.menu.TabIndex = 1;
            this.menu.Text = "menuStrip1";
            // 
            // użytkownikToolStripMenuItem
            // 
            this.użytkownikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUserAdd,
            this.menuUserEdit,
            this.menuUserDelete,
            this.toolStripMenuItem3,
            this.menuUserProjects});
            this.użytkownikToolStripMenuItem.Name = "użytkownikToolStripMenuItem";
            this.użytkownikToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.użytkownikToolStripMenuItem.Text = "&Użytkownik";
            // 
            // menuUserAdd
            // 
            this.menuUserAdd.Image = ((System.Drawing.Image)(resources.GetObject("menuUserAdd.Image")));
            this.menuUserAdd.Name = "menuUserAdd";
            this.menuUserAdd.Size = new System.Drawing.Size(117, 22);
            this.menuUserAdd.Text = "&Dodaj";
            this.menuUserAdd.Click += new System.EventHandler(this.userAdd_Click);
            // 
            // menuUserEdit
            // 
            this.menuUserEdit.Enabled = false;
            this.menuUserEdit.Image = ((System.Drawing.Image)(resources.GetObject("menuUserEdit.Image")));
            this.menuUserEdit.Name = "menuUserEdit";
            this.menuUserEdit.Size = new System.Drawing.Size(117, 22);
            this.menuUserEdit.Text = "&Edytuj";
            this.menuUserEdit.Click += new System.EventHandler(this.userEdit_Click);
            // 
            // menuUserDelete
            // 
            this.menuUserDelete.Enabled = false;
            this.menuUserDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuUserDelete.Image")));
            this.menuUserDelete.Name = "menuUserDelete";
            this.menuUserDelete.Size = new System.Drawing.Size(117, 22);
            this.menuUserDelete.Text = "&Usuń";
            this.menuUserDelete.Click += new System.EventHandler(this.userDelete_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(114, 6);
            // 
            // menuUserProjects
            // 
            this.menuUserProjects.Image = global::MrBuggy.Properties.Resources.projects;
            this.menuUserProjects.Name = "menuUserProjects";
            this.menuUserProjects.Size = new System.Drawing.Size(117, 22);
            this.menuUserProjects.Text = "&Projekty";
            this.menuUserProjects.Click += new System.EventHandler(this.userProjects_Click);
            // 
            // projektToolStripMenuItem
            // 
            this.projektToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProjectAdd,
            this.menuProjectEdit,
            this.menuProjectDelete,
            this.toolStripMenuItem2,
            this.menuProjectUsers,
            this.menuProjectVersions,
            this.menuProjectComponents,
            this.menuProjectEnvironments});
            this.projektToolStripMenuItem.Name = "projektToolStripMenuItem";
            this.projektToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projektToolStripMenuItem.Text = "&Projekt";
            // 
            // menuProjectAdd
            // 
            this.menuProjectAdd.Image = ((System.Drawing.Image)(resources.GetObject("menuProjectAdd.Image")));
            this.menuProjectAdd.Name = "menuProjectAdd";
            this.menuProjectAdd.Size = new System.Drawing.Size(143, 22);
            this.menuProjectAdd.Text = "&Dodaj";
            this.menuProjectAdd.Click += new System.EventHandler(this.projectAdd_Click);
            // 
            // menuProjectEdit
            // 
            this.menuProjectEdit.Enabled = false;
            this.menuProjectEdit.Image = ((System.Drawing.Image)(resources.GetObject("menuProjectEdit.Image")));
            this.menuProjectEdit.Name = "menuProjectEdit";
            this.menuProjectEdit.Size = new System.Drawing.Size(143, 22);
            this.menuProjectEdit.Text = "&Edytuj";
            this.menuProjectEdit.Click += new System.EventHandler(this.projectEdit_Click);
            // 
            // menuProjectDelete
            // 
            this.menuProjectDelete.Enabled = false;
            this.menuProjectDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuProjectDelete.Image")));
            this.menuProjectDelete.Name = "menuProjectDelete";
            this.menuProjectDelete.Size = new System.Drawing.Size(143, 22);
            this.menuProjectDelete.Text = "&Usuń";
            this.menuProjectDelete.Click += new System.EventHandler(this.projectDelete_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(140, 6);
            // 
            // menuProjectUsers
            // 
            this.menuProjectUsers.Enabled = false;
            this.menuProjectUsers.Image = global::MrBuggy.Properties.Resources.users;
            this.menuProjectUsers.Name = "menuProjectUsers";
            this.menuProjectUsers.Size = new System.Drawing.Size(143, 22);
            this.menuProjectUsers.Text = "Uży&tkownicy";
            this.menuProjectUsers.ToolTipText = "Zarządzaj użytkownikami";
            this.menuProjectUsers.Click += new System.EventHandler(this.projectUsers_Click);
            // 
            // menuProjectVersions
            // 
            this.menuProjectVersions.Enabled = false;
            this.menuProjectVersions.Image = global::MrBuggy.Properties.Resources.versions;
            this.menuProjectVersions.Name = "menuProjectVersions";
            this.menuProjectVersions.Size = new System.Drawing.Size(143, 22);
            this.menuProjectVersions.Text = "We&rsje";
            this.menuProjectVersions.Click += new System.EventHandler(this.projectVersions_Click);
            // 
            // menuProjectComponents
            // 
            this.menuProjectComponents.Enabled = false;
            this.menuProjectComponents.Image = global::MrBuggy.Properties.Resources.components;
            this.menuProjectComponents.Name = "menuProjectComponents";
            this.menuProjectComponents.Size = new System.Drawing.Size(143, 22);
            this.menuProjectComponents.Text = "&Komponenty";
            this.menuProjectComponents.Click += new System.EventHandler(this.projectComponents_Click);
            // 
            // menuProjectEnvironments
            // 
            this.menuProjectEnvironments.Enabled = false;
            this.menuProjectEnvironments.Image = global::MrBuggy.Properties.Resources.environments;
            this.menuProjectEnvironments.Name = "menuProjectEnvironments";
            this.menuProjectEnvironments.Size = new System.Drawing.Size(143, 22);
            this.menuProjectEnvironments.Text = "Śro&dowiska";
            this.menuProjectEnvironments.Click += new System.EventHandler(this.projectEnvironments_Click);
            // 
            // incydentToolStripMenuItem
            // 
            this.incydentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuIncidentAdd,
            this.menuIncidentEdit,
            this.menuIncidentChangeAssignee,
            this.menuIncidentShow});
            this.incydentToolStripMenuItem.Name = "incydentToolStripMenuItem";
            this.incydentToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.incydentToolStripMenuItem.Text = "&Incydent";
            // 
            // menuIncidentAdd
            // 
            this.menuIncidentAdd.Image = ((System.Drawing.Image)(resources.GetObject("menuIncidentAdd.Image")));
            this.menuIncidentAdd.Name = "menuIncidentAdd";
            this.menuIncidentAdd.Size = new System.Drawing.Size(202, 22);
            this.menuIncidentAdd.Text = "&Dodaj";
            this.menuIncidentAdd.Click += new System.EventHandler(this.incidentAdd_Click);
            // 
            // menuIncidentEdit
            // 
            this.menuIncidentEdit.Enabled = false;
            this.menuIncidentEdit.Image = ((System.Drawing.Image)(resources.GetObject("menuIncidentEdit.Image")));
            this.menuIncidentEdit.Name = "menuIncidentEdit";
            this.menuIncidentEdit.Size = new System.Drawing.Size(202, 22);
            this.menuIncidentEdit.Text = "&Edytuj";
            this.menuIncidentEdit.Click += new System.EventHandler(this.incidentEdit_Click);
            // 
            // menuIncidentChangeAssignee
            // 
            this.menuIncidentChangeAssignee.Enabled = false;
            this.menuIncidentChangeAssignee.Image = global::MrBuggy.Properties.Resources.change_assignee;
            this.menuIncidentChangeAssignee.Name = "menuIncidentChangeAssignee";
            this.menuIncidentChangeAssignee.Size = new System.Drawing.Size(202, 22);
            this.menuIncidentChangeAssignee.Text = "Zmień osobę &przypisaną";
            this.menuIncidentChangeAssignee.Click += new System.EventHandler(this.incidentChangeAssignee_Click);
            // 
            // menuIncidentShow
            // 
            this.menuIncidentShow.Enabled = false;
            this.menuIncidentShow.Name = "menuIncidentShow";
            this.menuIncidentShow.Size = new System.Drawing.Size(202, 22);
            this.menuIncidentShow.Text = "&Wyświetl";
            this.menuIncidentShow.Click += new System.EventHandler(this.incidentShow_Click);
            // 
            // ustawieniaToolStripMenuItem
            // 
            this.ustawieniaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNewDatabase,
            this.menuOptions});
            this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
            this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.ustawieniaToolStripMenuItem.Text = "U&stawienia";
            // 
            // menuNewDatabase
            // 
            this.menuNewDatabase.Name = "menuNewDatabase";
            this.menuNewDatabase.Size = new System.Drawing.Size(174, 22);
            this.menuNewDatabase.Text = "Nowa &baza danych";
            this.menuNewDatabase.Click += new System.EventHandler(this.menuNewDatabase_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.Name = "menuOptions";
            this.menuOptions.Size = new System.Drawing.Size(174, 22);
            this.menuOptions.Text = "&Opcje";
            this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonUser});
            this.statusBar.Location = new System.Drawing.Point(0, 447);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(946, 22);
            this.statusBar.TabIndex = 2;
            this.statusBar.Text = "statusStrip1";
            // 
            // buttonUser
            // 
            this.buttonUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonUser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditUser,
            this.toolStripMenuItem1,
            this.menuLogout});
            this.buttonUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonUser.Image")));
            this.buttonUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUser.Name = "buttonUser";
            this.buttonUser.Size = new System.Drawing.Size(43, 20);
            this.buttonUser.Text = "User";
            // 
            // menuEditUser
            // 
            this.menuEditUser.Name = "menuEditUser";
            this.menuEditUser.Size = new System.Drawing.Size(118, 22);
            this.menuEditUser.Text = "&Edytuj";
            this.menuEditUser.Click += new System.EventHandler(this.menuEditUser_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(115, 6);
            // 
            // menuLogout
            // 
            this.menuLogout.Name = "menuLogout";
            this.menuLogout.Size = new System.Drawing.Size(118, 22);
            this.menuLogout.Text = "&Wyloguj";
            this.menuLogout.Click += new System.EventHandler(this.menuLogout_Click);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabUsers);
            this.tab.Controls.Add(this.tabProjects);
            this.tab.Controls.Add(this.tabIncidents);
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(0, 24);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(946, 423);
            this.tab.TabIndex = 4;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // tabUsers
            // 
            this.tabUsers.Controls.Add(this.listUsers);
            this.tabUsers.Controls.Add(this.toolUsers);
            this.tabUsers.Location = new System.Drawing.Point(4, 22);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabUsers.Size = new System.Drawing.Size(938, 397);
            this.tabUsers.TabIndex = 0;
            this.tabUsers.Text = "Użytkownicy";
            this.tabUsers.UseVisualStyleBackColor = true;
            // 
            // listUsers
            // 
            this.listUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnUserId,
            this.columnUserName,
            this.columnUserFirstName,
            this.columnUserLastName,
            this.columnUserEmail,
            this.columnUserType,
            this.columnUserStatus});
            this.listUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listUsers.FullRowSelect = true;
            this.listUsers.GridLines = true;
            this.listUsers.Location = new System.Drawing.Point(3, 28);
            this.listUsers.Name = "listUsers";
            this.listUsers.Size = new System.Drawing.Size(932, 366);
            this.listUsers.TabIndex = 5;
            this.listUsers.UseCompatibleStateImageBehavior = false;
            this.listUsers.View = System.Windows.Forms.View.Details;
            this.listUsers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.list_ColumnClick);
            this.listUsers.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            // 
            // columnUserId
            // 
            this.columnUserId.Ascending = true;
            this.columnUserId.Text = "Id";
            // 
            // columnUserName
            // 
            this.columnUserName.Ascending = true;
            this.columnUserName.Text = "Nazwa użytkownika";
            this.columnUserName.Width = 140;
            // 
            // columnUserFirstName
            // 
            this.columnUserFirstName.Ascending = true;
            this.columnUserFirstName.Text = "Imię";
            this.columnUserFirstName.Width = 140;
            // 
            // columnUserLastName
            // 
            this.columnUserLastName.Ascending = true;
            this.columnUserLastName.Text = "Nazwisko";
            this.columnUserLastName.Width = 140;
            // 
            // columnUserEmail
            // 
            this.columnUserEmail.Ascending = true;
            this.columnUserEmail.Text = "E-mail";
            this.columnUserEmail.Width = 180;
            // 
            // columnUserType
            // 
            this.columnUserType.Ascending = true;
            this.columnUserType.Text = "Typ";
            this.columnUserType.Width = 100;
            // 
            // columnUserStatus
            // 
            this.columnUserStatus.Ascending = true;
            this.columnUserStatus.Text = "Status";
            this.columnUserStatus.Width = 100;
            // 
            // toolUsers
            // 
            this.toolUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonUserAdd,
            this.buttonUserEdit,
            this.buttonUserDelete,
            this.comboUserRowCount,
            this.toolStripSeparator3,
            this.buttonUserNextPage,
            this.comboUserCurrentPage,
            this.buttonUserPrevPage,
            this.toolStripSeparator4,
            this.buttonUserProjects});
            this.toolUsers.Location = new System.Drawing.Point(3, 3);
            this.toolUsers.Name = "toolUsers";
            this.toolUsers.Size = new System.Drawing.Size(932, 25);
            this.toolUsers.TabIndex = 4;
            this.toolUsers.Text = "toolStrip1";
            // 
            // buttonUserAdd
            // 
            this.buttonUserAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUserAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonUserAdd.Image")));
            this.buttonUserAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUserAdd.Name = "buttonUserAdd";
            this.buttonUserAdd.Size = new System.Drawing.Size(23, 22);
            this.buttonUserAdd.Text = "Dodaj";
            this.buttonUserAdd.ToolTipText = "Dodaj nowego użytkownika";
            this.buttonUserAdd.Click += new System.EventHandler(this.userAdd_Click);
            // 
            // buttonUserEdit
            // 
            this.buttonUserEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUserEdit.Enabled = false;
            this.buttonUserEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonUserEdit.Image")));
            this.buttonUserEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUserEdit.Name = "buttonUserEdit";
            this.buttonUserEdit.Size = new System.Drawing.Size(23, 22);
            this.buttonUserEdit.Text = "Edytuj";
            this.buttonUserEdit.ToolTipText = "Edytuj zaznaczonego użytkownika";
            this.buttonUserEdit.Click += new System.EventHandler(this.userEdit_Click);
            // 
            // buttonUserDelete
            // 
            this.buttonUserDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUserDelete.Enabled = false;
            this.buttonUserDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonUserDelete.Image")));
            this.buttonUserDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUserDelete.Name = "buttonUserDelete";
            this.buttonUserDelete.Size = new System.Drawing.Size(23, 22);
            this.buttonUserDelete.Text = "Usuń";
            this.buttonUserDelete.ToolTipText = "Usuń zaznaczonego użytkownika";
            this.buttonUserDelete.Click += new System.EventHandler(this.userDelete_Click);
            // 
            // comboUserRowCount
            // 
            this.comboUserRowCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.comboUserRowCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUserRowCount.Items.AddRange(new object[] {
            "20",
            "40",
            "80",
            "100"});
            this.comboUserRowCount.Name = "comboUserRowCount";
            this.comboUserRowCount.Size = new System.Drawing.Size(75, 25);
            this.comboUserRowCount.SelectedIndexChanged += new System.EventHandler(this.comboUserRowCount_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonUserNextPage
            // 
            this.buttonUserNextPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonUserNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUserNextPage.Image = global::MrBuggy.Properties.Resources.next;
            this.buttonUserNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUserNextPage.Name = "buttonUserNextPage";
            this.buttonUserNextPage.Size = new System.Drawing.Size(23, 22);
            this.buttonUserNextPage.Text = "Następna strona";
            this.buttonUserNextPage.Click += new System.EventHandler(this.buttonUserNextPage_Click);
            // 
            // comboUserCurrentPage
            // 
            this.comboUserCurrentPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.comboUserCurrentPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUserCurrentPage.Name = "comboUserCurrentPage";
            this.comboUserCurrentPage.Size = new System.Drawing.Size(75, 25);
            this.comboUserCurrentPage.SelectedIndexChanged += new System.EventHandler(this.comboUserCurrentPage_SelectedIndexChanged);
            // 
            // buttonUserPrevPage
            // 
            this.buttonUserPrevPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonUserPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUserPrevPage.Image = global::MrBuggy.Properties.Resources.prev;
            this.buttonUserPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUserPrevPage.Name = "buttonUserPrevPage";
            this.buttonUserPrevPage.Size = new System.Drawing.Size(23, 22);
            this.buttonUserPrevPage.Text = "Poprzednia strona";
            this.buttonUserPrevPage.Click += new System.EventHandler(this.buttonUserPrevPage_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonUserProjects
            // 
            this.buttonUserProjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUserProjects.Image = global::MrBuggy.Properties.Resources.projects;
            this.buttonUserProjects.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUserProjects.Name = "buttonUserProjects";
            this.buttonUserProjects.Size = new System.Drawing.Size(23, 22);
            this.buttonUserProjects.Text = "Projekty";
            this.buttonUserProjects.ToolTipText = "Projekty zaznaczonego użytkownika";
            this.buttonUserProjects.Click += new System.EventHandler(this.userProjects_Click);
            // 
            // tabProjects
            // 
            this.tabProjects.Controls.Add(this.listProjects);
            this.tabProjects.Controls.Add(this.toolProjects);
            this.tabProjects.Location = new System.Drawing.Point(4, 22);
            this.tabProjects.Name = "tabProjects";
            this.tabProjects.Padding = new System.Windows.Forms.Padding(3);
            this.tabProjects.Size = new System.Drawing.Size(938, 397);
            this.tabProjects.TabIndex = 1;
            this.tabProjects.Text = "Projekty";
            this.tabProjects.UseVisualStyleBackColor = true;
            // 
            // listProjects
            // 
            this.listProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnProjectId,
            this.columnProjectPrefix,
            this.columnProjectName,
            this.columnProjectManager});
            this.listProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listProjects.FullRowSelect = true;
            this.listProjects.GridLines = true;
            this.listProjects.Location = new System.Drawing.Point(3, 28);
            this.listProjects.Name = "listProjects";
            this.listProjects.ShowItemToolTips = true;
            this.listProjects.Size = new System.Drawing.Size(932, 366);
            this.listProjects.TabIndex = 6;
            this.listProjects.UseCompatibleStateImageBehavior = false;
            this.listProjects.View = System.Windows.Forms.View.Details;
            this.listProjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.list_ColumnClick);
            this.listProjects.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listProjects_ItemMouseHover);
            this.listProjects.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            // 
            // columnProjectId
            // 
            this.columnProjectId.Ascending = true;
            this.columnProjectId.Text = "Id";
            // 
            // columnProjectPrefix
            // 
            this.columnProjectPrefix.Ascending = true;
            this.columnProjectPrefix.Text = "Prefiks";
            this.columnProjectPrefix.Width = 80;
            // 
            // columnProjectName
            // 
            this.columnProjectName.Ascending = true;
            this.columnProjectName.Text = "Nazwa";
            this.columnProjectName.Width = 300;
            // 
            // columnProjectManager
            // 
            this.columnProjectManager.Ascending = true;
            this.columnProjectManager.Text = "Menadżer projektu";
            this.columnProjectManager.Width = 280;
            // 
            // toolProjects
            // 
            this.toolProjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonProjectAdd,
            this.buttonProjectEdit,
            this.buttonProjectDelete,
            this.toolStripSeparator1,
            this.buttonProjectUsers,
            this.buttonProjectVersions,
            this.buttonProjectComponents,
            this.buttonProjectEnvironments,
            this.comboProjectRowCount,
            this.buttonProjectNextPage,
            this.comboProjectCurrentPage,
            this.buttonProjectPrevPage});
            this.toolProjects.Location = new System.Drawing.Point(3, 3);
            this.toolProjects.Name = "toolProjects";
            this.toolProjects.Size = new System.Drawing.Size(932, 25);
            this.toolProjects.TabIndex = 5;
            this.toolProjects.Text = "toolStrip1";
            // 
            // buttonProjectAdd
            // 
            this.buttonProjectAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonProjectAdd.Image")));
            this.buttonProjectAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectAdd.Name = "buttonProjectAdd";
            this.buttonProjectAdd.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectAdd.Text = "Dodaj";
            this.buttonProjectAdd.ToolTipText = "Dodaj nowy projekt";
            this.buttonProjectAdd.Click += new System.EventHandler(this.projectAdd_Click);
            // 
            // buttonProjectEdit
            // 
            this.buttonProjectEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectEdit.Enabled = false;
            this.buttonProjectEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonProjectEdit.Image")));
            this.buttonProjectEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectEdit.Name = "buttonProjectEdit";
            this.buttonProjectEdit.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectEdit.Text = "Edytuj";
            this.buttonProjectEdit.ToolTipText = "Edytuj zaznaczony projekt";
            this.buttonProjectEdit.Click += new System.EventHandler(this.projectEdit_Click);
            // 
            // buttonProjectDelete
            // 
            this.buttonProjectDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectDelete.Enabled = false;
            this.buttonProjectDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonProjectDelete.Image")));
            this.buttonProjectDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectDelete.Name = "buttonProjectDelete";
            this.buttonProjectDelete.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectDelete.Text = "Usuń";
            this.buttonProjectDelete.ToolTipText = "Usuń zaznaczony projekt";
            this.buttonProjectDelete.Click += new System.EventHandler(this.projectDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonProjectUsers
            // 
            this.buttonProjectUsers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectUsers.Enabled = false;
            this.buttonProjectUsers.Image = global::MrBuggy.Properties.Resources.users;
            this.buttonProjectUsers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectUsers.Name = "buttonProjectUsers";
            this.buttonProjectUsers.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectUsers.Text = "Użytkownicy";
            this.buttonProjectUsers.ToolTipText = "Zarządzaj użytkownikami";
            this.buttonProjectUsers.Click += new System.EventHandler(this.projectUsers_Click);
            // 
            // buttonProjectVersions
            // 
            this.buttonProjectVersions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectVersions.Enabled = false;
            this.buttonProjectVersions.Image = global::MrBuggy.Properties.Resources.versions;
            this.buttonProjectVersions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectVersions.Name = "buttonProjectVersions";
            this.buttonProjectVersions.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectVersions.Text = "Wersje";
            this.buttonProjectVersions.ToolTipText = "Zarządzaj wersjami";
            this.buttonProjectVersions.Click += new System.EventHandler(this.projectVersions_Click);
            // 
            // buttonProjectComponents
            // 
            this.buttonProjectComponents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectComponents.Enabled = false;
            this.buttonProjectComponents.Image = global::MrBuggy.Properties.Resources.components;
            this.buttonProjectComponents.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectComponents.Name = "buttonProjectComponents";
            this.buttonProjectComponents.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectComponents.Text = "Wersje";
            this.buttonProjectComponents.ToolTipText = "Zarządzaj komponentami";
            this.buttonProjectComponents.Click += new System.EventHandler(this.projectComponents_Click);
            // 
            // buttonProjectEnvironments
            // 
            this.buttonProjectEnvironments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectEnvironments.Enabled = false;
            this.buttonProjectEnvironments.Image = global::MrBuggy.Properties.Resources.environments;
            this.buttonProjectEnvironments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectEnvironments.Name = "buttonProjectEnvironments";
            this.buttonProjectEnvironments.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectEnvironments.Text = "Wersje";
            this.buttonProjectEnvironments.ToolTipText = "Zarządzaj środowiskami";
            this.buttonProjectEnvironments.Click += new System.EventHandler(this.projectEnvironments_Click);
            // 
            // comboProjectRowCount
            // 
            this.comboProjectRowCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.comboProjectRowCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProjectRowCount.Items.AddRange(new object[] {
            "20",
            "40",
            "80",
            "100"});
            this.comboProjectRowCount.Name = "comboProjectRowCount";
            this.comboProjectRowCount.Size = new System.Drawing.Size(75, 25);
            this.comboProjectRowCount.SelectedIndexChanged += new System.EventHandler(this.comboProjectRowCount_SelectedIndexChanged);
            // 
            // buttonProjectNextPage
            // 
            this.buttonProjectNextPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonProjectNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectNextPage.Image = global::MrBuggy.Properties.Resources.next;
            this.buttonProjectNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectNextPage.Name = "buttonProjectNextPage";
            this.buttonProjectNextPage.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectNextPage.Text = "Następna strona";
            this.buttonProjectNextPage.Click += new System.EventHandler(this.buttonProjectNextPage_Click);
            // 
            // comboProjectCurrentPage
            // 
            this.comboProjectCurrentPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.comboProjectCurrentPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProjectCurrentPage.Name = "comboProjectCurrentPage";
            this.comboProjectCurrentPage.Size = new System.Drawing.Size(75, 25);
            this.comboProjectCurrentPage.SelectedIndexChanged += new System.EventHandler(this.comboProjectCurrentPage_SelectedIndexChanged);
            // 
            // buttonProjectPrevPage
            // 
            this.buttonProjectPrevPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonProjectPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonProjectPrevPage.Image = global::MrBuggy.Properties.Resources.prev;
            this.buttonProjectPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjectPrevPage.Name = "buttonProjectPrevPage";
            this.buttonProjectPrevPage.Size = new System.Drawing.Size(23, 22);
            this.buttonProjectPrevPage.Text = "Poprzednia strona";
            this.buttonProjectPrevPage.Click += new System.EventHandler(this.buttonProjectPrevPage_Click);
            // 
            // tabIncidents
            // 
            this.tabIncidents.Controls.Add(this.listIncidents);
            this.tabIncidents.Controls.Add(this.toolIncidents);
            this.tabIncidents.Location = new System.Drawing.Point(4, 22);
            this.tabIncidents.Name = "tabIncidents";
            this.tabIncidents.Padding = new System.Windows.Forms.Padding(3);
            this.tabIncidents.Size = new System.Drawing.Size(938, 397);
            this.tabIncidents.TabIndex = 2;
            this.tabIncidents.Text = "Incydenty";
            this.tabIncidents.UseVisualStyleBackColor = true;
            // 
            // listIncidents
            // 
            this.listIncidents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIncidentId,
            this.columnIncidentStatus,
            this.columnIncidentPriority,
            this.columnIncidentCreator,
            this.columnIncidentAssignee,
            this.columnIncidentName,
            this.columnIncidentProject});
            this.listIncidents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listIncidents.FullRowSelect = true;
            this.listIncidents.GridLines = true;
            this.listIncidents.Location = new System.Drawing.Point(3, 28);
            this.listIncidents.Name = "listIncidents";
            this.listIncidents.OwnerDraw = true;
            this.listIncidents.ShowItemToolTips = true;
            this.listIncidents.Size = new System.Drawing.Size(932, 366);
            this.listIncidents.TabIndex = 7;
            this.listIncidents.UseCompatibleStateImageBehavior = false;
            this.listIncidents.View = System.Windows.Forms.View.Details;
            this.listIncidents.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.list_ColumnClick);
            this.listIncidents.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listIncidents_DrawColumnHeader);
            this.listIncidents.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listIncidents_DrawSubItem);
            this.listIncidents.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listIncidents_ItemMouseHover);
            this.listIncidents.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            this.listIncidents.DoubleClick += new System.EventHandler(this.incidentShow_Click);
            this.listIncidents.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listIncidents_KeyPress);
            // 
            // columnIncidentId
            // 
            this.columnIncidentId.Ascending = true;
            this.columnIncidentId.Text = "Id";
            this.columnIncidentId.Width = 100;
            // 
            // columnIncidentStatus
            // 
            this.columnIncidentStatus.Ascending = true;
            this.columnIncidentStatus.Text = "Status";
            this.columnIncidentStatus.Width = 100;
            // 
            // columnIncidentPriority
            // 
            this.columnIncidentPriority.Ascending = true;
            this.columnIncidentPriority.Text = "Priorytet";
            this.columnIncidentPriority.Width = 100;
            // 
            // columnIncidentCreator
            // 
            this.columnIncidentCreator.Ascending = true;
            this.columnIncidentCreator.Text = "Twórca";
            this.columnIncidentCreator.Width = 150;
            // 
            // columnIncidentAssignee
            // 
            this.columnIncidentAssignee.Ascending = true;
            this.columnIncidentAssignee.Text = "Przypisany do";
            this.columnIncidentAssignee.Width = 150;
            // 
            // columnIncidentName
            // 
            this.columnIncidentName.Ascending = true;
            this.columnIncidentName.Text = "Nazwa";
            this.columnIncidentName.Width = 150;
            // 
            // columnIncidentProject
            // 
            this.columnIncidentProject.Ascending = true;
            this.columnIncidentProject.Text = "Projekt";
            this.columnIncidentProject.Width = 150;
            // 
            // toolIncidents
            // 
            this.toolIncidents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonIncidentAdd,
            this.buttonIncidentEdit,
            this.buttonIncidentChangeAssignee,
            this.toolStripSeparator2,
            this.comboUserProjects,
            this.comboAssigne,
            this.comboIncidentStatus,
            this.comboIncidentRowCount,
            this.buttonIncidentNextPage,
            this.comboIncidentCurrentPage,
            this.buttonIncidentPrevPage});
            this.toolIncidents.Location = new System.Drawing.Point(3, 3);
            this.toolIncidents.Name = "toolIncidents";
            this.toolIncidents.Size = new System.Drawing.Size(932, 25);
            this.toolIncidents.TabIndex = 6;
            this.toolIncidents.Text = "toolStrip2";
            // 
            // buttonIncidentAdd
            // 
            this.buttonIncidentAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonIncidentAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncidentAdd.Image")));
            this.buttonIncidentAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonIncidentAdd.Name = "buttonIncidentAdd";
            this.buttonIncidentAdd.Size = new System.Drawing.Size(23, 22);
            this.buttonIncidentAdd.Text = "Dodaj";
            this.buttonIncidentAdd.ToolTipText = "Dodaj nowy incydent";
            this.buttonIncidentAdd.Click += new System.EventHandler(this.incidentAdd_Click);
            // 
            // buttonIncidentEdit
            // 
            this.buttonIncidentEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonIncidentEdit.Enabled = false;
            this.buttonIncidentEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncidentEdit.Image")));
            this.buttonIncidentEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonIncidentEdit.Name = "buttonIncidentEdit";
            this.buttonIncidentEdit.Size = new System.Drawing.Size(23, 22);
            this.buttonIncidentEdit.Text = "Edytuj";
            this.buttonIncidentEdit.ToolTipText = "Edytuj zaznaczony incydent";
            this.buttonIncidentEdit.Click += new System.EventHandler(this.incidentEdit_Click);
            // 
            // buttonIncidentChangeAssignee
            // 
            this.buttonIncidentChangeAssignee.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonIncidentChangeAssignee.Enabled = false;
            this.buttonIncidentChangeAssignee.Image = global::MrBuggy.Properties.Resources.change_assignee;
            this.buttonIncidentChangeAssignee.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonIncidentChangeAssignee.Name = "buttonIncidentChangeAssignee";
            this.buttonIncidentChangeAssignee.Size = new System.Drawing.Size(23, 22);
            this.buttonIncidentChangeAssignee.Text = "Zmień osobę przypisaną";
            this.buttonIncidentChangeAssignee.Click += new System.EventHandler(this.incidentChangeAssignee_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // comboUserProjects
            // 
            this.comboUserProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUserProjects.Items.AddRange(new object[] {
            "[Wszystkie projekty]"});
            this.comboUserProjects.Name = "comboUserProjects";
            this.comboUserProjects.Size = new System.Drawing.Size(200, 25);
            this.comboUserProjects.SelectedIndexChanged += new System.EventHandler(this.comboUserProjects_SelectedIndexChanged);
            // 
            // comboAssigne
            // 
            this.comboAssigne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAssigne.Items.AddRange(new object[] {
            "[Wszystkie]",
            "Przypisane do mnie",
            "Nie przypisane do mnie"});
            this.comboAssigne.Name = "comboAssigne";
            this.comboAssigne.Size = new System.Drawing.Size(150, 25);
            this.comboAssigne.SelectedIndexChanged += new System.EventHandler(this.comboAssigne_SelectedIndexChanged);
            // 
            // comboIncidentStatus
            // 
            this.comboIncidentStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIncidentStatus.Items.AddRange(new object[] {
            "[Wszystkie statusy]",
            "Nowy",
            "Potrzebne informacje",
            "Duplikat",
            "Brak wymagań,",
            "W naprawie",
            "Rozwiązany",
            "Do ponownych testów",
            "Zamknięty (naprawiony)",
            "Zamknięty (duplikat)",
            "Zamknięty (brak wymagań)",
            "Pytanie"});
            this.comboIncidentStatus.Name = "comboIncidentStatus";
            this.comboIncidentStatus.Size = new System.Drawing.Size(150, 25);
            this.comboIncidentStatus.SelectedIndexChanged += new System.EventHandler(this.comboIncidentStatus_SelectedIndexChanged);
            // 
            // comboIncidentRowCount
            // 
            this.comboIncidentRowCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.comboIncidentRowCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIncidentRowCount.Items.AddRange(new object[] {
            "20",
            "40",
            "80",
            "100"});
            this.comboIncidentRowCount.Name = "comboIncidentRowCount";
            this.comboIncidentRowCount.Size = new System.Drawing.Size(75, 25);
            this.comboIncidentRowCount.SelectedIndexChanged += new System.EventHandler(this.comboIncidentRowCount_SelectedIndexChanged);
            // 
            // buttonIncidentNextPage
            // 
            this.buttonIncidentNextPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonIncidentNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonIncidentNextPage.Image = global::MrBuggy.Properties.Resources.next;
            this.buttonIncidentNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonIncidentNextPage.Name = "buttonIncidentNextPage";
            this.buttonIncidentNextPage.Size = new System.Drawing.Size(23, 22);
            this.buttonIncidentNextPage.Text = "Następna strona";
            this.buttonIncidentNextPage.Click += new System.EventHandler(this.buttonIncidentNextPage_Click);
            // 
            // comboIncidentCurrentPage
            // 
            this.comboIncidentCurrentPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.comboIncidentCurrentPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIncidentCurrentPage.Name = "comboIncidentCurrentPage";
            this.comboIncidentCurrentPage.Size = new System.Drawing.Size(75, 25);
            this.comboIncidentCurrentPage.SelectedIndexChanged += new System.EventHandler(this.comboIncidentCurrentPage_SelectedIndexChanged);
            // 
            // buttonIncidentPrevPage
            // 
            this.buttonIncidentPrevPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonIncidentPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonIncidentPrevPage.Image = global::MrBuggy.Properties.Resources.prev;
            this.buttonIncidentPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonIncidentPrevPage.Name = "buttonIncidentPrevPage";
            this.buttonIncidentPrevPage.Size = new System.Drawing.Size(23, 22);
            this.buttonIncidentPrevPage.Text = "Poprzednia strona";
            this.buttonIncidentPrevPage.Click += new System.EventHandler(this.buttonIncidentPrevPage_Click);
            // 
            // imageIncidentStatus
            // 
            this.imageIncidentStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageIncidentStatus.ImageStream")));
            this.imageIncidentStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageIncidentStatus.Images.SetKeyName(0, "new.png");
            this.imageIncidentStatus.Images.SetKeyName(1, "info_nedded.png");
            this.imageIncidentStatus.Images.SetKeyName(2, "duplicate.png");
            this.imageIncidentStatus.Images.SetKeyName(3, "no_requiremnet.png");
            this.imageIncidentStatus.Images.SetKeyName(4, "fixing.png");
            this.imageIncidentStatus.Images.SetKeyName(5, "resolved.png");
            this.imageIncidentStatus.Images.SetKeyName(6, "retest.png");
            this.imageIncidentStatus.Images.SetKeyName(7, "close_fixed.png");
            this.imageIncidentStatus.Images.SetKeyName(8, "close_duplicate.png");
            this.imageIncidentStatus.Images.SetKeyName(9, "close_no_requirement.png");
            this.imageIncidentStatus.Images.SetKeyName(10, "question.png");
            // 
            // imageIncidentPriority
            // 
            this.imageIncidentPriority.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageIncidentPriority.ImageStream")));
            this.imageIncidentPriority.TransparentColor = System.Drawing.Color.Transparent;
            this.imageIncidentPriority.Images.SetKeyName(0, "trivial.png");
            this.imageIncidentPriority.Images.SetKeyName(1, "low.png");
            this.imageIncidentPriority.Images.SetKeyName(2, "normal.png");
            this.imageIncidentPriority.Images.SetKeyName(3, "high.png");
            this.imageIncidentPriority.Images.SetKeyName(4, "criticial.png");
            this.imageIncidentPriority.Images.SetKeyName(5, "blocker.png");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(946, 469);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.Name = "MainForm";
            this.Text = "Mr Buggy";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.tab.ResumeLayout(false);
            this.tabUsers.ResumeLayout(false);
            this.tabUsers.PerformLayout();
            this.toolUsers.ResumeLayout(false);
            this.toolUsers.PerformLayout();
            this.tabProjects.ResumeLayout(false);
            this.tabProjects.PerformLayout();
            this.toolProjects.ResumeLayout(false);
            this.toolProjects.PerformLayout();
            this.tabIncidents.ResumeLayout(false);
            this.tabIncidents.PerformLayout();
            this.toolIncidents.ResumeLayout(false);
            this.toolIncidents.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabUsers;
        private System.Windows.Forms.TabPage tabProjects;
        private System.Windows.Forms.TabPage tabIncidents;
        private System.Windows.Forms.ListView listUsers;
        private MrBuggy.Classes.SortedColumnHeader columnUserId;
        private MrBuggy.Classes.SortedColumnHeader columnUserFirstName;
        private MrBuggy.Classes.SortedColumnHeader columnUserLastName;
        private MrBuggy.Classes.SortedColumnHeader columnUserEmail;
        private MrBuggy.Classes.SortedColumnHeader columnUserType;
        private MrBuggy.Classes.SortedColumnHeader columnUserStatus;
        private System.Windows.Forms.ToolStrip toolUsers;
        private System.Windows.Forms.ListView listProjects;
        private MrBuggy.Classes.SortedColumnHeader columnProjectId;
        private MrBuggy.Classes.SortedColumnHeader columnProjectPrefix;
        private MrBuggy.Classes.SortedColumnHeader columnProjectName;
        private System.Windows.Forms.ToolStrip toolProjects;
        private System.Windows.Forms.ListView listIncidents;
        private MrBuggy.Classes.SortedColumnHeader columnIncidentId;
        private MrBuggy.Classes.SortedColumnHeader columnIncidentStatus;
        private MrBuggy.Classes.SortedColumnHeader columnIncidentPriority;
        private MrBuggy.Classes.SortedColumnHeader columnIncidentCreator;
        private MrBuggy.Classes.SortedColumnHeader columnIncidentAssignee;
        private MrBuggy.Classes.SortedColumnHeader columnIncidentName;
        private System.Windows.Forms.ToolStrip toolIncidents;
        private System.Windows.Forms.ToolStripDropDownButton buttonUser;
        private System.Windows.Forms.ToolStripMenuItem użytkownikToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projektToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incydentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuEditUser;
        private System.Windows.Forms.ToolStripMenuItem menuLogout;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private MrBuggy.Classes.SortedColumnHeader columnUserName;
        private System.Windows.Forms.ToolStripMenuItem menuUserAdd;
        private System.Windows.Forms.ToolStripMenuItem menuUserEdit;
        private System.Windows.Forms.ToolStripMenuItem menuUserDelete;
        private System.Windows.Forms.ToolStripMenuItem menuProjectAdd;
        private System.Windows.Forms.ToolStripMenuItem menuProjectEdit;
        private System.Windows.Forms.ToolStripMenuItem menuProjectDelete;
        private System.Windows.Forms.ToolStripMenuItem menuIncidentAdd;
        private System.Windows.Forms.ToolStripMenuItem menuIncidentEdit;
        private System.Windows.Forms.ToolStripMenuItem menuIncidentShow;
        private System.Windows.Forms.ToolStripButton buttonUserAdd;
        private System.Windows.Forms.ToolStripButton buttonUserEdit;
        private System.Windows.Forms.ToolStripButton buttonUserDelete;
        private System.Windows.Forms.ToolStripButton buttonProjectAdd;
        private System.Windows.Forms.ToolStripButton buttonProjectEdit;
        private System.Windows.Forms.ToolStripButton buttonProjectDelete;
        private System.Windows.Forms.ToolStripButton buttonIncidentAdd;
        private System.Windows.Forms.ToolStripButton buttonIncidentEdit;
        private MrBuggy.Classes.SortedColumnHeader columnProjectManager;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuProjectUsers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonProjectUsers;
        private System.Windows.Forms.ToolStripMenuItem menuProjectVersions;
        private System.Windows.Forms.ToolStripButton buttonProjectVersions;
        private System.Windows.Forms.ToolStripMenuItem menuProjectComponents;
        private System.Windows.Forms.ToolStripMenuItem menuProjectEnvironments;
        private System.Windows.Forms.ToolStripButton buttonProjectComponents;
        private System.Windows.Forms.ToolStripButton buttonProjectEnvironments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox comboUserProjects;
        private MrBuggy.Classes.SortedColumnHeader columnIncidentProject;
        private System.Windows.Forms.ToolStripComboBox comboAssigne;
        private System.Windows.Forms.ToolStripComboBox comboIncidentStatus;
        private System.Windows.Forms.ImageList imageIncidentStatus;
        private System.Windows.Forms.ToolStripComboBox comboUserRowCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton buttonUserNextPage;
        private System.Windows.Forms.ToolStripComboBox comboUserCurrentPage;
        private System.Windows.Forms.ToolStripButton buttonUserPrevPage;
        private System.Windows.Forms.ToolStripComboBox comboProjectRowCount;
        private System.Windows.Forms.ToolStripButton buttonProjectNextPage;
        private System.Windows.Forms.ToolStripComboBox comboProjectCurrentPage;
        private System.Windows.Forms.ToolStripButton buttonProjectPrevPage;
        private System.Windows.Forms.ToolStripComboBox comboIncidentRowCount;
        private System.Windows.Forms.ToolStripButton buttonIncidentNextPage;
        private System.Windows.Forms.ToolStripComboBox comboIncidentCurrentPage;
        private System.Windows.Forms.ToolStripButton buttonIncidentPrevPage;
        private System.Windows.Forms.ToolStripMenuItem ustawieniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuNewDatabase;
        private System.Windows.Forms.ToolStripMenuItem menuOptions;
        private System.Windows.Forms.ImageList imageIncidentPriority;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuUserProjects;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton buttonUserProjects;
        private System.Windows.Forms.ToolStripMenuItem menuIncidentChangeAssignee;
        private System.Windows.Forms.ToolStripButton buttonIncidentChangeAssignee;
    }
}
