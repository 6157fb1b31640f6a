/*
 * Lists one project's components with their incident counts and lets the user add, edit or delete
 * them through dialogs. The Project setter must run before the form loads, because Load calls
 * LoadList, which queries the table object for that project. Each row's Tag is its position in the
 * items and incidentCounts lists, which is how the handlers map selected rows back to Ids and
 * counts. Every change reloads the list, and SetButtons then decides which actions are enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MrBuggy.Classes;
using MrBuggy.Models;

namespace MrBuggy
{
    public class ProjectComponentsForm : Form
    {
        /// <summary>
        /// edit_Click sets the Id on this same instance and passes it to the edit dialog.
        /// </summary>
        private ProjectComponent projectComponent = new ProjectComponent(); //!< Model komponentu projektu, który przechowuje aktualnie wyświetlany projekt.
	   private Tables.ProjectComponent db = new Tables.ProjectComponent(); //!< Obiekt bazy danych.
	   private List<int> items; //!< Identyfikatory komponentów projektu.
	   private List<int> incidentCounts; //!< Liczby incydentów komponentów projektu.
	   private System.ComponentModel.IContainer components;
	   private MenuStrip menu;
	   private ToolStripMenuItem menuComponent;
	   private ToolStripMenuItem menuAdd;
	   private ToolStripMenuItem menuEdit;
	   private ToolStripMenuItem menuDelete;
	   private ToolStripSeparator toolStripMenuItem1;
	   private ToolStripMenuItem menuClose;
	   private StatusStrip statusStrip1;
	   private ToolStrip toolStrip1;
	   private ToolStripButton buttonAdd;
	   private ToolStripButton buttonEdit;
	   private ToolStripButton buttonDelete;
	   private ListView list;
	   private SortedColumnHeader columnName;
	   private SortedColumnHeader columnIncidentCount;
	   
        public ProjectComponentsForm()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// The setter is write-only and stores the project on the model, where LoadList and
        /// add_Click read it.
        /// </summary>
        public Project Project
        {
            set { projectComponent.Project = value; }
        }
		  
	   private void LoadList()
	   {
		  //save selected items
		  int[] selected = new int[0];
		  // Selection is kept by row position, not by Id, so after a reload the same positions are
		  // selected even if the rows in them changed.
		  if (list.SelectedItems.Count > 0)
		  {
			 selected = new int[list.SelectedItems.Count];
			 for (int i = 0; i < selected.Length; i++)
			 {
				selected[i] = list.SelectedItems[i].Index;
			 }
		  }

		  list.Items.Clear();
		  
		  // Both lists are filled in the order rows are added; a row's Tag keeps that position,
		  // which sorting the list does not change, and points to its Id and incident count.
		  items = new List<int>();
		  incidentCounts = new List<int>();
		  ListViewItem item;
		  foreach (ProjectComponent pc in db.GetListByProject(projectComponent.Project))
		  {
			 items.Add(pc.Id);
			 incidentCounts.Add(pc.IncidentCount);
			 item = new ListViewItem(pc.Name);
			 item.Tag = items.Count - 1;
			 item.SubItems.Add(pc.IncidentCount.ToString());
			 list.Items.Add(item);
		  }
		  
		  //revert selected items
		  foreach (int value in selected) {
			 // Positions past the new end are dropped: if rows 0 and 4 were selected and only
			 // three rows come back, only row 0 is reselected.
			 if (value < list.Items.Count) {
				list.Items[value].Selected = true;
			 }
		  }
		  
		  SetButtons();
	   }
	   
	   private void add_Click(object sender, EventArgs e)
	   {
		  AddComponentForm form = new AddComponentForm();
		  form.Project = projectComponent.Project;
		  form.ShowDialog();
		  LoadList();
	   }

	   private void edit_Click(object sender, EventArgs e)
	   {
		  EditComponentForm form = new EditComponentForm();
		  // Edit is enabled only when exactly one row is selected, so index 0 is that row. Its Tag
		  // still points to the right Id after sorting.
		  projectComponent.Id = items[(int)list.SelectedItems[0].Tag];
		  form.ProjectComponent = projectComponent;
		  form.ShowDialog();
		  LoadList();
	   }
	   
	   private void delete_Click(object sender, EventArgs e)
	   {
		  if (MessageBox.Show(this, "Czy na pewno usunąć komponent projekt?", "Usuwanie komponentu projektu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		  {
			 List<int> delItems = new List<int>();
			 for (var i = 0; i < list.SelectedItems.Count; i++)
			 {
				// Each selected row is mapped through its Tag to a component Id. SetButtons allows
				// this only when none of the selected components has incidents.
				delItems.Add(items[(int)list.SelectedItems[i].Tag]);
			 }
			 db.Delete(projectComponent.Project, delItems.ToArray());
			 LoadList();
		  }
	   }

	   private void menuClose_Click(object sender, EventArgs e)
	   {
		  Close();
	   }
	   
	   private void SetButtons()
	   {
		  // For example, with two rows selected and one of them having 3 incidents, edit is false
		  // because the count is not 1, and delete is false because the loop finds the 3.
		  bool edit = list.SelectedItems.Count == 1;
		  bool delete = list.SelectedItems.Count > 0;
		  for (int i = 0; i < list.SelectedItems.Count; i++) {
			 if (incidentCounts[(int)list.SelectedItems[i].Tag] > 0) {
				delete = false;
				break;
			 }
		  }
		  this.menuEdit.Enabled = edit;
		  this.buttonEdit.Enabled = edit;
		  this.menuDelete.Enabled = delete;
		  this.buttonDelete.Enabled = delete;
	   }
	   
	   private void list_SelectedIndexChanged(object sender, EventArgs e)
	   {
		  SetButtons();
	   }
	   
	   private void ProjectComponentsForm_Load(object sender, EventArgs e)
	   {
		  LoadList();
	   }
	   
	   private void list_ColumnClick(object sender, ColumnClickEventArgs e)
	   {
		  ListView list = (ListView)sender;
		  SortedColumnHeader header = (SortedColumnHeader)list.Columns[e.Column];
		  // The flag is flipped before the sorter is built, so repeated clicks on one column
		  // alternate it. Both headers start with the flag set to true.
		  header.Ascending = !header.Ascending;
		  // Column 1 holds incident counts and gets the int sorter, while column 0, the name, is
		  // compared as text.
		  if (e.Column == 1) {
			 list.ListViewItemSorter = new ListViewIntColumnSort(header);
		  }
		  else {
			 list.ListViewItemSorter = new ListViewStringColumnSort(header);
		  }
		  list.Sort();
	   }
	   
	   protected override void Dispose(bool disposing)
	   {
		  if (disposing && (this.components != null)) {
			 this.components.Dispose();
		  }
		  base.Dispose(disposing);
	   }
	   
	   private void InitializeComponent()
	   {
		  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectComponentsForm));
		  this.menu = new MenuStrip();
		  this.menuComponent = new ToolStripMenuItem();
		  this.menuAdd = new ToolStripMenuItem();
		  this.menuEdit = new ToolStripMenuItem();
		  this.menuDelete = new ToolStripMenuItem();
		  this.toolStripMenuItem1 = new ToolStripSeparator();
		  this.menuClose = new ToolStripMenuItem();
		  this.statusStrip1 = new StatusStrip();
		  this.toolStrip1 = new ToolStrip();
		  this.buttonAdd = new ToolStripButton();
		  this.buttonEdit = new ToolStripButton();
		  this.buttonDelete = new ToolStripButton();
		  this.list = new ListView();
		  this.columnName = new SortedColumnHeader();
		  this.columnIncidentCount = new SortedColumnHeader();
		  this.menu.SuspendLayout();
		  this.toolStrip1.SuspendLayout();
		  base.SuspendLayout();
		  this.menu.Items.AddRange(new ToolStripItem[] {this.menuComponent});
		  this.menu.Location = new Point(0, 0);
		  this.menu.Name = "menu";
		  this.menu.Size = new Size(495, 24);
		  this.menu.TabIndex = 6;
		  this.menu.Text = "menu";
		  this.menuComponent.DropDownItems.AddRange(new ToolStripItem[] {this.menuAdd, this.menuEdit, this.menuDelete, this.toolStripMenuItem1, this.menuClose});
		  this.menuComponent.Name = "menuComponent";
		  this.menuComponent.Size = new Size(82, 20);
		  this.menuComponent.Text = "&Komponent";
		  this.menuAdd.Name = "menuAdd";
		  this.menuAdd.Size = new Size(117, 22);
		  this.menuAdd.Text = "&Dodaj";
		  this.menuAdd.ToolTipText = "Dodaj wersję";
		  this.menuAdd.Click += new EventHandler(this.add_Click);
		  this.menuEdit.Enabled = false;
		  this.menuEdit.Name = "menuEdit";
		  this.menuEdit.Size = new Size(117, 22);
		  this.menuEdit.Text = "&Edytuj";
		  this.menuEdit.ToolTipText = "Edytuj wersję";
		  this.menuEdit.Click += new EventHandler(this.edit_Click);
		  this.menuDelete.Enabled = false;
		  this.menuDelete.Name = "menuDelete";
		  this.menuDelete.Size = new Size(117, 22);
		  this.menuDelete.Text = "&Usuń";
		  this.menuDelete.ToolTipText = "Usuń wersję";
		  this.menuDelete.Click += new EventHandler(this.delete_Click);
		  this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		  this.toolStripMenuItem1.Size = new Size(114, 6);
		  this.menuClose.Name = "menuClose";
		  this.menuClose.Size = new Size(117, 22);
		  this.menuClose.Text = "Zam&knij";
		  this.menuClose.Click += new EventHandler(this.menuClose_Click);
		  this.statusStrip1.Location = new Point(0, 423);
		  this.statusStrip1.Name = "statusStrip1";
		  this.statusStrip1.Size = new Size(495, 22);
		  this.statusStrip1.TabIndex = 7;
		  this.statusStrip1.Text = "statusStrip1";
		  this.toolStrip1.Items.AddRange(new ToolStripItem[] {this.buttonAdd, this.buttonEdit, this.buttonDelete});
		  this.toolStrip1.Location = new Point(0, 24);
		  this.toolStrip1.Name = "toolStrip1";
		  this.toolStrip1.Size = new Size(495, 25);
		  this.toolStrip1.TabIndex = 10;
		  this.toolStrip1.Text = "toolStrip1";
		  this.buttonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.buttonAdd.Image = Properties.Resources.add;
		  this.buttonAdd.ImageTransparentColor = Color.Magenta;
		  this.buttonAdd.Name = "buttonAdd";
		  this.buttonAdd.Size = new Size(23, 22);
		  this.buttonAdd.Text = "Dodaj";
		  this.buttonAdd.ToolTipText = "Dodaj wersję";
		  this.buttonAdd.Click += new EventHandler(this.add_Click);
		  this.buttonEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.buttonEdit.Enabled = false;
		  this.buttonEdit.Image = Properties.Resources.edit;
		  this.buttonEdit.ImageTransparentColor = Color.Magenta;
		  this.buttonEdit.Name = "buttonEdit";
		  this.buttonEdit.Size = new Size(23, 22);
		  this.buttonEdit.Text = "Edytuj";
		  this.buttonEdit.ToolTipText = "Edytuj wersję";
		  this.buttonEdit.Click += new EventHandler(this.edit_Click);
		  this.buttonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.buttonDelete.Enabled = false;
		  this.buttonDelete.Image = Properties.Resources.delete;
		  this.buttonDelete.ImageTransparentColor = Color.Magenta;
		  this.buttonDelete.Name = "buttonDelete";
		  this.buttonDelete.Size = new Size(23, 22);
		  this.buttonDelete.Text = "Usuń";
		  this.buttonDelete.ToolTipText = "Usuń wersję";
		  this.buttonDelete.Click += new EventHandler(this.delete_Click);
		  this.list.Columns.AddRange(new ColumnHeader[] {this.columnName, this.columnIncidentCount});
		  this.list.Dock = DockStyle.Fill;
		  this.list.FullRowSelect = true;
		  this.list.GridLines = true;
		  this.list.Location = new Point(0, 49);
		  this.list.Name = "list";
		  this.list.Size = new Size(495, 374);
		  this.list.TabIndex = 11;
		  this.list.UseCompatibleStateImageBehavior = false;
		  this.list.View = View.Details;
		  this.list.ColumnClick += new ColumnClickEventHandler(this.list_ColumnClick);
		  this.list.SelectedIndexChanged += new EventHandler(this.list_SelectedIndexChanged);
		  this.columnName.Ascending = true;
		  this.columnName.Text = "Nazwa";
		  this.columnName.Width = 300;
		  this.columnIncidentCount.Ascending = true;
		  this.columnIncidentCount.Text = "Liczba incydentów";
		  this.columnIncidentCount.Width = 160;
		  base.AutoScaleDimensions = new SizeF(6f, 13f);
		  base.AutoScaleMode = AutoScaleMode.Font;
		  base.ClientSize = new Size(495, 445);
		  base.Controls.Add(this.list);
		  base.Controls.Add(this.toolStrip1);
		  base.Controls.Add(this.menu);
		  base.Controls.Add(this.statusStrip1);
		  base.Icon = (Icon)resources.GetObject("$this.Icon");
		  base.Name = "ProjectComponentsForm";
		  base.StartPosition = FormStartPosition.CenterParent;
		  this.Text = "Komponenty projektu";
		  base.Load += new EventHandler(this.ProjectComponentsForm_Load);
		  this.menu.ResumeLayout(false);
		  this.menu.PerformLayout();
		  this.toolStrip1.ResumeLayout(false);
		  this.toolStrip1.PerformLayout();
		  base.ResumeLayout(false);
		  base.PerformLayout();
	   }
    }
}
