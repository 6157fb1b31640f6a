/*
 * Exercises the incident window and the dialogs it opens against a live test database. Project
 * builds a fresh project with a manager, a tester and a mender, and saves a New incident through
 * Tables.Incident.Insert. The tests then use AssignToUserForm, AddCommentForm, the status history
 * texts, and finally IncidentForm across two tabs. In IncidentForm they step through the whole
 * status workflow, check which actions each role may take, attach a file, and close the tabs.
 * Results are read back with CONCAT_WS so that one string holds several columns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MrBuggy.Classes;
using MrBuggy.Models;
using Xunit;

namespace MrBuggy.Tests
{
    /// <summary>Issue 7: the incident window, its status workflow, comments, attachments and history.</summary>
    public class IncidentWindowTests
    {
        static int Insert(string sql, params (string, object)[] parameters)
        {
            // The new id comes from LAST_INSERT_ID in the same command, so it belongs to this
            // insert's connection.
            return Convert.ToInt32(TestDb.Scalar(sql + "; SELECT LAST_INSERT_ID()", parameters));
        }

        /// <summary>
        /// A project with a manager, a tester and a mender (in that order), and a New incident the
        /// tester made, saved by Tables.Incident.Insert and assigned to the manager.
        /// </summary>
        static (User[] users, Incident incident) Project()
        {
            TestDb.Open();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            int project = Insert("INSERT INTO project (status, prefix, name, description) VALUES (2, 'OK', @n, '')", ("@n", "Okno " + tag));
            // The Select index gives roles 1, 2 and 3 in array order. The shared tag as first name
            // keeps all three users unique to this run.
            User[] users = new[] { "Kierownik", "Tester", "Naprawiacz" }.Select((last, i) =>
            {
                User user = new User { FirstName = tag, LastName = last, UserName = last.ToLower() + tag };
                user.Id = Insert("INSERT INTO user (status, type, user_name, password, salt, first_name, last_name, email) VALUES (2, 3, @u, '', '', @f, @l, '')",
                    ("@u", user.UserName), ("@f", user.FirstName), ("@l", user.LastName));
                TestDb.Scalar("INSERT INTO project_user (project_id, user_id, role) VALUES (@p, @u, @r)", ("@p", project), ("@u", user.Id), ("@r", i + 1));
                return user;
            }).ToArray();
            return (users, NewIncident(users, new Project { Id = project }, "Błąd " + tag));
        }

        static Incident NewIncident(User[] users, Project project, string name)
        {
            Incident incident = new Incident
            {
                Status = IncidentStatus.New, Project = project, Creator = users[1], Assigner = users[1], Assignee = users[0],
                Name = name, Priority = IncidentPriority.Normal, Description = "Opis"
            };
            // Insert writes the incident together with its first status history row. Row and
            // LastStatusChange later read incident.Id, so they depend on Insert having filled it
            // in.
            Assert.True(new Tables.Incident().Insert(incident, new IncidentStatusHistory { Assigner = users[1], Assignee = users[0], StatusAfter = IncidentStatus.New }));
            return incident;
        }

        static object Row(Incident incident, string columns)
        {
            // The columns are joined with commas, and any NULL column is dropped from the string.
            return TestDb.Scalar("SELECT CONCAT_WS(',', " + columns + ") FROM incident WHERE id=@id", ("@id", incident.Id));
        }

        static object LastStatusChange(Incident incident)
        {
            // The newest history row by id is returned. A missing previous status shows as "-".
            return TestDb.Scalar("SELECT CONCAT_WS(',', IFNULL(status_before, '-'), status_after, assigner_id, assignee_id) FROM incident_status_history WHERE incident_id=@id ORDER BY id DESC LIMIT 1", ("@id", incident.Id));
        }

        [Fact]
        public void AssignToUserFormListsTheRolesUsersAndAssignsTheChosenOneOnly()
        {
            var (users, incident) = Project();
            // The form's load handler is called without showing the form. Its autocomplete names
            // are then sorted, so the expected index lists are written in sorted order: Kierownik,
            // Naprawiacz, Tester is 0, 2, 1.
            Func<ProjectRole, string[]> listed = role =>
            {
                using (AssignToUserForm form = new AssignToUserForm { Incident = incident, UsersRole = role })
                {
                    Ui.Call(form, "AssignToUserForm_Load", null, EventArgs.Empty);
                    return Ui.Get<TextBox>(form, "textUser").AutoCompleteCustomSource.Cast<string>().OrderBy(n => n).ToArray();
                }
            };
            Func<int[], string[]> names = indexes => indexes.Select(i => users[i].AutocompleteName).ToArray();
            Assert.Equal(names(new[] { 0, 1 }), listed(ProjectRole.Tester));
            Assert.Equal(names(new[] { 2 }), listed(ProjectRole.Mender));
            Assert.Equal(names(new[] { 0, 2, 1 }), listed(null));

            // As fixing_Click sets it: the manager hands the New incident to a mender.
            incident = new Tables.Incident().GetForShow(new Incident(incident.Id));
            // Before this line the incident is read back with GetForShow, so the dialog works on
            // the stored status and people.
            AssignToUserForm atuf = new AssignToUserForm { Incident = incident, UsersRole = ProjectRole.Mender, NewStatus = IncidentStatus.Fixing };
            DialogResult result = DialogResult.None;
            Ui.Answer(() => result = atuf.ShowDialog(), dialog =>
            {
                // The tester is not a mender, so the name is refused as an unknown user and the
                // incident row is untouched. It still has status 1, with the tester as assigner
                // and the manager as assignee.
                Ui.Get<TextBox>(dialog, "textUser").Text = users[1].AutocompleteName;
                Ui.Click(dialog, "buttonOK");
                Label label = Ui.Get<Label>(dialog, "labelUser");
                Assert.Equal(Color.Red, label.ForeColor);
                Assert.Equal("Podany użytkownik nie istnieje.", Ui.Get<ToolTip>(dialog, "toolTip").GetToolTip(label));
                Assert.Equal("1," + users[1].Id + "," + users[0].Id, Row(incident, "status, assigner_id, assignee_id"));

                // The name padded with spaces is still accepted, which shows it is trimmed before
                // lookup.
                Ui.Get<TextBox>(dialog, "textUser").Text = " " + users[2].AutocompleteName + " ";
                Ui.Click(dialog, "buttonOK");
            });
            Assert.Equal(DialogResult.OK, result);
            // Status 5 is set, with the previous assignee, the manager, now recorded as assigner
            // and the mender as assignee. The latest history row reads 1 to 5.
            Assert.Equal("5," + users[0].Id + "," + users[2].Id, Row(incident, "status, assigner_id, assignee_id"));
            Assert.Equal("1,5," + users[0].Id + "," + users[2].Id, LastStatusChange(incident));
        }

        [Fact]
        public void AddCommentFormSavesTheTrimmedTextAndRejectsAnEmptyOne()
        {
            var (users, incident) = Project();
            AddCommentForm acf = new AddCommentForm { Incident = incident, User = users[2] };
            DialogResult result = DialogResult.None;
            Ui.Answer(() => result = acf.ShowDialog(), dialog =>
            {
                TextBox text = Ui.Get<TextBox>(dialog, "textContent");
                // Text made only of whitespace and a line break counts as empty.
                text.Text = " \r\n ";
                Ui.Click(dialog, "buttonOK");
                Assert.Equal(Color.Red, Ui.Get<Label>(dialog, "labelContent").ForeColor);
                Assert.Equal(DialogResult.None, dialog.DialogResult);

                text.Text = " Pierwsza linia\r\ndruga ";
                Ui.Click(dialog, "buttonOK");
            });
            Assert.Equal(DialogResult.OK, result);
            // Only the outer spaces are trimmed, and the line break inside the comment is kept.
            Assert.Equal("Pierwsza linia\r\ndruga|" + users[2].Id, TestDb.Scalar("SELECT GROUP_CONCAT(content, '|', user_id) FROM incident_comment WHERE incident_id=@id", ("@id", incident.Id)));
        }

        [Fact]
        public void StatusHistoryReadsEachKindOfChangeInItsOwnWords()
        {
            var (users, incident) = Project();
            Tables.Incident db = new Tables.Incident();
            incident.Assignee = users[1];
            // ChangeAssignee takes the acting user as its second argument and the new assignee
            // from the incident, as the "users[0] przypisał" line below shows.
            Assert.True(db.ChangeAssignee(incident, users[0]));
            incident.Assigner = users[1];
            incident.Assignee = users[2];
            Assert.True(db.AssignAndChangeStatus(incident, IncidentStatus.Fixing));
            incident.Status = IncidentStatus.Fixing;
            incident.Assigner = incident.Assignee;
            // The assignee stays users[2], and this history line carries no assignment clause.
            Assert.True(db.AssignAndChangeStatus(incident, IncidentStatus.Resolved));

            // The history comes back newest first and ends with the creation row that Insert
            // wrote.
            Assert.Equal(new[]
            {
                users[2].FullName + " zmienił(a) status z [W naprawie] na [Rozwiązany].",
                users[1].FullName + " zmienił(a) status z [Nowy] na [W naprawie] i przypisał go do " + users[2].FullName + ".",
                users[0].FullName + " przypisał incydent do " + users[1].FullName + ".",
                users[1].FullName + " utworzył(a) incydent.",
            }, new Tables.IncidentHistory().GetStatusHistoryByIncydent(incident).Select(h => h.ToString()));
        }


        [Fact]
        public void IncidentFormWalksTheWorkflowInTabsAndAddsAttachments()
        {
            var (users, b) = Project();
            Incident a = NewIncident(users, b.Project, "Drugi " + b.Name);
            // A folder of its own, so the file dialog lists one file.
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zrzut " + b.Id)).FullName, "zrzut " + b.Id + ".txt");
            // The file sits in its own temporary folder. root is used as the base path for stored
            // attachments.
            File.WriteAllText(file, "log " + b.Id);
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mrbuggy " + b.Id)).FullName;
            using (IncidentForm form = new IncidentForm { User = users[0] })
            {
                // rootPath is set before the form is shown, so attachments are copied under the
                // temporary root.
                Ui.Set(form, "rootPath", root);
                form.Show();
                form.ShowIncident(new Incident(a.Id));
                // Incident a opens in tab 0 and b opens in tab 1.
                form.ShowIncident(new Incident(b.Id));
                TabControl tab = Ui.Get<TabControl>(form, "tab");
                tab.SelectedIndex = 0;
                // What the selected tab shows: its page and its history list.
                Func<SplitContainer> shown = () => { Application.DoEvents(); return (SplitContainer)tab.SelectedTab.Controls[0]; };
                Func<ListView> historyList = () => (ListView)shown().Panel2.Controls[0].Controls[0];
                Func<string, string> page = id => ((WebBrowser)shown().Panel1.Controls[0]).Document.All[id].InnerText;
                // The user is switched and the incident reloaded, then the actions whose toolbar
                // button and menu item are both enabled are listed in a fixed order.
                Func<User, string> buttonsFor = user =>
                {
                    Ui.Set(form, "user", user);
                    Ui.Call(form, "LoadIncident");
                    return string.Join(" ", "New InfoNeeded Duplicate NoRequirement Fixing Resolved Retest CloseFixed CloseDuplicate CloseNoRequirement Question".Split(' ')
                        .Where(name => Ui.Get<ToolStripButton>(form, "button" + name).Enabled && Ui.Get<ToolStripMenuItem>(form, "menu" + name).Enabled));
                };
                // The handler is invoked, and the user dialog it opens is answered.
                Action<string, User> assign = (handler, user) => Ui.Answer(() => Ui.Call(form, handler, null, EventArgs.Empty), dialog =>
                {
                    Ui.Get<TextBox>(dialog, "textUser").Text = user.AutocompleteName;
                    Ui.Click(dialog, "buttonOK");
                });
                Action<string> call = handler => Ui.Call(form, handler, null, EventArgs.Empty);

                Assert.Equal(a.Name, page("name"));
                // The manager on a New incident may ask for information, reject it, or send it for
                // fixing.
                Assert.Equal("InfoNeeded Duplicate NoRequirement Fixing", buttonsFor(users[0]));
                assign("infoNeeded_Click", users[1]);
                Assert.Equal("Potrzebne informacje", page("status"));
                // Once asked for information, the tester may only send it back to New or close it.
                // new_Click gives it back to the manager.
                Assert.Equal("New CloseNoRequirement", buttonsFor(users[1]));
                call("new_Click");
                Assert.Equal("Nowy|" + users[0].FullName, page("status") + "|" + page("assignee"));
                // Closing tab a leaves b's tab selected and visible.
                call("closeTab_Click");
                Assert.True(tab.SelectedTab.Visible);

                Assert.Equal(b.Name, page("name"));
                // The mender may resolve a fixing incident. After that only Retest remains, which
                // goes to the tester, who may send it back, close it or ask. Once closed it allows
                // no action and is stored as status 8.
                assign("fixing_Click", users[2]);
                Assert.Equal("InfoNeeded Resolved Question", buttonsFor(users[2]));
                call("resolved_Click");
                Assert.Equal("Retest", buttonsFor(users[2]));
                assign("retest_Click", users[1]);
                Assert.Equal("Fixing CloseFixed Question", buttonsFor(users[1]));
                call("closeFixed_Click");
                Assert.Equal("", buttonsFor(users[1]));
                Assert.Equal("Zamknięty (naprawiony)|" + users[1].FullName, page("status") + "|" + page("assignee"));
                Assert.Equal("8," + users[1].Id + "," + users[1].Id, Row(b, "status, assigner_id, assignee_id"));

                // Not the folder Mono remembers in ~/.mono, which may no longer exist.
                Ui.Get<OpenFileDialog>(form, "openFileDialog").InitialDirectory = Path.GetDirectoryName(file);
                // The file dialog is answered by typing the full path into its name box and
                // pressing its open button.
                Ui.Answer(() => call("addAttachment_Click"), dialog =>
                {
                    OpenFileDialog open = Ui.Get<OpenFileDialog>(form, "openFileDialog");
                    Ui.Get<ComboBox>(open, "fileNameComboBox").Text = file;
                    Ui.Click(open, "openSaveButton");
                });
                object id = TestDb.Scalar("SELECT id FROM incident_attachment WHERE incident_id=@id AND file_name=@f", ("@id", b.Id), ("@f", Path.GetFileName(file)));
                // The copy is stored as root/attachments/<incident id>/<attachment id> with the
                // original extension. For incident 42 with attachment 7 that is
                // attachments/42/7.txt.
                Assert.Equal("log " + b.Id, File.ReadAllText(Path.Combine(root, "attachments", b.Id.ToString(), id + ".txt")));
                Assert.Equal(Path.GetFileName(file), page("attachments"));

                string[] history = historyList().Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
                // The six entries are creation, fixing, resolved, retest, the close, and the added
                // file.
                Assert.Equal(6, history.Length);
                Assert.Contains(users[1].FullName + " zmienił(a) status z [Do ponownych testów] na [Zamknięty (naprawiony)].", history);
                Assert.Contains(users[1].FullName + " dodał(a) plik \"" + Path.GetFileName(file) + "\"", history);

                // Closing the rightmost tab, then the only one, with the focus in its history list.
                Action closeWithFocusInHistory = () => { form.ActiveControl = historyList(); call("closeTab_Click"); };
                // Incident a is reopened as the rightmost tab. Closing it with focus inside its
                // history list returns to b, and closing b, the last tab, hides the form.
                form.ShowIncident(new Incident(a.Id));
                closeWithFocusInHistory();
                Assert.Equal(b.Name, page("name"));
                closeWithFocusInHistory();
                Assert.False(form.Visible);
            }
            // Both temporary folders are removed once the form is disposed.
            Directory.Delete(root, true);
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
