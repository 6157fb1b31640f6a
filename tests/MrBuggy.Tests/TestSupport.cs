using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MrBuggy.Classes;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MrBuggy.Tests
{
    /// <summary>
    /// The test database: made anew once a run on the local MariaDB (user mrbuggy), with the
    /// program's own CreateTables, and opened through MySQLDatabase.Instance as the program does.
    /// </summary>
    static class TestDb
    {
        public const string User = "mrbuggy", Password = "mrbuggy", Host = "localhost";
        public static readonly string Name = Environment.GetEnvironmentVariable("MRBUGGY_TEST_DB") ?? "mrbuggy_test";
        private static bool created;

        public static void Open()
        {
            if (!created)
            {
                Execute(null, "DROP DATABASE IF EXISTS " + Name + "; CREATE DATABASE " + Name + " CHARACTER SET utf8;");
                Assert.True(MySQLDatabase.Instance.Open(User, Password, Host, MySQLDatabase.DEFAULT_PORT, Name));
                Assert.True(MySQLDatabase.Instance.CreateTables());
                created = true;
            }
        }

        /// <summary>Runs SQL on a connection of its own (database may be null).</summary>
        public static object Execute(string database, string sql, params (string, object)[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection("server=" + Host + ";uid=" + User + ";pwd=" + Password + (database == null ? "" : ";database=" + database) + ";charset=utf8;"))
            {
                connection.Open();
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    foreach (var (name, value) in parameters)
                    {
                        command.Parameters.AddWithValue(name, value);
                    }
                    return command.ExecuteScalar();
                }
            }
        }

        public static object Scalar(string sql, params (string, object)[] parameters)
        {
            return Execute(Name, sql, parameters);
        }
    }

    /// <summary>
    /// Reaches a form's designer fields and handlers, and answers the modal dialogs a call opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Any);
                if (info != null) return (T)info.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Set(object target, string field, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Any);
                if (info != null) { info.SetValue(target, value); return; }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // Not the event accessors: a form's add_Click handler shares its name with Click's.
                return target.GetType().GetMethods(Any).First(m => m.Name == method && !m.IsSpecialName).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a button or menu item of a form by its field name.</summary>
        public static void Click(object form, string field)
        {
            object control = Get<object>(form, field);
            Call(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Runs action; each modal form it opens (dialogs and message boxes), each time it is shown,
        /// is handed in turn to the next answer, which fills and closes it. Fails when a dialog
        /// opens with no answer left.
        /// </summary>
        public static void Answer(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> seen = new HashSet<Form>();
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            Dictionary<Form, DialogResult> closing = new Dictionary<Form, DialogResult>();
            timer.Tick += (s, e) =>
            {
                // An answer given while a dialog was still being set up (a message pump before its
                // modal loop) can have its result reset when the loop starts: give it again.
                foreach (var entry in closing.Where(c => c.Key.Visible && c.Key.DialogResult == DialogResult.None && c.Value != DialogResult.None).ToList())
                {
                    entry.Key.DialogResult = entry.Value;
                }
                Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !before.Contains(f) && !seen.Contains(f));
                if (open == null) return;
                seen.Add(open);
                open.VisibleChanged += (vs, ve) => { if (!open.Visible) { seen.Remove(open); closing.Remove(open); } }; // shown again: answered again
                try
                {
                    if (queue.Count == 0) throw new InvalidOperationException("Unanswered dialog: " + open.GetType().Name + " " + open.Text);
                    queue.Dequeue()(open);
                    closing[open] = open.DialogResult;
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                    open.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (error != null) throw error;
            Assert.Empty(queue);
        }

        /// <summary>The text of a message box (Mono draws it itself, so it is read from the form).</summary>
        public static string MessageText(Form box)
        {
            FieldInfo info = box.GetType().GetField("msgbox_text", Any);
            return info != null ? (string)info.GetValue(box) : box.Text;
        }
    }
}
