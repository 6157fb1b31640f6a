/*
 * Drives the version, component and environment list forms of a project through their add, rename
 * and delete dialogs, and checks each step against both the database rows and the list view.
 * NewProject inserts a fresh project, so every test works on rows no other test touches. Open
 * hands that project to the form before showing it. Add and Ui.Answer click a button and fill in
 * the modal dialog it opens. AddEditDelete runs the same sequence for all three forms; only the
 * table name differs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MrBuggy.Tests
{
    public class ProjectPartsTests
    {
        /// <summary>
        /// Each call gives the project a name made unique by a new Guid. It returns the id that
        /// LAST_INSERT_ID reports on the same connection, and TestDb.Open runs first so that
        /// connection exists.
        /// </summary>
        static int NewProject()
        {
            TestDb.Open();
            return Convert.ToInt32(TestDb.Scalar("INSERT INTO project (status, prefix, name, description) VALUES(1, 'PP', @n, ''); SELECT LAST_INSERT_ID();", ("@n", "parts " + Guid.NewGuid())));
        }

        /// <summary>Opens a list form as MainForm does (Project set), for the project made here.</summary>
        static T Open<T>(int project) where T : Form, new()
        {
            // The Form constraint gives no Project member, so the property is set through dynamic
            // at run time. A form type without it fails here with a runtime binder error.
            T form = new T();
            ((dynamic)form).Project = new Models.Project(project);
            form.Show();
            return form;
        }

        static void Add(Form form, string name)
        {
            // The name goes in exactly as given, so any trimming the tests expect has to happen in
            // the form or its dialog.
            Ui.Answer(() => Ui.Click(form, "buttonAdd"), dlg =>
            {
                Ui.Get<TextBox>(dlg, "textName").Text = name;
                Ui.Click(dlg, "buttonOK");
            });
        }

        /// <summary>Adds, renames and deletes a row through the list form, checking the table after each.</summary>
        static void AddEditDelete<T>(string table) where T : Form, new()
        {
            int project = NewProject();
            // Table names can't be SQL parameters, so the table is concatenated while project and
            // name stay parameters. The same query is reused after each step with a different
            // name.
            string count = "SELECT COUNT(*) FROM " + table + " WHERE project_id=@p AND name=@n";
            using (T form = Open<T>(project))
            {
                ListView list = Ui.Get<ListView>(form, "list");
                // The name is padded with spaces, but the row is expected under the bare name, so
                // the save must trim it.
                Add(form, "  Pierwsza  ");
                Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar(count, ("@p", project), ("@n", "Pierwsza"))));
                // A new row shows its name and a second column of 0, the incident count that the
                // last test sorts by.
                Assert.Equal(new[] { "Pierwsza", "0" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                // Edit acts on the selected row, and its dialog must open holding the current,
                // already trimmed name.
                list.Items[0].Selected = true;
                Ui.Answer(() => Ui.Click(form, "buttonEdit"), dlg =>
                {
                    TextBox text = Ui.Get<TextBox>(dlg, "textName");
                    Assert.Equal("Pierwsza", text.Text);
                    text.Text = "Druga";
                    Ui.Click(dlg, "buttonOK");
                });
                Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar(count, ("@p", project), ("@n", "Druga"))));
                Assert.Equal("Druga", list.Items[0].Text);

                // The confirmation box is answered Yes. Afterwards the project has no row in the
                // table and the list is empty.
                Ui.Answer(() => Ui.Click(form, "buttonDelete"), box => box.DialogResult = DialogResult.Yes);
                Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM " + table + " WHERE project_id=@p", ("@p", project))));
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void VersionsAreAddedRenamedAndDeleted()
        {
            AddEditDelete<ProjectVersionsForm>("project_version");
        }

        [Fact]
        public void ComponentsAreAddedRenamedAndDeleted()
        {
            AddEditDelete<ProjectComponentsForm>("project_component");
        }

        [Fact]
        public void EnvironmentsAreAddedRenamedAndDeleted()
        {
            AddEditDelete<ProjectEnvironmentsForm>("project_environment");
        }

        [Fact]
        public void AnEmptyNameIsRejected()
        {
            int project = NewProject();
            using (ProjectVersionsForm form = Open<ProjectVersionsForm>(project))
            {
                Ui.Answer(() => Ui.Click(form, "buttonAdd"), dlg =>
                {
                    Ui.Get<TextBox>(dlg, "textName").Text = "   ";
                    Ui.Click(dlg, "buttonOK");
                    // A whitespace-only name leaves DialogResult at None, so the dialog stays
                    // open, and it turns the label red. Cancel then closes it, and no row may have
                    // been written.
                    Assert.Equal(DialogResult.None, dlg.DialogResult);
                    Assert.Equal(Color.Red, Ui.Get<Label>(dlg, "labelName").ForeColor);
                    Ui.Click(dlg, "buttonCancel");
                });
                Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM project_version WHERE project_id=@p", ("@p", project))));
            }
        }

        [Fact]
        public void DeleteIsRefusedForARowWithIncidentsAndTakesTheChosenRowAfterSortingByCount()
        {
            int project = NewProject();
            using (ProjectComponentsForm form = Open<ProjectComponentsForm>(project))
            {
                Add(form, "Bez incydentów");
                Add(form, "Z incydentem");
                // Foreign key checks are switched off so the incident can point at user id 1
                // whether or not that user exists. The insert-select ties one incident to the
                // component with that name.
                TestDb.Scalar("SET FOREIGN_KEY_CHECKS=0; INSERT INTO incident (status, project_id, creator_id, assigner_id, assignee_id, name, priority, project_component_id, description) SELECT 1, @p, 1, 1, 1, 'x', 1, id, '' FROM project_component WHERE project_id=@p AND name='Z incydentem';", ("@p", project));
                Add(form, "Trzecie");

                ListView list = Ui.Get<ListView>(form, "list");
                // Clicking column 1 sorts by incident count. With counts 1, 0 and 0, the component
                // with an incident must come first, so the first click orders the counts high to
                // low.
                Ui.Call(form, "list_ColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal("Z incydentem", list.Items[0].Text);
                Assert.Equal("1", list.Items[0].SubItems[1].Text);

                // Delete is enabled for a row without incidents. It is disabled in both toolbar
                // and menu once a row with incidents joins the selection.
                list.Items[1].Selected = true;
                Assert.True(Ui.Get<ToolStripButton>(form, "buttonDelete").Enabled);
                list.Items[0].Selected = true;
                Assert.False(Ui.Get<ToolStripButton>(form, "buttonDelete").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "menuDelete").Enabled);

                // The sorted row chosen is the one deleted.
                list.Items[0].Selected = false;
                // The name is read from the sorted position, so the check proves the delete acts
                // on that visible row rather than on one in insertion order.
                string chosen = list.Items[1].Text;
                Ui.Answer(() => Ui.Click(form, "buttonDelete"), box => box.DialogResult = DialogResult.Yes);
                Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM project_component WHERE project_id=@p AND name=@n", ("@p", project), ("@n", chosen))));
                Assert.Equal(2, list.Items.Count);
            }
        }
    }
}
