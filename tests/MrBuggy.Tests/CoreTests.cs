/*
 * Tests the core helpers against a real database and real controls. They cover the settings store
 * and its encrypted file, the MD5 and SHA1 helpers measured against MySQL's own functions, e-mail
 * validation, column sorting in the component list, and schema creation on an empty, a partial and
 * a full database. TestDb.Open is called first wherever the database is needed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MrBuggy.Classes;
using Xunit;

namespace MrBuggy.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SettingsRoundTripThroughTheEncryptedFileAndRejectAnUnreadableOne()
        {
            string file = Path.GetTempFileName();
            Settings settings = new Settings(file, "KEY_HERE", "IV__HERE");
            settings.Set("db_host", "localhost");
            settings.Set("remember_last_user_name", bool.FalseString);
            settings.Set("main_window_left", "120");
            settings.Save();
            // The saved file must not show any value in readable form.
            Assert.DoesNotContain("localhost", File.ReadAllText(file));

            Settings loaded = new Settings(file, "KEY_HERE", "IV__HERE");
            // This value is set before Load and is not in the file, so it must still be there
            // after loading.
            loaded.Set("db_name", "kept");
            Assert.True(loaded.Load());
            Assert.Equal("localhost", loaded.GetAsString("db_host", ""));
            Assert.False(loaded.GetAsBool("remember_last_user_name", true));
            Assert.Equal(120, loaded.GetAsInt("main_window_left", 0));
            Assert.Equal("kept", loaded.GetAsString("db_name", ""));
            // A key that was never saved returns the default passed in, here 508.
            Assert.Equal(508, loaded.GetAsInt("main_window_height", 508));

            // Load returns false, rather than throwing, both for a file that is not in the
            // encrypted format and for a file that no longer exists.
            File.WriteAllText(file, "db_host=plain text, not encrypted");
            Assert.False(new Settings(file, "KEY_HERE", "IV__HERE").Load());
            File.Delete(file);
            Assert.False(new Settings(file, "KEY_HERE", "IV__HERE").Load());
        }

        [Fact]
        public void HashesMatchMySqlMd5AndSha1()
        {
            TestDb.Open();
            // The Polish letters make this a check on multibyte text, and the GUID makes every run
            // hash a new value. Each string must equal the server's hex output exactly.
            string text = "Zażółć gęślą jaźń " + Guid.NewGuid();
            Assert.Equal(TestDb.Scalar("SELECT MD5(@t)", ("@t", text)), Ixtevex.Hash.MD5(text));
            Assert.Equal(TestDb.Scalar("SELECT SHA1(@t)", ("@t", text)), Ixtevex.Hash.SHA1(text));
        }

        [Fact]
        public void EmailValidation()
        {
            Assert.Equal(Validation.CodeOK, Validation.Email("jan.kowalski@firma.com.pl"));
            // These cover an empty string, a missing or doubled @, an empty local part or domain,
            // a domain with no dot, and a space.
            foreach (string bad in new[] { "", "jan", "jan@", "@firma.pl", "jan@firma", "jan kowalski@firma.pl", "jan@@firma.pl" })
            {
                Assert.Equal(Validation.CodeInvalidEmail, Validation.Email(bad));
            }
        }

        [Fact]
        public void ComponentListSortsCountsAsNumbersAndNamesAsText()
        {
            using (ProjectComponentsForm form = new ProjectComponentsForm())
            {
                ListView list = Ui.Get<ListView>(form, "list");
                // Reading Handle creates the list's native window before any items are added and
                // sorted.
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                foreach (var (name, count) in new[] { ("beta", "9"), ("Alfa", "10"), ("gamma", "1") })
                {
                    list.Items.Add(new ListViewItem(new[] { name, count }));
                }
                Func<int, string[]> column = c => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray();

                // The first click on a column sorts it in descending order and a second click on
                // the same column reverses it. The counts compare as numbers, giving 10, 9, 1;
                // compared as text, descending, they would give 9, 10, 1.
                Ui.Call(form, "list_ColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "10", "9", "1" }, column(1));
                Ui.Call(form, "list_ColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "1", "9", "10" }, column(1));
                Ui.Call(form, "list_ColumnClick", list, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "gamma", "beta", "Alfa" }, column(0));
                Ui.Call(form, "list_ColumnClick", list, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "Alfa", "beta", "gamma" }, column(0));
            }
        }

        [Fact]
        public void CreateTablesBuildsTheSchemaOnceFinishesAPartialOneAndRefusesAFullDatabase()
        {
            TestDb.Open();
            // A freshly opened test database holds 18 tables and 11 incident statuses. Running
            // CreateTables again returns false and leaves user_type at 3 rows, so no lookup rows
            // are added twice.
            Assert.Equal(18L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema=@s", ("@s", TestDb.Name))));
            Assert.Equal(11L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM incident_status")));
            Assert.False(MySQLDatabase.Instance.CreateTables());
            Assert.Equal(3L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM user_type")));

            // A run that stopped after the first lookup table and its rows is finished by the next.
            string db = TestDb.Name + "_partial";
            // The partial database holds one table with only row 1 of its lookup values.
            // CreateTables must fill in the rest, and 6 rows afterwards proves the missing ones
            // were added.
            TestDb.Execute(null, "DROP DATABASE IF EXISTS " + db + "; CREATE DATABASE " + db + " CHARACTER SET utf8; USE " + db + @";
                CREATE TABLE incident_history_type (id tinyint(2) unsigned NOT NULL, name varchar(20) NOT NULL, PRIMARY KEY (id)) ENGINE=InnoDB DEFAULT CHARSET=utf8;
                INSERT INTO incident_history_type VALUES (1, 'CHANGE_NAME');");
            Assert.True(MySQLDatabase.Instance.Open(TestDb.User, TestDb.Password, TestDb.Host, MySQLDatabase.DEFAULT_PORT, db));
            Assert.True(MySQLDatabase.Instance.CreateTables());
            Assert.Equal(6L, Convert.ToInt64(TestDb.Execute(db, "SELECT COUNT(*) FROM incident_history_type")));
            // MySQLDatabase.Instance is shared, so it has to point back at the test database
            // before the partial one is dropped and before any later test runs.
            Assert.True(MySQLDatabase.Instance.Open(TestDb.User, TestDb.Password, TestDb.Host, MySQLDatabase.DEFAULT_PORT, TestDb.Name));
            TestDb.Execute(null, "DROP DATABASE " + db);
        }
    }
}
