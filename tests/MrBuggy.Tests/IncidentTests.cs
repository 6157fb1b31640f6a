/*
 * Drives the incident forms against a live test database and checks the rows they write. The
 * helpers insert users, projects and incidents directly with SQL. Each name ends in a GUID
 * fragment, so tests can share one database without colliding. Every test then opens a form,
 * answers its dialog through Ui, and reads back single values built with CONCAT_WS or
 * GROUP_CONCAT. MainForm gets the same treatment with its filters and owner-drawn cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MrBuggy.Models;
using Xunit;

namespace MrBuggy.Tests
{
    public class IncidentTests
    {
        static long Id(string sql, params (string, object)[] parameters)
        {
            // LAST_INSERT_ID is kept per connection, so it is appended to the same command as the
            // insert to be sure it returns that insert's id.
            return Convert.ToInt64(TestDb.Scalar(sql + "; SELECT LAST_INSERT_ID()", parameters));
        }

        /// <summary>An active ordinary user; its names are unique per call.</summary>
        static Models.User NewUser(string first)
        {
            // Eight hex characters from a new GUID make the user name and last name unique on
            // every call.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Models.User user = new Models.User { UserName = "u" + tag, FirstName = first, LastName = "L" + tag, Type = UserType.User };
            user.Id = (int)Id("INSERT INTO user (status, type, user_name, password, salt, first_name, last_name, email) VALUES (2, 3, @u, '', '', @f, @l, 'x@y.pl')",
                ("@u", user.UserName), ("@f", user.FirstName), ("@l", user.LastName));
            return user;
        }

        /// <summary>An active project whose first member is its manager, the rest testers.</summary>
        static Models.Project NewProject(params Models.User[] members)
        {
            string name = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Models.Project project = new Models.Project { Name = name, Prefix = name };
            project.Id = (int)Id("INSERT INTO project (status, prefix, name, description) VALUES (2, @n, @n, '')", ("@n", name));
            for (int i = 0; i < members.Length; i++)
            {
                // Scalar is used here only to run the insert, and its result is ignored. The
                // manager is always whichever user is passed first.
                TestDb.Scalar("INSERT INTO project_user (project_id, user_id, role) VALUES (@p, @u, @r)", ("@p", project.Id), ("@u", members[i].Id), ("@r", i == 0 ? 1 : 2));
            }
            return project;
        }

        static long NewIncident(Models.Project project, Models.User assignee, int status)
        {
            // The creator, assigner and assignee are all the same user. The name is 'Stary' and
            // the priority is 3, which the edit test expects to read as "Normalny".
            return Id("INSERT INTO incident (status, project_id, creator_id, assigner_id, assignee_id, name, priority, description) VALUES (@s, @p, @a, @a, @a, 'Stary', 3, 'opis')",
                ("@s", status), ("@p", project.Id), ("@a", assignee.Id));
        }

        static object Row(string sql, long id)
        {
            return TestDb.Scalar(sql, ("@id", id));
        }

        [Fact]
        public void AddIncidentGoesNewToTheManagerAndRejectsAMissingName()
        {
            TestDb.Open();
            Models.User manager = NewUser("Kierownik"), creator = NewUser("Tester");
            // The form opens on the second project, which has no environments, so the environment
            // list holds only the empty entry. Choosing the first project reloads the list with
            // "Linux".
            Models.Project first = NewProject(manager, creator), second = NewProject(manager, creator);
            long environment = Id("INSERT INTO project_environment (project_id, name) VALUES (@p, 'Linux')", ("@p", first.Id));

            AddIncidentForm form = new AddIncidentForm();
            form.Incident = new Models.Incident { Creator = creator, Project = second };
            DialogResult result = DialogResult.None;
            Ui.Answer(() => result = form.ShowDialog(), dlg =>
            {
                ComboBox project = Ui.Get<ComboBox>(dlg, "comboProject"), env = Ui.Get<ComboBox>(dlg, "comboEnvironment");
                Assert.Equal(second.Name, project.Text);
                Assert.Equal(new object[] { "" }, env.Items.Cast<object>());
                project.SelectedIndex = project.Items.IndexOf(first.Name);
                Assert.Equal(new object[] { "", "Linux" }, env.Items.Cast<object>());
                env.SelectedIndex = 1;
                // A name made only of spaces counts as missing. OK leaves DialogResult at None and
                // turns labelName red.
                Ui.Get<TextBox>(dlg, "textName").Text = "   ";
                Ui.Click(dlg, "buttonOK");
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.Equal(Color.Red, Ui.Get<Label>(dlg, "labelName").ForeColor);

                Ui.Get<TextBox>(dlg, "textName").Text = " Nie działa zapis ";
                // Priority index 5 is saved as priority 6, and the spaces around the name are
                // trimmed before saving.
                Ui.Get<ComboBox>(dlg, "comboPriority").SelectedIndex = 5;
                Ui.Get<TextBox>(dlg, "textDescription").Text = "Kroki: zapisz";
                Ui.Click(dlg, "buttonOK");
            });

            Assert.Equal(DialogResult.OK, result);
            long id = form.Incident.Id;
            // CONCAT_WS skips NULLs, so the empty component drops out of the expected string.
            // Status 1 with the manager as assignee shows that a new incident goes to the
            // project's manager, while the creator is recorded as assigner.
            Assert.Equal("1 " + first.Id + " " + creator.Id + " " + creator.Id + " " + manager.Id + " Nie działa zapis 6 " + environment + " Kroki: zapisz",
                Row("SELECT CONCAT_WS(' ', status, project_id, creator_id, assigner_id, assignee_id, name, priority, project_environment_id, project_component_id, description) FROM incident WHERE id=@id", id));
            // Exactly one history row has no previous status. It records the creator handing the
            // incident to the manager with status 1.
            Assert.Equal(creator.Id + " " + manager.Id + " 1 1", Row("SELECT CONCAT_WS(' ', assigner_id, assignee_id, status_after, COUNT(*)) FROM incident_status_history WHERE incident_id=@id AND status_before IS NULL", id));
        }

        [Fact]
        public void EditIncidentSavesTheChangesWithAHistoryRowEach()
        {
            TestDb.Open();
            Models.User manager = NewUser("Kierownik");
            Models.Project project = NewProject(manager);
            long environment = Id("INSERT INTO project_environment (project_id, name) VALUES (@p, 'Windows')", ("@p", project.Id));
            long id = NewIncident(project, manager, 1);

            EditIncidentForm form = new EditIncidentForm();
            // Only the id is given, and the name "Stary" and priority "Normalny" asserted inside
            // the dialog are loaded from the database.
            form.Incident = new Models.Incident((int)id);
            Ui.Answer(() => form.ShowDialog(), dlg =>
            {
                Assert.Equal("Stary", Ui.Get<TextBox>(dlg, "textName").Text);
                Assert.Equal("Normalny", Ui.Get<ComboBox>(dlg, "comboPriority").Text);
                Ui.Get<TextBox>(dlg, "textName").Text = "Nowy";
                // Priority index 3 is saved as 4, and environment index 1 is "Windows", index 0
                // being the empty entry.
                Ui.Get<ComboBox>(dlg, "comboPriority").SelectedIndex = 3;
                Ui.Get<ComboBox>(dlg, "comboEnvironment").SelectedIndex = 1;
                Ui.Click(dlg, "buttonOK");
            });

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("Nowy 4 " + environment + " opis", Row("SELECT CONCAT_WS(' ', name, priority, project_environment_id, description) FROM incident WHERE id=@id", id));
            // Each changed field gets one history row, ordered by type: 1 for the name, 2 for the
            // priority, and 3 for the environment, whose old side is empty. The description was
            // not changed, so it has no row. The rows are written with the manager's id.
            Assert.Equal("1:Stary>Nowy|2:3>4|3:>" + environment,
                Row("SELECT GROUP_CONCAT(type, ':', field1, '>', field2 ORDER BY type SEPARATOR '|') FROM incident_history WHERE incident_id=@id AND user_id=" + manager.Id, id));
        }

        [Fact]
        public void ChangeAssigneeTakesOnlyAProjectMember()
        {
            TestDb.Open();
            Models.User manager = NewUser("Kierownik"), tester = NewUser("Tester"), outsider = NewUser("Obcy");
            Models.Project project = NewProject(manager, tester);
            long id = NewIncident(project, manager, 5);

            ChangeAssigneeForm form = new ChangeAssigneeForm();
            // The incident is passed in memory with status Fixing, which is stored as 5.
            form.Incident = new Models.Incident((int)id) { Project = project, Status = IncidentStatus.Fixing, Assignee = manager, Name = "Stary" };
            form.User = manager;
            Ui.Answer(() => form.ShowDialog(), dlg =>
            {
                TextBox text = Ui.Get<TextBox>(dlg, "textAssignee");
                // The box starts with the current assignee, and its autocomplete list offers the
                // project's members.
                Assert.Equal(manager.AutocompleteName, text.Text);
                Assert.Contains(tester.AutocompleteName, text.AutoCompleteCustomSource.Cast<string>());
                // A user who is not a member of the project is refused. The dialog stays open and
                // labelAssignee turns red.
                text.Text = outsider.AutocompleteName;
                Ui.Click(dlg, "buttonOK");
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.Equal(Color.Red, Ui.Get<Label>(dlg, "labelAssignee").ForeColor);
                text.Text = tester.AutocompleteName;
                Ui.Click(dlg, "buttonOK");
            });

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal((long)tester.Id, Convert.ToInt64(Row("SELECT assignee_id FROM incident WHERE id=@id", id)));
            // Changing only the assignee still writes a status history row, with the status
            // unchanged at 5 on both sides and form.User as assigner.
            Assert.Equal(manager.Id + " " + tester.Id + " 5 5", Row("SELECT CONCAT_WS(' ', assigner_id, assignee_id, status_before, status_after) FROM incident_status_history WHERE incident_id=@id", id));
        }

        [Fact]
        public void IncidentListFiltersByAssigneeStatusAndProjectAndDrawsItsIcons()
        {
            TestDb.Open();
            Models.User me = NewUser("Ja"), other = NewUser("Inny");
            // The user "me" manages p1, tests p2 and is not a member of p3. So "elsewhere" must
            // never show, and "fixing" and "inP2" show only through project membership.
            Models.Project p1 = NewProject(me, other), p2 = NewProject(other, me), p3 = NewProject(other);
            long mine = NewIncident(p1, me, 1), fixing = NewIncident(p1, other, 5), inP2 = NewIncident(p2, other, 1), elsewhere = NewIncident(p3, other, 1);

            MainForm main = new MainForm();
            // As Authorization leaves them: the user with its projects, and the project combo
            // with userProjects running parallel to it.
            me.Projects = new Tables.ProjectUser().GetListByUser(me);
            // The lists are filled in by hand the way the login leaves them. The null at the head
            // of userProjects lines up with the combo's first item.
            Ui.Set(main, "user", me);
            Ui.Get<List<Models.Project>>(main, "userProjects").Add(null);
            ToolStripComboBox projects = Ui.Get<ToolStripComboBox>(main, "comboUserProjects");
            foreach (ProjectUser pu in me.Projects.Values)
            {
                projects.Items.Add(pu.Project.Name);
                Ui.Get<List<Models.Project>>(main, "userProjects").Add(pu.Project);
            }
            ToolStripComboBox assignee = Ui.Get<ToolStripComboBox>(main, "comboAssigne"), status = Ui.Get<ToolStripComboBox>(main, "comboIncidentStatus");
            ListView list = Ui.Get<ListView>(main, "listIncidents");
            // Each row text is the project prefix, a dash and the incident id. NewProject prefixes
            // contain no dash, so part 1 is always the id.
            Func<long[]> shown = () => list.Items.Cast<ListViewItem>().Select(i => long.Parse(i.Text.Split('-')[1])).OrderBy(i => i).ToArray();

            assignee.SelectedIndex = 0;
            status.SelectedIndex = 0;
            projects.SelectedIndex = 0;
            // With every filter at index 0, the incidents of all of my projects are listed, and
            // the one from p3 is left out.
            Assert.Equal(new[] { mine, fixing, inP2 }, shown());
            assignee.SelectedIndex = 1;
            // Assignee index 1 leaves only "mine", the one incident assigned to me. Index 2 with
            // p1 chosen leaves "fixing", assigned to the other user.
            Assert.Equal(new[] { mine }, shown());
            projects.SelectedIndex = projects.Items.IndexOf(p1.Name);
            assignee.SelectedIndex = 2;
            Assert.Equal(new[] { fixing }, shown());
            projects.SelectedIndex = projects.Items.IndexOf(p2.Name);
            // Changing the project keeps assignee index 2, so p2 shows only its incident assigned
            // to the other user.
            Assert.Equal(new[] { inP2 }, shown());
            projects.SelectedIndex = 0;
            assignee.SelectedIndex = 0;
            status.SelectedIndex = 5;
            // Status index 5 leaves only the incident stored with status 5, and its status cell
            // reads "W naprawie".
            Assert.Equal(new[] { fixing }, shown());
            Assert.Equal("W naprawie", list.Items[0].SubItems[1].Text);

            // The owner-drawn status and priority cells draw the icon of the row's id.
            Assert.Equal(11, Ui.Get<ImageList>(main, "imageIncidentStatus").Images.Count);
            // The list holds six priority images, one per priority up to 6, the value the add test
            // saves.
            Assert.Equal(6, Ui.Get<ImageList>(main, "imageIncidentPriority").Images.Count);
            using (Bitmap bitmap = new Bitmap(200, 20))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Both owner-drawn columns are drawn into an off-screen 200 by 20 bitmap. The test
                // passes as long as drawing does not throw.
                foreach (int column in new[] { 1, 2 })
                {
                    Ui.Call(main, "listIncidents_DrawSubItem", list, new DrawListViewSubItemEventArgs(graphics, new Rectangle(0, 0, 200, 20), list.Items[0], list.Items[0].SubItems[column], 0, column, list.Columns[column], ListViewItemStates.Default));
                }
            }
            // The main form is disposed by hand because it is not wrapped in using.
            main.Dispose();
        }
    }
}
