/*
 * Displays incidents as tabs, each with an HTML detail page in a WebBrowser above a list of
 * changes, and lets the assigned user change the incident's status, comment on it and attach
 * files. Four lists (mapIncidents, incidents, webBrowsers, listViews) run parallel to the tab
 * pages, so index i in each of them describes tab i, and every method reaches them through
 * tab.SelectedIndex. ShowIncident opens or reuses a tab. LoadIncident redraws the selected tab
 * from the database; it runs when a page finishes loading, when the selection changes, and after
 * every action. Set User before showing incidents, because the actions that are enabled depend on
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using MrBuggy.Models;
using MrBuggy.Tables;

namespace MrBuggy {
    public partial class IncidentForm : Form {
        /// <summary>
        /// Folder of the running executable, without a trailing separator; attachment files are
        /// stored under it and opened from it.
        /// </summary>
        private string rootPath;
        private Tables.Incident db = new Tables.Incident();
        /// <summary>
        /// Replaced on every LoadIncident with the attachments of the tab just loaded, keyed by the
        /// number that LinkClick reads back from each link's Id.
        /// </summary>
        private Dictionary<int, Models.IncidentAttachment> attachments;
        /// <summary>
        /// Incident ids in tab order; ShowIncident uses it to find the tab already showing an
        /// incident.
        /// </summary>
        private List<int> mapIncidents = new List<int>();
        private List<Models.Incident> incidents = new List<Models.Incident>();
        private List<WebBrowser> webBrowsers = new List<WebBrowser>();
        private List<ListView> listViews = new List<ListView>();
        /// <summary>
        /// Starts as an empty user, so LoadIncident can compare ids before the User setter has been
        /// called.
        /// </summary>
        private Models.User user = new Models.User();

        public IncidentForm() {
            InitializeComponent();
            rootPath = Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Write-only. LoadIncident enables status actions only when this user is the incident's
        /// assignee, and comments and attachments are recorded under this user.
        /// </summary>
        public Models.User User {
            set {
                user = value;
            }
        }

        /// <summary>
        /// Reloads the incident with db.GetForShow and either refreshes its existing tab or builds
        /// a new one. A new tab's controls are appended to the four parallel lists at the same time
        /// as the page is added, which keeps the indexes aligned.
        /// </summary>
        public void ShowIncident(Models.Incident incident) {
            string page = MrBuggy.Properties.Resources.incident;
            incident = db.GetForShow(incident);
            if (mapIncidents.Contains(incident.Id)) {
                int i = mapIncidents.IndexOf(incident.Id);
                incidents[i] = incident;
                // If i differs from the current selection, this fires SelectedIndexChanged, which
                // already reloads the tab; the explicit LoadIncident below covers the case where
                // the tab was already selected.
                tab.SelectedIndex = i;
                // Titles longer than 20 characters are cut to their first 20 plus an ellipsis, so
                // a 25-character name becomes a 21-character title.
                tab.TabPages[i].Text = incident.Name.Length > 20 ? incident.Name.Substring(0, 20) + '…' : incident.Name;
                LoadIncident();
            } else {
                mapIncidents.Add(incident.Id);
                incidents.Add(incident);

                WebBrowser browser = new WebBrowser();
                // The page is filled only once its document exists, so the first LoadIncident for
                // a new tab comes from this event.
                browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
                browser.Dock = DockStyle.Fill;
                browser.Navigate("about:blank");
                browser.Document.Write(string.Empty);
                // The page is the HTML resource; LoadIncident later fills its elements by id.
                browser.DocumentText = page;
                webBrowsers.Add(browser);

                ColumnHeader columnHeaderMessageTime = new ColumnHeader();
                columnHeaderMessageTime.Text = "Czas";
                columnHeaderMessageTime.Width = 120;
                ColumnHeader columnHeaderMessageText = new ColumnHeader();
                columnHeaderMessageText.Text = "Treść";
                columnHeaderMessageText.Width = 600;
                ListView listView = new ListView();
                listView.Dock = DockStyle.Fill;
                listView.View = View.Details;
                listView.GridLines = true;
                listView.MultiSelect = false;
                listView.FullRowSelect = true;
                listView.Columns.Add(columnHeaderMessageTime);
                listView.Columns.Add(columnHeaderMessageText);
                // Items sort by their first column, the "yyyy-MM-dd HH:mm:ss" time text. Its text
                // order matches time order, so descending puts the newest change at the top
                // whichever table it came from.
                listView.Sorting = SortOrder.Descending;
                listViews.Add(listView);

                GroupBox listViewGroupBox = new GroupBox();
                listViewGroupBox.Controls.Add(listView);
                listViewGroupBox.Text = "Historia zmian";
                listViewGroupBox.Dock = DockStyle.Fill;

                SplitContainer splitContainer = new SplitContainer();
                splitContainer.Dock = DockStyle.Fill;
                splitContainer.Orientation = Orientation.Horizontal;
                splitContainer.SplitterDistance = 500;
                splitContainer.Panel1MinSize = 100;
                splitContainer.Panel2MinSize = 100;
                splitContainer.Panel1.Controls.Add(browser);
                splitContainer.Panel2.Controls.Add(listViewGroupBox);

                TabPage tabPage = new TabPage(incident.Name.Length > 20 ? incident.Name.Substring(0, 20) + '…' : incident.Name);
                tabPage.Controls.Add(splitContainer);
                tab.TabPages.Add(tabPage);
                // Selecting the new last page also fires SelectedIndexChanged. Until
                // DocumentCompleted, the guard in LoadIncident makes that call do nothing.
                tab.SelectedIndex = tab.TabPages.Count - 1;
            }
        }

        /// <summary>
        /// Rebuilds everything shown for the selected tab: the HTML fields, the enabled status
        /// actions, the change list and the attachment links. Each call rereads the incident from
        /// the database, so it also picks up changes made by the action handlers.
        /// </summary>
        private void LoadIncident() {
            // A page that has not finished loading has no elements, so LoadIncident skips the tab;
            // DocumentCompleted calls it again once loading is done.
            if (webBrowsers[tab.SelectedIndex].Document.All.Count > 0) {
                incidents[tab.SelectedIndex] = db.GetForShow(incidents[tab.SelectedIndex]);
                
                tab.TabPages[tab.SelectedIndex].Text = incidents[tab.SelectedIndex].Name.Length > 20 ? incidents[tab.SelectedIndex].Name.Substring(0, 20) + '…' : incidents[tab.SelectedIndex].Name;

                webBrowsers[tab.SelectedIndex].Document.All["id"].InnerText = incidents[tab.SelectedIndex].IdWhithPrefix;
                webBrowsers[tab.SelectedIndex].Document.All["status"].InnerText = incidents[tab.SelectedIndex].Status.ToString();
                webBrowsers[tab.SelectedIndex].Document.All["name"].InnerText = incidents[tab.SelectedIndex].Name;
                webBrowsers[tab.SelectedIndex].Document.All["project"].InnerText = incidents[tab.SelectedIndex].Project.Name;
                webBrowsers[tab.SelectedIndex].Document.All["creator"].InnerText = incidents[tab.SelectedIndex].Creator.FullName;
                webBrowsers[tab.SelectedIndex].Document.All["assignee"].InnerText = incidents[tab.SelectedIndex].Assignee.FullName;
                webBrowsers[tab.SelectedIndex].Document.All["priority"].InnerText = incidents[tab.SelectedIndex].Priority.Name;
                webBrowsers[tab.SelectedIndex].Document.All["description"].InnerText = incidents[tab.SelectedIndex].Description;
                // Environment, component and version are optional. When one is missing, its
                // element gets a single space rather than keeping the text it held before.
                if (incidents[tab.SelectedIndex].ProjectEnvironment != null && incidents[tab.SelectedIndex].ProjectEnvironment.Name != null) {
                    webBrowsers[tab.SelectedIndex].Document.All["environment"].InnerText = incidents[tab.SelectedIndex].ProjectEnvironment.Name;
                } else {
                    webBrowsers[tab.SelectedIndex].Document.All["environment"].InnerText = " ";
                }
                if (incidents[tab.SelectedIndex].ProjectComponent != null && incidents[tab.SelectedIndex].ProjectComponent.Name != null) {
                    webBrowsers[tab.SelectedIndex].Document.All["component"].InnerText = incidents[tab.SelectedIndex].ProjectComponent.Name;
                } else {
                    webBrowsers[tab.SelectedIndex].Document.All["component"].InnerText = " ";
                }
                if (incidents[tab.SelectedIndex].ProjectVersion != null && incidents[tab.SelectedIndex].ProjectVersion.Name != null) {
                    webBrowsers[tab.SelectedIndex].Document.All["version"].InnerText = incidents[tab.SelectedIndex].ProjectVersion.Name;
                } else {
                    webBrowsers[tab.SelectedIndex].Document.All["version"].InnerText = " ";
                }

                // Every status action is disabled first, so only the branch matching the current
                // status turns any back on. A user who is not the assignee gets none of them.
                buttonNew.Enabled = menuNew.Enabled = false;
                buttonInfoNeeded.Enabled = menuInfoNeeded.Enabled = false;
                buttonDuplicate.Enabled = menuDuplicate.Enabled = false;
                buttonNoRequirement.Enabled = menuNoRequirement.Enabled = false;
                buttonFixing.Enabled = menuFixing.Enabled = false;
                buttonResolved.Enabled = menuResolved.Enabled = false;
                buttonRetest.Enabled = menuRetest.Enabled = false;
                buttonCloseFixed.Enabled = menuCloseFixed.Enabled = false;
                buttonCloseNoRequirement.Enabled = menuCloseNoRequirement.Enabled = false;
                buttonCloseDuplicate.Enabled = menuCloseDuplicate.Enabled = false;
                buttonQuestion.Enabled = menuQuestion.Enabled = false;
                if (user.Id == incidents[tab.SelectedIndex].Assignee.Id) {
                    // Transitions allowed per status: New leads to InfoNeeded, Duplicate,
                    // NoRequirement or Fixing. Fixing leads to Resolved, InfoNeeded or Question.
                    // Resolved leads to Retest. Retest leads to Fixing, CloseFixed or Question.
                    // Duplicate leads to New or CloseDuplicate. NoRequirement and InfoNeeded lead
                    // to New or CloseNoRequirement. Any other status allows nothing.
                    if (incidents[tab.SelectedIndex].Status.Id == Models.IncidentStatus.New.Id) {
                        buttonInfoNeeded.Enabled = menuInfoNeeded.Enabled = true;
                        buttonDuplicate.Enabled = menuDuplicate.Enabled = true;
                        buttonNoRequirement.Enabled = menuNoRequirement.Enabled = true;
                        buttonFixing.Enabled = menuFixing.Enabled = true;
                    } else if (incidents[tab.SelectedIndex].Status.Id == Models.IncidentStatus.Fixing.Id) {
                        buttonResolved.Enabled = menuResolved.Enabled = true;
                        buttonInfoNeeded.Enabled = menuInfoNeeded.Enabled = true;
                        buttonQuestion.Enabled = menuQuestion.Enabled = true;
                    } else if (incidents[tab.SelectedIndex].Status.Id == Models.IncidentStatus.Resolved.Id) {
                        buttonRetest.Enabled = menuRetest.Enabled = true;
                    } else if (incidents[tab.SelectedIndex].Status.Id == Models.IncidentStatus.Retest.Id) {
                        buttonFixing.Enabled = menuFixing.Enabled = true;
                        buttonCloseFixed.Enabled = menuCloseFixed.Enabled = true;
                        buttonQuestion.Enabled = menuQuestion.Enabled = true;
                    } else if (incidents[tab.SelectedIndex].Status.Id == Models.IncidentStatus.Duplicate.Id) {
                        buttonNew.Enabled = menuNew.Enabled = true;
                        buttonCloseDuplicate.Enabled = menuCloseDuplicate.Enabled = true;
                    } else if (incidents[tab.SelectedIndex].Status.Id == Models.IncidentStatus.NoRequirement.Id || incidents[tab.SelectedIndex].Status.Id == Models.IncidentStatus.InfoNeeded.Id) {
                        buttonNew.Enabled = menuNew.Enabled = true;
                        buttonCloseNoRequirement.Enabled = menuCloseNoRequirement.Enabled = true;
                    }
                }

                // The list is rebuilt from four sources: field history, status history, comments
                // and attachments. The control's descending sort on time text then interleaves
                // them.
                listViews[tab.SelectedIndex].Items.Clear();
                ListViewItem item;
                Tables.IncidentHistory historyTable = new Tables.IncidentHistory();
                foreach (Models.IncidentHistory history in historyTable.GetHistoryByIncydent(incidents[tab.SelectedIndex])) {
                    item = new ListViewItem(history.Time.ToString("yyyy-MM-dd HH:mm:ss"));
                    item.SubItems.Add(history.ToString());
                    listViews[tab.SelectedIndex].Items.Add(item);
                }

                foreach (Models.IncidentStatusHistory statusHistory in historyTable.GetStatusHistoryByIncydent(incidents[tab.SelectedIndex]))
                {
                    item = new ListViewItem(statusHistory.Time.ToString("yyyy-MM-dd HH:mm:ss"));
                    item.SubItems.Add(statusHistory.ToString());
                    listViews[tab.SelectedIndex].Items.Add(item);
                }

                Tables.IncidentComment commentTable = new Tables.IncidentComment();
                foreach (Models.IncidentComment comment in commentTable.GetListByIncident(incidents[tab.SelectedIndex])) {
                    item = new ListViewItem(comment.Time.ToString("yyyy-MM-dd HH:mm:ss"));
                    item.SubItems.Add(comment.ToString());
                    listViews[tab.SelectedIndex].Items.Add(item);
                }
                Tables.IncidentAttachment attachmentTable = new Tables.IncidentAttachment();
                attachments = attachmentTable.GetListByIncident(incidents[tab.SelectedIndex]);
                // When there are attachments, the placeholder text is cleared and one link is
                // added per attachment; when there are none, the placeholder message is set.
                if (attachments.Count > 0) {
                    webBrowsers[tab.SelectedIndex].Document.All["attachments"].InnerText = "";
                    HtmlElement link;
                    foreach (KeyValuePair<int, Models.IncidentAttachment> entry in attachments) {
                        item = new ListViewItem(entry.Value.Time.ToString("yyyy-MM-dd HH:mm:ss"));
                        item.SubItems.Add(entry.Value.ToString());
                        listViews[tab.SelectedIndex].Items.Add(item);
                        link = webBrowsers[tab.SelectedIndex].Document.CreateElement("a");
                        // The dictionary key is stored as the element id, and LinkClick parses it
                        // back to find the attachment.
                        link.Id = entry.Key.ToString();
                        // "#" keeps the browser on the page; the Click handler does the real work.
                        link.SetAttribute("href", "#");
                        link.InnerText = entry.Value.FileName;
                        link.Style = "margin-right: 8px";
                        link.Click += new HtmlElementEventHandler(LinkClick);
                        webBrowsers[tab.SelectedIndex].Document.All["attachments"].AppendChild(link);
                    }
                } else {
                    webBrowsers[tab.SelectedIndex].Document.All["attachments"].InnerHtml = "Brak załaczników";
                }
            }
        }

        /// <summary>
        /// Opens the clicked attachment with the program the system associates with it. The path is
        /// rootPath followed directly by FilePath, with no separator added between them.
        /// </summary>
        private void LinkClick(object sender, EventArgs e) {
            HtmlElement link = (HtmlElement)sender;
            Models.IncidentAttachment attachment = attachments[int.Parse(link.Id)];
            Process.Start(rootPath + attachment.FilePath);
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            LoadIncident();
        }

        private void tab_SelectedIndexChanged(object sender, EventArgs e) {
            if (tab.SelectedIndex >= 0) {
                LoadIncident();
            }
        }

        /// <summary>
        /// Removes the selected tab's entry from each parallel list at the same index before the
        /// page itself is removed, so the remaining entries still line up with the pages. The form
        /// closes when the last tab goes.
        /// </summary>
        private void closeTab_Click(object sender, EventArgs e) {
            int newSelected = tab.SelectedIndex;
            TabPage closedPage = tab.SelectedTab;
            incidents.RemoveAt(tab.SelectedIndex);
            mapIncidents.RemoveAt(tab.SelectedIndex);
            webBrowsers.RemoveAt(tab.SelectedIndex);
            listViews.RemoveAt(tab.SelectedIndex);
            // The focus leaves the page first: Mono would move it onto the tab control while that
            // still selects the removed page.
            ActiveControl = tab;
            tab.TabPages.RemoveAt(tab.SelectedIndex);
            // Disposing the page disposes its browser and history list too.
            closedPage.Dispose();
            if (tab.TabPages.Count == 0) {
                Close();
            } else {
                // Mono keeps the removed page's index selected, so the assignment below would be no
                // change and the page now there would stay hidden; clearing it first, as Windows does.
                tab.SelectedIndex = -1;
                // The page after the closed one has moved into its index, so that page gets
                // selected. If the last page was closed, the new last page is selected instead:
                // with 3 tabs and index 2 closed, TabCount is 2 and index 1 is selected.
                if (newSelected < tab.TabCount) {
                    tab.SelectedIndex = newSelected;
                } else {
                    tab.SelectedIndex = tab.TabCount - 1;
                }
            }
        }

        /// <summary>
        /// Reloads after the dialog whatever its result, so a comment that was added shows up in
        /// the change list.
        /// </summary>
        private void addComment_Click(object sender, EventArgs e) {
            AddCommentForm acf = new AddCommentForm();
            acf.Incident = incidents[tab.SelectedIndex];
            acf.User = user;
            acf.ShowDialog();
            LoadIncident();
        }

        /// <summary>
        /// Returns the incident to New. The current assignee is recorded as assigner, and the
        /// project's manager becomes the new assignee.
        /// </summary>
        private void new_Click(object sender, EventArgs e) {
            Tables.Project projectTable = new Tables.Project();
            incidents[tab.SelectedIndex].Assigner = incidents[tab.SelectedIndex].Assignee;
            incidents[tab.SelectedIndex].Assignee = projectTable.GetProjectManagerByProject(incidents[tab.SelectedIndex].Project);
            db.AssignAndChangeStatus(incidents[tab.SelectedIndex], Models.IncidentStatus.New);
            LoadIncident();
        }

        /// <summary>
        /// This handler and the similar ones below pass the incident, the project role to pick an
        /// assignee from, and the target status to AssignToUserForm. The tab reloads only when the
        /// dialog returns OK, so a cancelled dialog leaves the view as it was.
        /// </summary>
        private void infoNeeded_Click(object sender, EventArgs e) {
            AssignToUserForm atuf = new AssignToUserForm();
            atuf.Incident = incidents[tab.SelectedIndex];
            atuf.UsersRole = Models.ProjectRole.Tester;
            atuf.NewStatus = Models.IncidentStatus.InfoNeeded;
            if (atuf.ShowDialog() == DialogResult.OK) {
                LoadIncident();
            }
        }

        private void duplicate_Click(object sender, EventArgs e) {
            AssignToUserForm atuf = new AssignToUserForm();
            atuf.Incident = incidents[tab.SelectedIndex];
            atuf.UsersRole = Models.ProjectRole.Tester;
            atuf.NewStatus = Models.IncidentStatus.Duplicate;
            if (atuf.ShowDialog() == DialogResult.OK) {
                LoadIncident();
            }
        }

        private void noRequirement_Click(object sender, EventArgs e) {
            AssignToUserForm atuf = new AssignToUserForm();
            atuf.Incident = incidents[tab.SelectedIndex];
            atuf.UsersRole = Models.ProjectRole.Tester;
            atuf.NewStatus = Models.IncidentStatus.NoRequirement;
            if (atuf.ShowDialog() == DialogResult.OK) {
                LoadIncident();
            }
        }

        private void fixing_Click(object sender, EventArgs e) {
            AssignToUserForm atuf = new AssignToUserForm();
            atuf.Incident = incidents[tab.SelectedIndex];
            atuf.UsersRole = Models.ProjectRole.Mender;
            atuf.NewStatus = Models.IncidentStatus.Fixing;
            if (atuf.ShowDialog() == DialogResult.OK) {
                LoadIncident();
            }
        }

        /// <summary>
        /// Changes the status without choosing a new person: the assignee is also recorded as
        /// assigner, and the assignee stays the same. The three close handlers below work the same
        /// way.
        /// </summary>
        private void resolved_Click(object sender, EventArgs e) {
            incidents[tab.SelectedIndex].Assigner = incidents[tab.SelectedIndex].Assignee;
            db.AssignAndChangeStatus(incidents[tab.SelectedIndex], Models.IncidentStatus.Resolved);
            LoadIncident();
        }

        private void retest_Click(object sender, EventArgs e) {
            AssignToUserForm atuf = new AssignToUserForm();
            atuf.Incident = incidents[tab.SelectedIndex];
            atuf.UsersRole = Models.ProjectRole.Tester;
            atuf.NewStatus = Models.IncidentStatus.Retest;
            if (atuf.ShowDialog() == DialogResult.OK) {
                LoadIncident();
            }
        }

        private void closeFixed_Click(object sender, EventArgs e) {
            incidents[tab.SelectedIndex].Assigner = incidents[tab.SelectedIndex].Assignee;
            db.AssignAndChangeStatus(incidents[tab.SelectedIndex], Models.IncidentStatus.CloseFixed);
            LoadIncident();
        }

        private void closeDuplicate_Click(object sender, EventArgs e) {
            incidents[tab.SelectedIndex].Assigner = incidents[tab.SelectedIndex].Assignee;
            db.AssignAndChangeStatus(incidents[tab.SelectedIndex], Models.IncidentStatus.CloseDuplicate);
            LoadIncident();
        }

        private void closeNoRequirement_Click(object sender, EventArgs e) {
            incidents[tab.SelectedIndex].Assigner = incidents[tab.SelectedIndex].Assignee;
            db.AssignAndChangeStatus(incidents[tab.SelectedIndex], Models.IncidentStatus.CloseNoRequirement);
            LoadIncident();
        }

        /// <summary>
        /// Unlike the other dialog-based transitions, this one sets no UsersRole.
        /// </summary>
        private void question_Click(object sender, EventArgs e) {
            AssignToUserForm atuf = new AssignToUserForm();
            atuf.Incident = incidents[tab.SelectedIndex];
            atuf.NewStatus = Models.IncidentStatus.Question;
            if (atuf.ShowDialog() == DialogResult.OK) {
                LoadIncident();
            }
        }

        /// <summary>
        /// Copies the chosen file to rootPath\attachments\&lt;incident id&gt;\&lt;FileNameAsId&gt;
        /// and creates both folders if they are missing. For incident 42, the file goes into
        /// rootPath\attachments\42. An existing file at that path is overwritten.
        /// </summary>
        private void AddAttachment(Models.IncidentAttachment attachment, string sourceFileName) {
            string destFileName = rootPath + "\\attachments";
            if (!Directory.Exists(destFileName)) {
                Directory.CreateDirectory(destFileName);
            }
            destFileName += "\\" + attachment.Incident.Id;
            if (!Directory.Exists(destFileName)) {
                Directory.CreateDirectory(destFileName);
            }
            destFileName += "\\" + attachment.FileNameAsId;
            File.Copy(sourceFileName, destFileName, true);
        }

        /// <summary>
        /// The attachment record is inserted first and the file copied afterwards. The tab is then
        /// reloaded so the new entry and its link appear.
        /// </summary>
        private void addAttachment_Click(object sender, EventArgs e) {
            if(openFileDialog.ShowDialog() == DialogResult.OK) {
                Tables.IncidentAttachment attachmentTable = new Tables.IncidentAttachment();
                Models.IncidentAttachment attachment = new Models.IncidentAttachment();
                attachment.Incident = incidents[tab.SelectedIndex];
                attachment.User = user;
                attachment.FileName = Path.GetFileName(openFileDialog.FileName);
                attachmentTable.Insert(attachment);
                AddAttachment(attachment, openFileDialog.FileName);
                LoadIncident();
            }
        }
    }
}
