/*
 * UI tests for user management, run against the test database through TestDb. Helpers insert
 * users, projects and incidents directly with SQL and read rows back with COUNT queries. The tests
 * then drive the forms through Ui: they set private fields, call event handlers by name, fill
 * dialogs and answer message boxes. Each test checks both what the form shows and what ends up in
 * the tables. Generated names keep tests that share one database from matching each other's rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MrBuggy.Tests
{
    public class UserTests
    {
        /// <summary>
        /// Builds "u" plus the first 10 hex digits of a new Guid, 11 characters in all, with no
        /// underscore. The delete test relies on that last point.
        /// </summary>
        static string Unique() => "u" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>An active user (password "x", salt "s") of the given type; returns its id.</summary>
        static int NewUser(int type = 3, string name = null)
        {
            // The INSERT and SELECT LAST_INSERT_ID() go in one command, so the id returned belongs
            // to this row. The e-mail is derived from the name, which keeps it distinct whenever
            // the name is.
            return Convert.ToInt32(TestDb.Scalar("INSERT INTO user (status, type, user_name, password, salt, first_name, last_name, email) VALUES (2, @t, @n, 'x', 's', 'Jan', 'Kowalski', CONCAT(@n, '@firma.pl')); SELECT LAST_INSERT_ID();", ("@t", type), ("@n", name ?? Unique())));
        }

        static int NewProject(string name)
        {
            // Returns the new project's id the same way NewUser does.
            return Convert.ToInt32(TestDb.Scalar("INSERT INTO project (status, prefix, name, description) VALUES (2, 'P', @n, ''); SELECT LAST_INSERT_ID();", ("@n", name)));
        }

        static void NewIncident(int project, int assignee)
        {
            // One user is creator, assigner and assignee at once. The result of Scalar is ignored,
            // since only the row's existence matters to the tests.
            TestDb.Scalar("INSERT INTO incident (status, project_id, creator_id, assigner_id, assignee_id, name, priority, description) VALUES (1, @p, @u, @u, @u, 'Błąd', 3, '')", ("@p", project), ("@u", assignee));
        }

        static long Count(string where, params (string, object)[] parameters)
        {
            // The caller's condition is appended to the SQL text as written. Values must come in
            // as parameters so that only the where text is concatenated.
            return Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM user WHERE " + where, parameters));
        }

        /// <summary>MainForm as its Authorization leaves it for a super administrator, users tab loaded.</summary>
        static MainForm MainAsAdmin()
        {
            MainForm form = new MainForm();
            // Stores the admin user, made with type 1, in the form's private "user" field, as the
            // logged-in user would be.
            Ui.Set(form, "user", new Tables.User().GetForEdit(new Models.User(NewUser(1))));
            // Choosing the first row-count entry loads the users list. The paging test depends on
            // it giving 20 rows per page.
            Ui.Get<ToolStripComboBox>(form, "comboUserRowCount").SelectedIndex = 0;
            return form;
        }

        static ListViewItem Row(ListView list, string text, int column = 0)
        {
            // First throws if no row has that text in the column, so a missing row fails the test
            // at this point.
            return list.Items.Cast<ListViewItem>().First(i => i.SubItems[column].Text == text);
        }

        [Fact]
        public void UsersTabPagesAndSortsTheList()
        {
            TestDb.Open();
            for (int i = 0; i < 20; i++) NewUser();
            // An inactive user, which the status index would put first on one page only.
            TestDb.Scalar("UPDATE user SET status=1 WHERE id=@id", ("@id", NewUser()));
            using (MainForm form = MainAsAdmin())
            {
                long total = Count("status!=3");
                ListView list = Ui.Get<ListView>(form, "listUsers");
                Assert.Equal(20, list.Items.Count);
                int pages = Ui.Get<ToolStripComboBox>(form, "comboUserCurrentPage").Items.Count;
                // The page count is the total rounded up to whole pages of 20. For example, 47
                // users give (47 + 19) / 20 = 3 pages.
                Assert.Equal((int)((total + 19) / 20), pages);
                // Each user is on exactly one page.
                List<string> ids = new List<string>();
                // The first page is already shown, so the next-page handler is called only from
                // the second page on.
                for (int page = 0; page < pages; page++)
                {
                    if (page > 0) Ui.Call(form, "buttonUserNextPage_Click", null, EventArgs.Empty);
                    ids.AddRange(list.Items.Cast<ListViewItem>().Select(item => item.Text));
                }
                // A distinct count equal to the total shows no user is missing. A raw count equal
                // to the total shows none appears twice.
                Assert.Equal(total, ids.Distinct().Count());
                Assert.Equal(total, ids.Count);

                // Reading Handle creates the native list control before the column-click handler
                // runs.
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                Ui.Call(form, "list_ColumnClick", list, new ColumnClickEventArgs(1));
                string[] names = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                // After one click on column 1, the names on the page must be in descending order,
                // compared case-insensitively under the current culture.
                Assert.Equal(names.OrderByDescending(n => n, StringComparer.CurrentCultureIgnoreCase), names);
            }
        }

        [Fact]
        public void AddUserStoresTheUserAndRejectsBadEmailAndMismatchedPassword()
        {
            TestDb.Open();
            string name = Unique();
            using (AddUserForm form = new AddUserForm())
            {
                Ui.Answer(() => Assert.Equal(DialogResult.OK, form.ShowDialog()), dlg =>
                {
                    // The repeated password differs and the e-mail has no domain, so the first OK
                    // must fail on exactly those two fields.
                    foreach (var (field, text) in new[] { ("textUserName", name), ("textPassword", "tajne"), ("textRepeatPassword", "tajne1"), ("textFirstName", "Anna"), ("textLastName", "Nowak"), ("textEmail", "anna@") })
                    {
                        Ui.Get<TextBox>(dlg, field).Text = text;
                    }
                    Ui.Click(dlg, "buttonOK");
                    // DialogResult None means the form stayed open and refused to close.
                    Assert.Equal(DialogResult.None, dlg.DialogResult);
                    Assert.Equal(Color.Red, Ui.Get<Label>(dlg, "labelEmail").ForeColor);
                    Assert.Equal(Color.Red, Ui.Get<Label>(dlg, "labelRepeatPassword").ForeColor);
                    // The user name is valid, so its label must not be marked. This shows the
                    // marking is per field.
                    Assert.NotEqual(Color.Red, Ui.Get<Label>(dlg, "labelUserName").ForeColor);

                    Ui.Get<TextBox>(dlg, "textRepeatPassword").Text = "tajne";
                    Ui.Get<TextBox>(dlg, "textEmail").Text = "anna@firma.pl";
                    // Type index 0 is expected to store type 2, as the final query checks.
                    Ui.Get<ComboBox>(dlg, "comboType").SelectedIndex = 0;
                    Ui.Click(dlg, "buttonOK");
                });
            }
            // The stored password must equal SHA1 of MD5(MainSalt + "tajne") joined with the row's
            // own salt column. This checks the hash scheme as well as the fields.
            Assert.Equal(1L, Count("user_name=@n AND type=2 AND status=2 AND first_name='Anna' AND email='anna@firma.pl' AND password=SHA1(CONCAT(MD5(CONCAT(@s, 'tajne')), salt))", ("@n", name), ("@s", Models.User.MainSalt)));
        }

        [Fact]
        public void EditUserSavesTheFieldsAndKeepsThePasswordLeftEmpty()
        {
            TestDb.Open();
            string name = Unique();
            int id = NewUser(3, name);
            using (EditUserForm form = new EditUserForm())
            {
                form.User = new Models.User(id);
                Ui.Answer(() => form.ShowDialog(), dlg =>
                {
                    Assert.Equal(name, Ui.Get<TextBox>(dlg, "textUserName").Text);
                    // A user inserted with status 2 is shown as "Aktywny".
                    Assert.Equal("Aktywny", Ui.Get<TextBox>(dlg, "textStatus").Text);
                    Ui.Get<TextBox>(dlg, "textUserName").Text = name + "x";
                    Ui.Get<TextBox>(dlg, "textFirstName").Text = "Piotr";
                    Ui.Get<ComboBox>(dlg, "comboType").SelectedIndex = 0;
                    Ui.Click(dlg, "buttonOK");
                });
            }
            // The password fields were never touched, so password 'x' and salt 's' from NewUser
            // must be unchanged. The renamed name and first name must be saved.
            Assert.Equal(1L, Count("id=@id AND user_name=@n AND first_name='Piotr' AND type=2 AND status=2 AND password='x' AND salt='s'", ("@id", id), ("@n", name + "x")));
        }

        [Fact]
        public void DeleteUserWarnsWhenIncidentsAreAssigned()
        {
            TestDb.Open();
            int plain = NewUser(), busy = NewUser();
            NewIncident(NewProject(Unique()), busy);
            using (MainForm form = MainAsAdmin())
            {
                ListView list = Ui.Get<ListView>(form, "listUsers");
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                // Two rounds. The busy user has an incident and must get the warning; answering No
                // keeps the user. The plain user must get no warning; answering Yes deletes it.
                foreach (var (id, warned, answer) in new[] { (busy, true, DialogResult.No), (plain, false, DialogResult.Yes) })
                {
                    // Clears the previous selection so that only the row chosen for this round is
                    // deleted.
                    list.SelectedItems.Clear();
                    for (int page = 0; !list.Items.Cast<ListViewItem>().Any(i => i.Text == id.ToString()); page++)
                    {
                        // Caps the search at 50 pages so a user who never appears fails the test
                        // instead of looping forever.
                        Assert.True(page < 50);
                        Ui.Call(form, "buttonUserNextPage_Click", null, EventArgs.Empty);
                    }
                    Row(list, id.ToString()).Selected = true;
                    Ui.Answer(() => Ui.Call(form, "userDelete_Click", null, EventArgs.Empty), box =>
                    {
                        Assert.Equal(warned, Ui.MessageText(box).StartsWith("Do użytkownika przypisane są incydenty."));
                        box.DialogResult = answer;
                    });
                }
                // The deleted user must leave the current list page immediately.
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == plain.ToString());
            }
            Assert.Equal(1L, Count("id=@id AND status=2", ("@id", busy)));
            // A deleted user gets status 3 and a changed name. The escaped \_ matches a literal
            // underscore before "u", which Unique names never contain.
            Assert.Equal(1L, Count("id=@id AND status=3 AND user_name LIKE '%\\_u%'", ("@id", plain)));
        }

        [Fact]
        public void UserProjectsAddChangeRoleAndRemoveOnlyWithoutIncidents()
        {
            TestDb.Open();
            int user = NewUser();
            string nameA = Unique(), nameB = Unique();
            int a = NewProject(nameA), b = NewProject(nameB);
            // Project A already has this user with role 3 and an incident, so it can't be added
            // again or removed.
            TestDb.Scalar("INSERT INTO project_user (project_id, user_id, role) VALUES (@p, @u, 3)", ("@p", a), ("@u", user));
            NewIncident(a, user);
            Func<object> role = () => TestDb.Scalar("SELECT role FROM project_user WHERE project_id=@p AND user_id=@u", ("@p", b), ("@u", user));
            using (UserProjectsForm form = new UserProjectsForm())
            {
                form.User = new Models.User(user);
                form.Show();
                ListView list = Ui.Get<ListView>(form, "list");
                Ui.Answer(() => Ui.Click(form, "buttonAdd"), dlg =>
                {
                    ComboBox projects = Ui.Get<ComboBox>(dlg, "comboProject");
                    // Projects the user already belongs to are left out of the add dialog's
                    // choices.
                    Assert.DoesNotContain(nameA, projects.Items.Cast<string>());
                    projects.SelectedItem = nameB;
                    Ui.Click(dlg, "buttonOK");
                    // OK with a project but no role chosen is refused and the dialog stays open.
                    Assert.Equal(DialogResult.None, dlg.DialogResult);
                    Ui.Get<ComboBox>(dlg, "comboRole").SelectedIndex = 0;
                    Ui.Click(dlg, "buttonOK");
                });
                // Role index 0 is stored as role 2 and shown in the list as "Tester".
                Assert.Equal(2L, Convert.ToInt64(role()));
                Assert.Equal("Tester", Row(list, nameB).SubItems[1].Text);

                Row(list, nameB).Selected = true;
                Ui.Answer(() => Ui.Click(form, "buttonEdit"), dlg =>
                {
                    Assert.Equal("Tester", Ui.Get<ComboBox>(dlg, "comboRole").Text);
                    Ui.Get<ComboBox>(dlg, "comboRole").SelectedIndex = 1;
                    Ui.Click(dlg, "buttonOK");
                });
                // Role index 1 is stored as role 3.
                Assert.Equal(3L, Convert.ToInt64(role()));

                list.SelectedItems.Clear();
                Row(list, nameA).Selected = true;
                // Delete is disabled while a project with incidents for this user is selected, and
                // enabled for project B, which has none.
                Assert.False(Ui.Get<ToolStripButton>(form, "buttonDelete").Enabled);
                Row(list, nameA).Selected = false;
                Row(list, nameB).Selected = true;
                Assert.True(Ui.Get<ToolStripButton>(form, "buttonDelete").Enabled);
                Ui.Answer(() => Ui.Click(form, "buttonDelete"), box => box.DialogResult = DialogResult.Yes);
                // With the link row gone, the role query finds nothing and returns null.
                Assert.Null(role());
                Assert.Equal(new[] { nameA }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void ProfilEditChangesOwnDataAndPasswordShownInMainForm()
        {
            TestDb.Open();
            int id = NewUser();
            using (MainForm form = new MainForm())
            {
                Models.User me = new Tables.User().GetForEdit(new Models.User(id));
                // The profile edit works on the form's logged-in user, so that field is set before
                // the menu handler runs.
                Ui.Set(form, "user", me);
                Ui.Answer(() => Ui.Call(form, "menuEditUser_Click", null, EventArgs.Empty), dlg =>
                {
                    Assert.Equal("Jan", Ui.Get<TextBox>(dlg, "textFirstName").Text);
                    Ui.Get<TextBox>(dlg, "textLastName").Text = "Nowak";
                    Ui.Get<TextBox>(dlg, "textPassword").Text = "nowe";
                    Ui.Get<TextBox>(dlg, "textRepeatPassword").Text = "inne";
                    Ui.Click(dlg, "buttonOK");
                    // Mismatched passwords keep the dialog open, just as in the add dialog.
                    Assert.Equal(DialogResult.None, dlg.DialogResult);
                    Ui.Get<TextBox>(dlg, "textRepeatPassword").Text = "nowe";
                    Ui.Click(dlg, "buttonOK");
                });
                // After saving, the main form's user button shows the last name, then the first
                // name.
                Assert.Equal("Nowak Jan", Ui.Get<ToolStripDropDownButton>(form, "buttonUser").Text);
            }
            // Checks that the new password was stored with the same salted hash scheme used when a
            // user is added.
            Assert.Equal(1L, Count("id=@id AND last_name='Nowak' AND password=SHA1(CONCAT(MD5(CONCAT(@s, 'nowe')), salt))", ("@id", id), ("@s", Models.User.MainSalt)));
        }
    }
}
