using System;
using System.Drawing;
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
            User[] users = new[] { "Kierownik", "Tester", "Naprawiacz" }.Select((last, i) =>
            {
                User user = new User { FirstName = tag, LastName = last, UserName = last.ToLower() + tag };
                user.Id = Insert("INSERT INTO user (status, type, user_name, password, salt, first_name, last_name, email) VALUES (2, 3, @u, '', '', @f, @l, '')",
                    ("@u", user.UserName), ("@f", user.FirstName), ("@l", user.LastName));
                TestDb.Scalar("INSERT INTO project_user (project_id, user_id, role) VALUES (@p, @u, @r)", ("@p", project), ("@u", user.Id), ("@r", i + 1));
                return user;
            }).ToArray();
            Incident incident = new Incident
            {
                Status = IncidentStatus.New, Project = new Project { Id = project }, Creator = users[1], Assigner = users[1], Assignee = users[0],
                Name = "Błąd " + tag, Priority = IncidentPriority.Normal, Description = "Opis"
            };
            Assert.True(new Tables.Incident().Insert(incident, new IncidentStatusHistory { Assigner = users[1], Assignee = users[0], StatusAfter = IncidentStatus.New }));
            return (users, incident);
        }

        static object Row(Incident incident, string columns)
        {
            return TestDb.Scalar("SELECT CONCAT_WS(',', " + columns + ") FROM incident WHERE id=@id", ("@id", incident.Id));
        }

        static object LastStatusChange(Incident incident)
        {
            return TestDb.Scalar("SELECT CONCAT_WS(',', IFNULL(status_before, '-'), status_after, assigner_id, assignee_id) FROM incident_status_history WHERE incident_id=@id ORDER BY id DESC LIMIT 1", ("@id", incident.Id));
        }

        [Fact]
        public void AssignToUserFormListsTheRolesUsersAndAssignsTheChosenOneOnly()
        {
            var (users, incident) = Project();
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
            AssignToUserForm atuf = new AssignToUserForm { Incident = incident, UsersRole = ProjectRole.Mender, NewStatus = IncidentStatus.Fixing };
            DialogResult result = DialogResult.None;
            Ui.Answer(() => result = atuf.ShowDialog(), dialog =>
            {
                Ui.Get<TextBox>(dialog, "textUser").Text = users[1].AutocompleteName;
                Ui.Click(dialog, "buttonOK");
                Label label = Ui.Get<Label>(dialog, "labelUser");
                Assert.Equal(Color.Red, label.ForeColor);
                Assert.Equal("Podany użytkownik nie istnieje.", Ui.Get<ToolTip>(dialog, "toolTip").GetToolTip(label));
                Assert.Equal("1," + users[1].Id + "," + users[0].Id, Row(incident, "status, assigner_id, assignee_id"));

                Ui.Get<TextBox>(dialog, "textUser").Text = " " + users[2].AutocompleteName + " ";
                Ui.Click(dialog, "buttonOK");
            });
            Assert.Equal(DialogResult.OK, result);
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
                text.Text = " \r\n ";
                Ui.Click(dialog, "buttonOK");
                Assert.Equal(Color.Red, Ui.Get<Label>(dialog, "labelContent").ForeColor);
                Assert.Equal(DialogResult.None, dialog.DialogResult);

                text.Text = " Pierwsza linia\r\ndruga ";
                Ui.Click(dialog, "buttonOK");
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Pierwsza linia\r\ndruga|" + users[2].Id, TestDb.Scalar("SELECT GROUP_CONCAT(content, '|', user_id) FROM incident_comment WHERE incident_id=@id", ("@id", incident.Id)));
        }

        [Fact]
        public void StatusHistoryReadsEachKindOfChangeInItsOwnWords()
        {
            var (users, incident) = Project();
            Tables.Incident db = new Tables.Incident();
            incident.Assignee = users[1];
            Assert.True(db.ChangeAssignee(incident, users[0]));
            incident.Assigner = users[1];
            incident.Assignee = users[2];
            Assert.True(db.AssignAndChangeStatus(incident, IncidentStatus.Fixing));
            incident.Status = IncidentStatus.Fixing;
            incident.Assigner = incident.Assignee;
            Assert.True(db.AssignAndChangeStatus(incident, IncidentStatus.Resolved));

            Assert.Equal(new[]
            {
                users[2].FullName + " zmienił(a) status z [W naprawie] na [Rozwiązany].",
                users[1].FullName + " zmienił(a) status z [Nowy] na [W naprawie] i przypisał go do " + users[2].FullName + ".",
                users[0].FullName + " przypisał incydent do " + users[1].FullName + ".",
                users[1].FullName + " utworzył(a) incydent.",
            }, new Tables.IncidentHistory().GetStatusHistoryByIncydent(incident).Select(h => h.ToString()));
        }
    }
}
