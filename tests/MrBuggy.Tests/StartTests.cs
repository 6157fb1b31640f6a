/*
 * Starts MainForm as the program does, by calling MainForm_Load and answering each modal form it
 * opens in turn. The tests cover first-run setup, remembered settings and window position, a plain
 * user's tabs, and a second start ending quietly. InOwnFolder gives each run an empty temporary
 * working folder for the configuration file. Afterwards it reopens MySQLDatabase.Instance on the
 * test database, which a startup may have pointed elsewhere. The answers passed to Start must
 * follow the order the forms appear: splash, connection dialogs, administrator form, then login
 * dialogs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MrBuggy.Classes;
using MrBuggy.Models;
using Xunit;

namespace MrBuggy.Tests
{
    public class StartTests
    {
        static void Fill(Form form, params (string, string)[] texts)
        {
            // Fields not listed keep their text, so the retry answers below change only the field
            // that was wrong.
            foreach (var (field, text) in texts) Ui.Get<TextBox>(form, field).Text = text;
        }

        /// <summary>Runs body in a folder of its own (MainForm keeps MrBuggy.cfg in the current one).</summary>
        static void InOwnFolder(Action body)
        {
            // The current folder is restored in finally, even when the body fails, before the
            // temporary folder and its contents are deleted, so the folder being removed is no
            // longer the current one.
            string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "mrbuggy_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try { body(); }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
                Assert.True(MySQLDatabase.Instance.Open(TestDb.User, TestDb.Password, TestDb.Host, MySQLDatabase.DEFAULT_PORT, TestDb.Name));
            }
        }

        static MainForm Start(params Action<Form>[] answers)
        {
            MainForm form = new MainForm();
            // Each answer handles the next modal form that opens during MainForm_Load, so the list
            // must follow that order exactly.
            Ui.Answer(() => Ui.Call(form, "MainForm_Load", null, EventArgs.Empty), answers);
            return form;
        }

        [Fact]
        public void FirstStartConnectsMakesTablesAndAdministratorLogsInAndNextStartRemembersAll()
        {
            TestDb.Open();
            string db = TestDb.Name + "_first";
            // The suffixed database is dropped first, so one left by an earlier failed run does no
            // harm, and it is dropped again at the end.
            TestDb.Execute(null, "DROP DATABASE IF EXISTS " + db + "; CREATE DATABASE " + db + " CHARACTER SET utf8;");
            InOwnFolder(() =>
            {
                // No MrBuggy.cfg: the default root login fails, so the connection dialog comes; it comes again
                // while the password or the port is wrong.
                MainForm form = Start(splash => { },
                    conn => { Fill(conn, ("textUserName", TestDb.User), ("textPassword", "zle"), ("textHost", TestDb.Host), ("textDBName", db)); Ui.Click(conn, "buttonOK"); },
                    conn => { Fill(conn, ("textPassword", TestDb.Password), ("textPort", "1")); Ui.Click(conn, "buttonOK"); },
                    conn => { Fill(conn, ("textPort", MySQLDatabase.DEFAULT_PORT)); Ui.Get<CheckBox>(conn, "checkCreateTables").Checked = true; Ui.Click(conn, "buttonOK"); },
                    admin =>
                    {
                        // The first OK lacks a first name, so the administrator form stays open
                        // with that label red. Adding the name lets it save.
                        Fill(admin, ("textUserName", "szef"), ("textPassword", "tajne"), ("textRepeatPassword", "tajne"), ("textLastName", "Kowalski"), ("textEmail", "jan@firma.pl"));
                        Ui.Click(admin, "buttonOK");
                        Assert.Equal(DialogResult.None, admin.DialogResult);
                        Assert.Equal(Color.Red, Ui.Get<Label>(admin, "labelFirstName").ForeColor);
                        Fill(admin, ("textFirstName", "Jan"));
                        Ui.Click(admin, "buttonOK");
                    },
                    login => { Assert.Equal("szef", Ui.Get<TextBox>(login, "textUserName").Text); Fill(login, ("textPassword", "zle")); Ui.Click(login, "buttonOK"); },
                    login => { Fill(login, ("textPassword", "")); Ui.Click(login, "buttonOK"); Assert.Equal(Color.Red, Ui.Get<Label>(login, "labelPassword").ForeColor); Fill(login, ("textPassword", "tajne")); Ui.Click(login, "buttonOK"); });
                // Two login answers come before this point. The first shows the new user name
                // already filled and gives a wrong password. The second is rejected in the dialog
                // on an empty password and then succeeds. The saved administrator has the
                // SuperAdministrator type and Active status, and the user button shows last name
                // then first name.
                Assert.Equal(1L, Convert.ToInt64(TestDb.Execute(db, "SELECT COUNT(*) FROM user WHERE user_name='szef' AND type=@t AND status=@s", ("@t", UserType.SuperAdministrator.Id), ("@s", UserStatus.Active.Id))));
                Assert.Equal("Kowalski Jan", Ui.Get<ToolStripDropDownButton>(form, "buttonUser").Text);
                form.Dispose();

                // Next start: MrBuggy.cfg connects at once, the administrator exists, the name is remembered.
                form = Start(splash => { }, login => { Assert.Equal("szef", Ui.Get<TextBox>(login, "textUserName").Text); Fill(login, ("textPassword", "tajne")); Ui.Click(login, "buttonOK"); });
                Assert.Equal("szef", Ui.Get<Models.User>(form, "user").UserName);
                form.Dispose();
            });
            TestDb.Execute(null, "DROP DATABASE " + db);
        }

        [Fact]
        public void OptionsForgetTheUserNameAndTheWindowComesBackWhereItWas()
        {
            TestDb.Open();
            Models.User admin = new Models.User { UserName = "opcje" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Ola", LastName = "Nowak", Email = "ola@firma.pl", Status = UserStatus.Active };
            admin.GeneratePassword("haslo");
            Assert.True(new Tables.User().InsertAdministrator(admin));
            InOwnFolder(() =>
            {
                // The configuration is written before the start with the test database credentials
                // and the last user name. The login dialog therefore reads from this file what it
                // offers.
                Settings cfg = new Settings("MrBuggy.cfg", "KEY_HERE", "IV__HERE");
                cfg.Set("db_user", TestDb.User);
                cfg.Set("db_pass", TestDb.Password);
                cfg.Set("db_name", TestDb.Name);
                cfg.Set("last_user_name", admin.UserName);
                cfg.Save();
                Action<Form> login = dlg => { Fill(dlg, ("textUserName", admin.UserName), ("textPassword", "haslo")); Ui.Click(dlg, "buttonOK"); };

                MainForm form = Start(splash => { }, login);
                // The remember option is cleared, and the closing handler is called directly
                // because the form was never shown. It must store both the option and the bounds
                // set just before.
                Ui.Answer(() => Ui.Call(form, "menuOptions_Click", null, EventArgs.Empty),
                    options => { Ui.Get<CheckBox>(options, "checkRememberLastUserName").Checked = false; Ui.Click(options, "buttonOK"); });
                form.Bounds = new Rectangle(40, 30, 700, 450);
                Ui.Call(form, "MainForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                form.Dispose();

                // On the next start the user name box is empty and the window gets back the exact
                // rectangle.
                form = Start(splash => { }, dlg => { Assert.Equal("", Ui.Get<TextBox>(dlg, "textUserName").Text); login(dlg); });
                Assert.Equal(new Rectangle(40, 30, 700, 450), form.Bounds);
                form.Dispose();
            });
        }

        [Fact]
        public void AUserWhoManagesNoProjectSeesOnlyTheIncidentsPage()
        {
            TestDb.Open();
            Models.User user = new Models.User { UserName = "zwykly" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Ewa", LastName = "Lis", Email = "ewa@firma.pl", Status = UserStatus.Active, Type = UserType.User };
            user.GeneratePassword("haslo");
            Assert.True(new Tables.User().Insert(user));
            // The same person is also inserted as an administrator under a suffixed name, so the
            // database has an administrator. The name is then set back so the plain account is the
            // one that logs in.
            user.UserName += "_admin";
            Assert.True(new Tables.User().InsertAdministrator(user));
            user.UserName = user.UserName.Replace("_admin", "");
            InOwnFolder(() =>
            {
                Settings cfg = new Settings("MrBuggy.cfg", "KEY_HERE", "IV__HERE");
                cfg.Set("db_user", TestDb.User);
                cfg.Set("db_pass", TestDb.Password);
                cfg.Set("db_name", TestDb.Name);
                cfg.Save();
                MainForm form = Start(splash => { }, dlg => { Fill(dlg, ("textUserName", user.UserName), ("textPassword", "haslo")); Ui.Click(dlg, "buttonOK"); });
                TabControl tab = Ui.Get<TabControl>(form, "tab");
                // A user who manages no project is left with only the incidents tab, and that tab
                // is the selected one.
                Assert.Equal(new[] { Ui.Get<TabPage>(form, "tabIncidents") }, tab.TabPages.Cast<TabPage>());
                // The page's own flag in Mono (Visible also asks the form, which is not shown here).
                Assert.True(Ui.Get<bool>(tab.SelectedTab, "is_visible"));
                form.Dispose();
            });
        }

        [Fact]
        public void ASecondStartWhileMrBuggyRunsEndsQuietly()
        {
            using (Form running = new Form { Text = "Mr Buggy" })
            {
                // A shown form with MainForm's title is what the second process must find.
                // DoEvents lets the window appear before that process starts.
                running.Show();
                Application.DoEvents();
                ProcessStartInfo info = new ProcessStartInfo("mono", "MrBuggy.exe") { WorkingDirectory = Path.GetDirectoryName(typeof(MainForm).Assembly.Location), UseShellExecute = false, RedirectStandardError = true };
                // These environment variables are set for the child process only.
                info.EnvironmentVariables["MONO_IOMAP"] = "all";
                info.EnvironmentVariables["MONO_BROWSER_ENGINE"] = "webkit";
                using (Process second = Process.Start(info))
                {
                    // The wait is capped at 60 seconds and a hung process is killed, so a second
                    // instance that stays open fails the test instead of blocking it. Ending
                    // quietly means exit code 0 and no error output.
                    bool exited = second.WaitForExit(60000);
                    if (!exited) second.Kill();
                    Assert.True(exited);
                    Assert.Equal(0, second.ExitCode);
                    Assert.Equal("", second.StandardError.ReadToEnd());
                }
            }
        }
    }
}
