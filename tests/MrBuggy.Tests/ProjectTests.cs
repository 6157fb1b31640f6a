/*
 * Tests the projects tab of MainForm and ProjectUsersForm against the test database: which
 * projects a user sees, adding, editing and deleting projects, and managing members and their
 * roles. NewUser and NewProject insert uniquely named rows. Main builds a MainForm with its list
 * handle created and its private user field set. Find reloads the list and pages through it to
 * locate one project's row. Every MainForm made is kept in mains and disposed with the test class,
 * and roles are read back straight from project_user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MrBuggy.Tests
{
    public class ProjectTests : IDisposable
    {
        /// <summary>
        /// Uses a 12-hex-digit name as user name, last name and email, so repeated runs never
        /// collide. The password and salt are empty. The type is stored both in the row and on the
        /// returned object, and Id comes from the insert.
        /// </summary>
        static Models.User NewUser(int type = 3)
        {
            string name = "p" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Models.User user = new Models.User { Type = type, FirstName = "Jan", LastName = name, UserName = name };
            user.Id = Convert.ToInt32(TestDb.Scalar("INSERT INTO user (status, type, user_name, password, salt, first_name, last_name, email) VALUES (2, @t, @n, '', '', 'Jan', @n, @n); SELECT LAST_INSERT_ID()", ("@t", type), ("@n", name)));
            return user;
        }

        static Models.Project NewProject(Models.User manager)
        {
            Models.Project project = new Models.Project { Prefix = "PT", Name = "Projekt " + Guid.NewGuid(), Description = "Opis projektu", ProjectManager = manager };
            // The insert must succeed and fill project.Id, because Find and Role look the project
            // up by that id.
            Assert.True(new Tables.Project().Insert(project));
            return project;
        }

        /// <summary>
        /// Holds every MainForm that Main creates, so Dispose can close them all even when an
        /// assertion fails halfway.
        /// </summary>
        readonly List<MainForm> mains = new List<MainForm>();

        /// <summary>Disposes the main windows, whose "Mr Buggy" title MainForm's single-instance check looks for.</summary>
        public void Dispose()
        {
            mains.ForEach(main => main.Dispose());
        }

        /// <summary>MainForm as Authorization leaves it for this user.</summary>
        MainForm Main(Models.User user)
        {
            MainForm main = new MainForm();
            mains.Add(main);
            // Reading Handle creates the list view's window handle without showing the form.
            // Wrapping the read in an assertion gives it a statement of its own.
            Assert.NotEqual(IntPtr.Zero, Ui.Get<ListView>(main, "listProjects").Handle);
            // The user's project memberships are loaded before the user is put into the private
            // user field. The visible rows and enabled buttons depend on them and on the user's
            // type, as the tests below check.
            user.Projects = new Tables.ProjectUser().GetListByUser(user);
            Ui.Set(main, "user", user);
            return main;
        }

        /// <summary>Pages through the projects tab until the project's row shows; null when none does.</summary>
        static ListViewItem Find(MainForm main, int id)
        {
            // The first load fills the page combo, whose item count is the number of pages. Each
            // page index is then set through the private field and reloaded, and the row is
            // matched by the id in its first column. With 3 pages the list loads up to 4 times,
            // and null means no page showed the row.
            Ui.Call(main, "LoadProjectList");
            int pages = Ui.Get<ToolStripComboBox>(main, "comboProjectCurrentPage").Items.Count;
            for (int page = 0; page < pages; page++)
            {
                Ui.Set(main, "selectedProjectCurrentPageIndex", page);
                Ui.Call(main, "LoadProjectList");
                ListViewItem item = Ui.Get<ListView>(main, "listProjects").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == id.ToString());
                if (item != null) return item;
            }
            return null;
        }

        static object Role(Models.Project project, Models.User user)
        {
            // Returns null when the pair has no project_user row, which the tests use to show that
            // a role was removed.
            return TestDb.Scalar("SELECT role FROM project_user WHERE project_id=@p AND user_id=@u", ("@p", project.Id), ("@u", user.Id));
        }

        [Fact]
        public void ProjectsTabListsAllForAdministratorsAndOnlyTheirOwnForOthers()
        {
            TestDb.Open();
            // Type 2 is the user the tests treat as an administrator. The projects it sees include
            // one managed by someone else.
            Models.User admin = NewUser(2), member = NewUser(), other = NewUser();
            Models.Project own = NewProject(member), foreign = NewProject(other);

            MainForm main = Main(admin);
            ListViewItem item = Find(main, own.Id);
            // After the id come the prefix, the name and the manager's full name; the description
            // appears in the tooltip.
            Assert.Equal(new[] { "PT", own.Name, member.FullName }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
            Assert.Contains("Opis projektu", item.ToolTipText);
            Assert.NotNull(Find(main, foreign.Id));

            Models.Project joined = NewProject(other);
            // The member joins another user's project with role 2. That project then shows with
            // its own manager's name, while a project the member neither manages nor joined stays
            // hidden.
            TestDb.Scalar("INSERT INTO project_user (project_id, user_id, role) VALUES (@p, @u, 2)", ("@p", joined.Id), ("@u", member.Id));
            main = Main(member);
            Assert.Null(Find(main, foreign.Id));
            Assert.Equal(other.FullName, Find(main, joined.Id).SubItems[3].Text);
            // On the project the member manages, Users is enabled but Edit is not, so project
            // editing stays with the administrator.
            Find(main, own.Id).Selected = true;
            Assert.True(Ui.Get<ToolStripButton>(main, "buttonProjectUsers").Enabled);
            Assert.False(Ui.Get<ToolStripButton>(main, "buttonProjectEdit").Enabled);
        }

        [Fact]
        public void AddProjectRejectsAnEmptyPrefixAndAManagerWhoIsNoUserThenSavesWithTheManager()
        {
            TestDb.Open();
            Models.User manager = NewUser();
            string name = "Nowy " + Guid.NewGuid();
            // Both errors come out in one pass: an empty prefix and a manager text that matches no
            // user's autocomplete name keep the dialog open and turn both labels red. The second
            // OK uses a padded prefix and the manager's AutocompleteName.
            Ui.Answer(() => Ui.Call(Main(NewUser(2)), "projectAdd_Click", null, EventArgs.Empty), dialog =>
            {
                Ui.Get<TextBox>(dialog, "textName").Text = name;
                Ui.Get<TextBox>(dialog, "textDescription").Text = "Opis";
                Ui.Get<TextBox>(dialog, "textProjectManager").Text = "Nikt Taki (nikt)";
                Ui.Click(dialog, "buttonOK");
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Equal(Color.Red, Ui.Get<Label>(dialog, "labelPrefix").ForeColor);
                Assert.Equal(Color.Red, Ui.Get<Label>(dialog, "labelProjectManager").ForeColor);
                Ui.Get<TextBox>(dialog, "textPrefix").Text = " NP ";
                Ui.Get<TextBox>(dialog, "textProjectManager").Text = manager.AutocompleteName;
                Ui.Click(dialog, "buttonOK");
            });
            // The project is found by name, trimmed prefix and status 2. Its manager must have
            // role 1 in project_user.
            Models.Project project = new Models.Project(Convert.ToInt32(TestDb.Scalar("SELECT id FROM project WHERE name=@n AND prefix='NP' AND status=2", ("@n", name))));
            Assert.Equal(1, Convert.ToInt32(Role(project, manager)));
        }

        [Fact]
        public void EditProjectSavesItsFieldsAndMovesTheManagerRole()
        {
            TestDb.Open();
            Models.User before = NewUser(), after = NewUser();
            Models.Project project = NewProject(before);
            MainForm main = Main(NewUser(2));
            Find(main, project.Id).Selected = true;
            Ui.Answer(() => Ui.Call(main, "projectEdit_Click", null, EventArgs.Empty), dialog =>
            {
                // The dialog opens with the current manager's autocomplete name. Only the name and
                // the manager change, so the description must be saved as it was.
                Assert.Equal(before.AutocompleteName, Ui.Get<TextBox>(dialog, "textProjectManager").Text);
                Ui.Get<TextBox>(dialog, "textName").Text = project.Name + " 2";
                Ui.Get<TextBox>(dialog, "textProjectManager").Text = after.AutocompleteName;
                Ui.Click(dialog, "buttonOK");
            });
            Assert.Equal("Opis projektu", TestDb.Scalar("SELECT description FROM project WHERE id=@p AND name=@n", ("@p", project.Id), ("@n", project.Name + " 2")));
            // The manager role moves: the new manager has role 1, and the old one has no
            // project_user row left.
            Assert.Equal(1, Convert.ToInt32(Role(project, after)));
            Assert.Null(Role(project, before));
        }

        [Fact]
        public void DeleteProjectsMarksThemDeleted()
        {
            TestDb.Open();
            Models.Project project = NewProject(NewUser());
            MainForm main = Main(NewUser(2));
            Find(main, project.Id).Selected = true;
            Ui.Answer(() => Ui.Call(main, "projectDelete_Click", null, EventArgs.Empty), box => box.DialogResult = DialogResult.Yes);
            // Deleting keeps the row and sets its status to 3, and Find then finds the project on
            // no page.
            Assert.Equal(3, Convert.ToInt32(TestDb.Scalar("SELECT status FROM project WHERE id=@p", ("@p", project.Id))));
            Assert.Null(Find(main, project.Id));
        }

        [Fact]
        public void MembersAreAddedGivenAnotherRoleAndRemovedButNotWhileTheyHaveIncidents()
        {
            TestDb.Open();
            Models.User manager = NewUser(), added = NewUser(), busy = NewUser();
            Models.Project project = NewProject(manager);
            // The busy user joins with role 3 and is assignee of an incident in this project,
            // which is what must block removing them. The project_user insert lists no columns, so
            // its values follow the table's column order.
            TestDb.Scalar("INSERT INTO project_user VALUES (@p, @u, 3); INSERT INTO incident (status, project_id, creator_id, assigner_id, assignee_id, name, priority, description) VALUES (1, @p, @m, @m, @u, 'x', 3, 'x')", ("@p", project.Id), ("@u", busy.Id), ("@m", manager.Id));
            ProjectUsersForm form = new ProjectUsersForm();
            form.Project = new Models.Project(project.Id);
            form.Show();
            ListView list = Ui.Get<ListView>(form, "list");
            // Rows are matched by the user name in the second column, and Single fails the test
            // when there is not exactly one.
            Func<Models.User, ListViewItem> row = user => list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == user.UserName);
            Func<string, bool> enabled = button => Ui.Get<ToolStripButton>(form, button).Enabled;

            Ui.Answer(() => Ui.Click(form, "buttonAdd"), dialog =>
            {
                Ui.Get<TextBox>(dialog, "textUser").Text = busy.AutocompleteName;
                Ui.Get<ComboBox>(dialog, "comboRole").SelectedIndex = 0;
                Ui.Click(dialog, "buttonOK");
                // Adding a user who is already a member leaves the dialog open, so the same dialog
                // is retried with another user.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Ui.Get<TextBox>(dialog, "textUser").Text = added.AutocompleteName;
                Ui.Click(dialog, "buttonOK");
            });
            // Combo index 0 stores role 2, shown as Tester, and index 1 below stores role 3.
            Assert.Equal(2, Convert.ToInt32(Role(project, added)));
            Assert.Equal("Tester", row(added).SubItems[2].Text);

            row(added).Selected = true;
            Ui.Answer(() => Ui.Click(form, "buttonEdit"), dialog =>
            {
                Assert.Equal(added.AutocompleteName, Ui.Get<TextBox>(dialog, "textUser").Text);
                Ui.Get<ComboBox>(dialog, "comboRole").SelectedIndex = 1;
                Ui.Click(dialog, "buttonOK");
            });
            Assert.Equal(3, Convert.ToInt32(Role(project, added)));

            row(busy).Selected = true;
            // A selection that holds the busy user disables Delete; once only the added user is
            // selected it is enabled again.
            Assert.False(enabled("buttonDelete"));
            row(busy).Selected = false;
            Assert.True(enabled("buttonDelete"));
            Ui.Answer(() => Ui.Click(form, "buttonDelete"), box => box.DialogResult = DialogResult.Yes);
            Assert.Null(Role(project, added));
            // Of the three members, two rows remain after the added user is removed.
            Assert.Equal(3, list.Items.Count + 1);
            form.Close();
        }
    }
}
