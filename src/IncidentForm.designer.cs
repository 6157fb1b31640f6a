namespace MrBuggy {
    partial class IncidentForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStrip tool;
        private System.Windows.Forms.ToolStripButton buttonCloseTab;
        private System.Windows.Forms.ToolStripMenuItem incydentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonInfoNeeded;
        private System.Windows.Forms.ToolStripButton buttonDuplicate;
        private System.Windows.Forms.ToolStripButton buttonNoRequirement;
        private System.Windows.Forms.ToolStripButton buttonFixing;
        private System.Windows.Forms.ToolStripButton buttonResolved;
        private System.Windows.Forms.ToolStripButton buttonRetest;
        private System.Windows.Forms.ToolStripButton buttonCloseFixed;
        private System.Windows.Forms.ToolStripButton buttonQuestion;
        private System.Windows.Forms.ToolStripMenuItem menuChangeStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuInfoNeeded;
        private System.Windows.Forms.ToolStripMenuItem menuDuplicate;
        private System.Windows.Forms.ToolStripMenuItem menuNoRequirement;
        private System.Windows.Forms.ToolStripMenuItem menuFixing;
        private System.Windows.Forms.ToolStripMenuItem menuResolved;
        private System.Windows.Forms.ToolStripMenuItem menuRetest;
        private System.Windows.Forms.ToolStripMenuItem menuClose;
        private System.Windows.Forms.ToolStripMenuItem menuCloseFixed;
        private System.Windows.Forms.ToolStripMenuItem menuCloseDuplicate;
        private System.Windows.Forms.ToolStripMenuItem menuCloseNoRequirement;
        private System.Windows.Forms.ToolStripButton buttonCloseDuplicate;
        private System.Windows.Forms.ToolStripButton buttonCloseNoRequirement;
        private System.Windows.Forms.ToolStripMenuItem menuQuestion;
        private System.Windows.Forms.ToolStripMenuItem menuNew;
        private System.Windows.Forms.ToolStripButton buttonNew;
        private System.Windows.Forms.ToolStripMenuItem menuAddComment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonAddComment;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.ToolStripButton buttonAddAttachment;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripMenuItem dodajzałącznikToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentForm));
            this.status = new System.Windows.Forms.StatusStrip();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.incydentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChangeStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInfoNeeded = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNoRequirement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFixing = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResolved = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRetest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCloseFixed = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCloseDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCloseNoRequirement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuQuestion = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajzałącznikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddComment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.zamknijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tool = new System.Windows.Forms.ToolStrip();
            this.buttonCloseTab = new System.Windows.Forms.ToolStripButton();
            this.buttonNew = new System.Windows.Forms.ToolStripButton();
            this.buttonInfoNeeded = new System.Windows.Forms.ToolStripButton();
            this.buttonDuplicate = new System.Windows.Forms.ToolStripButton();
            this.buttonNoRequirement = new System.Windows.Forms.ToolStripButton();
            this.buttonFixing = new System.Windows.Forms.ToolStripButton();
            this.buttonResolved = new System.Windows.Forms.ToolStripButton();
            this.buttonRetest = new System.Windows.Forms.ToolStripButton();
            this.buttonCloseFixed = new System.Windows.Forms.ToolStripButton();
            this.buttonCloseDuplicate = new System.Windows.Forms.ToolStripButton();
            this.buttonCloseNoRequirement = new System.Windows.Forms.ToolStripButton();
            this.buttonQuestion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddAttachment = new System.Windows.Forms.ToolStripButton();
            this.buttonAddComment = new System.Windows.Forms.ToolStripButton();
            this.tab = new System.Windows.Forms.TabControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menu.SuspendLayout();
            this.tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Location = new System.Drawing.Point(0, 739);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(784, 22);
            this.status.TabIndex = 0;
            this.status.Text = "statusStrip1";
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.incydentToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(784, 24);
            this.menu.TabIndex = 1;
            this.menu.Text = "menuStrip1";
            // 
            // incydentToolStripMenuItem
            // 
            this.incydentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuChangeStatus,
            this.dodajzałącznikToolStripMenuItem,
            this.menuAddComment,
            this.toolStripMenuItem1,
            this.zamknijToolStripMenuItem});
            this.incydentToolStripMenuItem.Name = "incydentToolStripMenuItem";
            this.incydentToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.incydentToolStripMenuItem.Text = "&Incydent";
            // 
            // menuChangeStatus
            // 
            this.menuChangeStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNew,
            this.menuInfoNeeded,
            this.menuDuplicate,
            this.menuNoRequirement,
            this.menuFixing,
            this.menuResolved,
            this.menuRetest,
            this.menuClose,
            this.menuQuestion});
            this.menuChangeStatus.Name = "menuChangeStatus";
            this.menuChangeStatus.Size = new System.Drawing.Size(164, 22);
            this.menuChangeStatus.Text = "Zmień &status";
            // 
            // menuNew
            // 
            this.menuNew.Image = global::MrBuggy.Properties.Resources._new;
            this.menuNew.Name = "menuNew";
            this.menuNew.Size = new System.Drawing.Size(193, 22);
            this.menuNew.Text = "&Nowy";
            this.menuNew.Click += new System.EventHandler(this.new_Click);
            // 
            // menuInfoNeeded
            // 
            this.menuInfoNeeded.Image = global::MrBuggy.Properties.Resources.info_nedded;
            this.menuInfoNeeded.Name = "menuInfoNeeded";
            this.menuInfoNeeded.Size = new System.Drawing.Size(193, 22);
            this.menuInfoNeeded.Text = "Potrzebne &informacje";
            this.menuInfoNeeded.Click += new System.EventHandler(this.infoNeeded_Click);
            // 
            // menuDuplicate
            // 
            this.menuDuplicate.Image = global::MrBuggy.Properties.Resources.duplicate;
            this.menuDuplicate.Name = "menuDuplicate";
            this.menuDuplicate.Size = new System.Drawing.Size(193, 22);
            this.menuDuplicate.Text = "&Duplikat";
            this.menuDuplicate.Click += new System.EventHandler(this.duplicate_Click);
            // 
            // menuNoRequirement
            // 
            this.menuNoRequirement.Image = global::MrBuggy.Properties.Resources.no_requiremnet;
            this.menuNoRequirement.Name = "menuNoRequirement";
            this.menuNoRequirement.Size = new System.Drawing.Size(193, 22);
            this.menuNoRequirement.Text = "Brak &wymagań";
            this.menuNoRequirement.Click += new System.EventHandler(this.noRequirement_Click);
            // 
            // menuFixing
            // 
            this.menuFixing.Image = global::MrBuggy.Properties.Resources.fixing;
            this.menuFixing.Name = "menuFixing";
            this.menuFixing.Size = new System.Drawing.Size(193, 22);
            this.menuFixing.Text = "Do &naprawy";
            this.menuFixing.Click += new System.EventHandler(this.fixing_Click);
            // 
            // menuResolved
            // 
            this.menuResolved.Image = global::MrBuggy.Properties.Resources.resolved;
            this.menuResolved.Name = "menuResolved";
            this.menuResolved.Size = new System.Drawing.Size(193, 22);
            this.menuResolved.Text = "&Rozwiązany";
            this.menuResolved.Click += new System.EventHandler(this.resolved_Click);
            // 
            // menuRetest
            // 
            this.menuRetest.Image = global::MrBuggy.Properties.Resources.retest;
            this.menuRetest.Name = "menuRetest";
            this.menuRetest.Size = new System.Drawing.Size(193, 22);
            this.menuRetest.Text = "Do ponownych &testów";
            this.menuRetest.Click += new System.EventHandler(this.retest_Click);
            // 
            // menuClose
            // 
            this.menuClose.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCloseFixed,
            this.menuCloseDuplicate,
            this.menuCloseNoRequirement});
            this.menuClose.Name = "menuClose";
            this.menuClose.Size = new System.Drawing.Size(193, 22);
            this.menuClose.Text = "&Zamknięty";
            // 
            // menuCloseFixed
            // 
            this.menuCloseFixed.Image = global::MrBuggy.Properties.Resources.close_fixed;
            this.menuCloseFixed.Name = "menuCloseFixed";
            this.menuCloseFixed.Size = new System.Drawing.Size(152, 22);
            this.menuCloseFixed.Text = "&Naprawiony";
            this.menuCloseFixed.Click += new System.EventHandler(this.closeFixed_Click);
            // 
            // menuCloseDuplicate
            // 
            this.menuCloseDuplicate.Image = global::MrBuggy.Properties.Resources.close_duplicate;
            this.menuCloseDuplicate.Name = "menuCloseDuplicate";
            this.menuCloseDuplicate.Size = new System.Drawing.Size(152, 22);
            this.menuCloseDuplicate.Text = "&Duplikat";
            this.menuCloseDuplicate.Click += new System.EventHandler(this.closeDuplicate_Click);
            // 
            // menuCloseNoRequirement
            // 
            this.menuCloseNoRequirement.Image = global::MrBuggy.Properties.Resources.close_no_requirement;
            this.menuCloseNoRequirement.Name = "menuCloseNoRequirement";
            this.menuCloseNoRequirement.Size = new System.Drawing.Size(152, 22);
            this.menuCloseNoRequirement.Text = "Brak &wymagań";
            this.menuCloseNoRequirement.Click += new System.EventHandler(this.closeNoRequirement_Click);
            // 
            // menuQuestion
            // 
            this.menuQuestion.Image = global::MrBuggy.Properties.Resources.question;
            this.menuQuestion.Name = "menuQuestion";
            this.menuQuestion.Size = new System.Drawing.Size(193, 22);
            this.menuQuestion.Text = "&Pytanie";
            this.menuQuestion.Click += new System.EventHandler(this.question_Click);
            // 
            // dodajzałącznikToolStripMenuItem
            // 
            this.dodajzałącznikToolStripMenuItem.Image = global::MrBuggy.Properties.Resources.add_attachment;
            this.dodajzałącznikToolStripMenuItem.Name = "dodajzałącznikToolStripMenuItem";
            this.dodajzałącznikToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.dodajzałącznikToolStripMenuItem.Text = "Dodaj &załącznik";
            this.dodajzałącznikToolStripMenuItem.Click += new System.EventHandler(this.addAttachment_Click);
            // 
            // menuAddComment
            // 
            this.menuAddComment.Image = global::MrBuggy.Properties.Resources.add_comment;
            this.menuAddComment.Name = "menuAddComment";
            this.menuAddComment.Size = new System.Drawing.Size(164, 22);
            this.menuAddComment.Text = "Dodaj &komentarz";
            this.menuAddComment.Click += new System.EventHandler(this.addComment_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 6);
            // 
            // zamknijToolStripMenuItem
            // 
            this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
            this.zamknijToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.zamknijToolStripMenuItem.Text = "Zam&knij";
            this.zamknijToolStripMenuItem.Click += new System.EventHandler(this.closeTab_Click);
            // 
            // tool
            // 
            this.tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonCloseTab,
            this.buttonNew,
            this.buttonInfoNeeded,
            this.buttonDuplicate,
            this.buttonNoRequirement,
            this.buttonFixing,
            this.buttonResolved,
            this.buttonRetest,
            this.buttonCloseFixed,
            this.buttonCloseDuplicate,
            this.buttonCloseNoRequirement,
            this.buttonQuestion,
            this.toolStripSeparator1,
            this.buttonAddAttachment,
            this.buttonAddComment});
            this.tool.Location = new System.Drawing.Point(0, 24);
            this.tool.Name = "tool";
            this.tool.Size = new System.Drawing.Size(784, 25);
            this.tool.TabIndex = 2;
            this.tool.Text = "toolStrip1";
            // 
            // buttonCloseTab
            // 
            this.buttonCloseTab.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonCloseTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCloseTab.Image = global::MrBuggy.Properties.Resources.close;
            this.buttonCloseTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCloseTab.Name = "buttonCloseTab";
            this.buttonCloseTab.Size = new System.Drawing.Size(23, 22);
            this.buttonCloseTab.Text = "toolStripButton1";
            this.buttonCloseTab.Click += new System.EventHandler(this.closeTab_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonNew.Enabled = false;
            this.buttonNew.Image = global::MrBuggy.Properties.Resources._new;
            this.buttonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(23, 22);
            this.buttonNew.Text = "Nowy";
            this.buttonNew.Click += new System.EventHandler(this.new_Click);
            // 
            // buttonInfoNeeded
            // 
            this.buttonInfoNeeded.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonInfoNeeded.Enabled = false;
            this.buttonInfoNeeded.Image = global::MrBuggy.Properties.Resources.info_nedded;
            this.buttonInfoNeeded.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonInfoNeeded.Name = "buttonInfoNeeded";
            this.buttonInfoNeeded.Size = new System.Drawing.Size(23, 22);
            this.buttonInfoNeeded.Text = "Potrzebne informacje";
            this.buttonInfoNeeded.Click += new System.EventHandler(this.infoNeeded_Click);
            // 
            // buttonDuplicate
            // 
            this.buttonDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDuplicate.Enabled = false;
            this.buttonDuplicate.Image = global::MrBuggy.Properties.Resources.duplicate;
            this.buttonDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDuplicate.Name = "buttonDuplicate";
            this.buttonDuplicate.Size = new System.Drawing.Size(23, 22);
            this.buttonDuplicate.Text = "Duplikat";
            this.buttonDuplicate.Click += new System.EventHandler(this.duplicate_Click);
            // 
            // buttonNoRequirement
            // 
            this.buttonNoRequirement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonNoRequirement.Enabled = false;
            this.buttonNoRequirement.Image = global::MrBuggy.Properties.Resources.no_requiremnet;
            this.buttonNoRequirement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonNoRequirement.Name = "buttonNoRequirement";
            this.buttonNoRequirement.Size = new System.Drawing.Size(23, 22);
            this.buttonNoRequirement.Text = "Brak wymagań";
            this.buttonNoRequirement.Click += new System.EventHandler(this.noRequirement_Click);
            // 
            // buttonFixing
            // 
            this.buttonFixing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFixing.Enabled = false;
            this.buttonFixing.Image = global::MrBuggy.Properties.Resources.fixing;
            this.buttonFixing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFixing.Name = "buttonFixing";
            this.buttonFixing.Size = new System.Drawing.Size(23, 22);
            this.buttonFixing.Text = "Do naprawy";
            this.buttonFixing.Click += new System.EventHandler(this.fixing_Click);
            // 
            // buttonResolved
            // 
            this.buttonResolved.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonResolved.Enabled = false;
            this.buttonResolved.Image = global::MrBuggy.Properties.Resources.resolved;
            this.buttonResolved.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonResolved.Name = "buttonResolved";
            this.buttonResolved.Size = new System.Drawing.Size(23, 22);
            this.buttonResolved.Text = "Rozwiązany";
            this.buttonResolved.Click += new System.EventHandler(this.resolved_Click);
            // 
            // buttonRetest
            // 
            this.buttonRetest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRetest.Enabled = false;
            this.buttonRetest.Image = global::MrBuggy.Properties.Resources.retest;
            this.buttonRetest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRetest.Name = "buttonRetest";
            this.buttonRetest.Size = new System.Drawing.Size(23, 22);
            this.buttonRetest.Text = "Do ponownych testów";
            this.buttonRetest.Click += new System.EventHandler(this.retest_Click);
            // 
            // buttonCloseFixed
            // 
            this.buttonCloseFixed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCloseFixed.Enabled = false;
            this.buttonCloseFixed.Image = global::MrBuggy.Properties.Resources.close_fixed;
            this.buttonCloseFixed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCloseFixed.Name = "buttonCloseFixed";
            this.buttonCloseFixed.Size = new System.Drawing.Size(23, 22);
            this.buttonCloseFixed.Text = "Zamknięty (naprawiony)";
            this.buttonCloseFixed.Click += new System.EventHandler(this.closeFixed_Click);
            // 
            // buttonCloseDuplicate
            // 
            this.buttonCloseDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCloseDuplicate.Enabled = false;
            this.buttonCloseDuplicate.Image = global::MrBuggy.Properties.Resources.close_duplicate;
            this.buttonCloseDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCloseDuplicate.Name = "buttonCloseDuplicate";
            this.buttonCloseDuplicate.Size = new System.Drawing.Size(23, 22);
            this.buttonCloseDuplicate.Text = "Zamknięty (duplikat)";
            this.buttonCloseDuplicate.Click += new System.EventHandler(this.closeDuplicate_Click);
            // 
            // buttonCloseNoRequirement
            // 
            this.buttonCloseNoRequirement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCloseNoRequirement.Enabled = false;
            this.buttonCloseNoRequirement.Image = global::MrBuggy.Properties.Resources.close_no_requirement;
            this.buttonCloseNoRequirement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCloseNoRequirement.Name = "buttonCloseNoRequirement";
            this.buttonCloseNoRequirement.Size = new System.Drawing.Size(23, 22);
            this.buttonCloseNoRequirement.Text = "Zamknięty (braku wymagań)";
            this.buttonCloseNoRequirement.Click += new System.EventHandler(this.closeNoRequirement_Click);
            // 
            // buttonQuestion
            // 
            this.buttonQuestion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonQuestion.Enabled = false;
            this.buttonQuestion.Image = global::MrBuggy.Properties.Resources.question;
            this.buttonQuestion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonQuestion.Name = "buttonQuestion";
            this.buttonQuestion.Size = new System.Drawing.Size(23, 22);
            this.buttonQuestion.Text = "Pytanie";
            this.buttonQuestion.Click += new System.EventHandler(this.question_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonAddAttachment
            // 
            this.buttonAddAttachment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAddAttachment.Image = global::MrBuggy.Properties.Resources.add_attachment;
            this.buttonAddAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddAttachment.Name = "buttonAddAttachment";
            this.buttonAddAttachment.Size = new System.Drawing.Size(23, 22);
            this.buttonAddAttachment.Text = "toolStripButton1";
            this.buttonAddAttachment.Click += new System.EventHandler(this.addAttachment_Click);
            // 
            // buttonAddComment
            // 
            this.buttonAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAddComment.Image = global::MrBuggy.Properties.Resources.add_comment;
            this.buttonAddComment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddComment.Name = "buttonAddComment";
            this.buttonAddComment.Size = new System.Drawing.Size(23, 22);
            this.buttonAddComment.Text = "Dodaj komentarz";
            this.buttonAddComment.Click += new System.EventHandler(this.addComment_Click);
            // 
            // tab
            // 
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.ItemSize = new System.Drawing.Size(120, 18);
            this.tab.Location = new System.Drawing.Point(0, 49);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(784, 690);
            this.tab.TabIndex = 5;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // IncidentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 761);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.tool);
            this.Controls.Add(this.status);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "IncidentForm";
            this.Text = "Incydenty";
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.tool.ResumeLayout(false);
            this.tool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
