namespace GCalEditor
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemUserInfo = new System.Windows.Forms.MenuItem();
            this.menuItemOption = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemExportMM = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItemVersion = new System.Windows.Forms.MenuItem();
            this.calendar = new System.Windows.Forms.MonthCalendar();
            this.contextMenuCal = new System.Windows.Forms.ContextMenu();
            this.menuItemCreate = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemExportCM = new System.Windows.Forms.MenuItem();
            this.scheduleList = new System.Windows.Forms.ListView();
            this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStart = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEnd = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAuthor = new System.Windows.Forms.ColumnHeader();
            this.contextMenuLV = new System.Windows.Forms.ContextMenu();
            this.menuItemView = new System.Windows.Forms.MenuItem();
            this.menuItemModify = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItemExportLV = new System.Windows.Forms.MenuItem();
            this.buttonSyncGgl = new System.Windows.Forms.Button();
            this.timerGCalAccess = new System.Windows.Forms.Timer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCSizeDown = new System.Windows.Forms.Button();
            this.buttonCSizeUp = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.timerCheckConnection = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItem4);
            this.mainMenu.MenuItems.Add(this.menuItem7);
            // 
            // menuItem4
            // 
            this.menuItem4.MenuItems.Add(this.menuItemUserInfo);
            this.menuItem4.MenuItems.Add(this.menuItemOption);
            this.menuItem4.MenuItems.Add(this.menuItem3);
            this.menuItem4.MenuItems.Add(this.menuItemExportMM);
            this.menuItem4.MenuItems.Add(this.menuItem2);
            this.menuItem4.MenuItems.Add(this.menuItemExit);
            this.menuItem4.Text = "メニュー";
            // 
            // menuItemUserInfo
            // 
            this.menuItemUserInfo.Text = "ユーザー情報設定(&U)";
            this.menuItemUserInfo.Click += new System.EventHandler(this.menuItemUserInfo_Click);
            // 
            // menuItemOption
            // 
            this.menuItemOption.Text = "オプション(&O)";
            this.menuItemOption.Click += new System.EventHandler(this.menuItemOption_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // menuItemExportMM
            // 
            this.menuItemExportMM.Text = "予定表へエクスポート(&E)";
            this.menuItemExportMM.Click += new System.EventHandler(this.menuItemWriteToTodo_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "終了(&X)";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.MenuItems.Add(this.menuItemVersion);
            this.menuItem7.Text = "その他";
            // 
            // menuItemVersion
            // 
            this.menuItemVersion.Text = "バージョン情報(&V)";
            this.menuItemVersion.Click += new System.EventHandler(this.menuItemVersion_Click);
            // 
            // calendar
            // 
            this.calendar.ContextMenu = this.contextMenuCal;
            this.calendar.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.calendar.Location = new System.Drawing.Point(0, 26);
            this.calendar.MaxSelectionCount = 31;
            this.calendar.Name = "calendar";
            this.calendar.ShowToday = false;
            this.calendar.Size = new System.Drawing.Size(177, 185);
            this.calendar.TabIndex = 0;
            this.calendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calendar_DateChanged);
            // 
            // contextMenuCal
            // 
            this.contextMenuCal.MenuItems.Add(this.menuItemCreate);
            this.contextMenuCal.MenuItems.Add(this.menuItem5);
            this.contextMenuCal.MenuItems.Add(this.menuItemExportCM);
            // 
            // menuItemCreate
            // 
            this.menuItemCreate.Text = "新規登録(&C)";
            this.menuItemCreate.Click += new System.EventHandler(this.menuItemCreate_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // menuItemExportCM
            // 
            this.menuItemExportCM.Text = "予定表へエクスポート(&E)";
            this.menuItemExportCM.Click += new System.EventHandler(this.menuItemExportCM_Click);
            // 
            // scheduleList
            // 
            this.scheduleList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleList.Columns.Add(this.columnHeaderTitle);
            this.scheduleList.Columns.Add(this.columnHeaderStart);
            this.scheduleList.Columns.Add(this.columnHeaderEnd);
            this.scheduleList.Columns.Add(this.columnHeaderAuthor);
            this.scheduleList.ContextMenu = this.contextMenuLV;
            this.scheduleList.Location = new System.Drawing.Point(0, 0);
            this.scheduleList.Name = "scheduleList";
            this.scheduleList.Size = new System.Drawing.Size(240, 71);
            this.scheduleList.TabIndex = 1;
            this.scheduleList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.Text = "タイトル";
            this.columnHeaderTitle.Width = 80;
            // 
            // columnHeaderStart
            // 
            this.columnHeaderStart.Text = "開始日時";
            this.columnHeaderStart.Width = 115;
            // 
            // columnHeaderEnd
            // 
            this.columnHeaderEnd.Text = "終了日時";
            this.columnHeaderEnd.Width = 115;
            // 
            // columnHeaderAuthor
            // 
            this.columnHeaderAuthor.Text = "Author";
            this.columnHeaderAuthor.Width = 60;
            // 
            // contextMenuLV
            // 
            this.contextMenuLV.MenuItems.Add(this.menuItemView);
            this.contextMenuLV.MenuItems.Add(this.menuItemModify);
            this.contextMenuLV.MenuItems.Add(this.menuItemDelete);
            this.contextMenuLV.MenuItems.Add(this.menuItem6);
            this.contextMenuLV.MenuItems.Add(this.menuItemExportLV);
            this.contextMenuLV.Popup += new System.EventHandler(this.contextMenuLV_Popup);
            // 
            // menuItemView
            // 
            this.menuItemView.Text = "確認(&V)";
            this.menuItemView.Click += new System.EventHandler(this.menuItemView_Click);
            // 
            // menuItemModify
            // 
            this.menuItemModify.Text = "修正(&M)";
            this.menuItemModify.Click += new System.EventHandler(this.menuItemModify_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Text = "削除(&D)";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "-";
            // 
            // menuItemExportLV
            // 
            this.menuItemExportLV.Text = "予定表へエクスポート(&E)";
            this.menuItemExportLV.Click += new System.EventHandler(this.menuItemExportLV_Click);
            // 
            // buttonSyncGgl
            // 
            this.buttonSyncGgl.Location = new System.Drawing.Point(3, 3);
            this.buttonSyncGgl.Name = "buttonSyncGgl";
            this.buttonSyncGgl.Size = new System.Drawing.Size(42, 20);
            this.buttonSyncGgl.TabIndex = 2;
            this.buttonSyncGgl.Text = "同期";
            this.buttonSyncGgl.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // timerGCalAccess
            // 
            this.timerGCalAccess.Tick += new System.EventHandler(this.timerGCalAccess_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCSizeDown);
            this.panel1.Controls.Add(this.buttonCSizeUp);
            this.panel1.Controls.Add(this.buttonSyncGgl);
            this.panel1.Controls.Add(this.calendar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 191);
            // 
            // buttonCSizeDown
            // 
            this.buttonCSizeDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCSizeDown.Location = new System.Drawing.Point(201, 3);
            this.buttonCSizeDown.Name = "buttonCSizeDown";
            this.buttonCSizeDown.Size = new System.Drawing.Size(36, 20);
            this.buttonCSizeDown.TabIndex = 5;
            this.buttonCSizeDown.Text = "縮小";
            this.buttonCSizeDown.Click += new System.EventHandler(this.buttonCSizeDown_Click);
            // 
            // buttonCSizeUp
            // 
            this.buttonCSizeUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCSizeUp.Location = new System.Drawing.Point(159, 3);
            this.buttonCSizeUp.Name = "buttonCSizeUp";
            this.buttonCSizeUp.Size = new System.Drawing.Size(36, 20);
            this.buttonCSizeUp.TabIndex = 4;
            this.buttonCSizeUp.Text = "拡大";
            this.buttonCSizeUp.Click += new System.EventHandler(this.buttonCSizeUp_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 191);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(240, 6);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.scheduleList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 197);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 71);
            // 
            // timerCheckConnection
            // 
            this.timerCheckConnection.Enabled = true;
            this.timerCheckConnection.Interval = 2000;
            this.timerCheckConnection.Tick += new System.EventHandler(this.timerCheckConnection_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu;
            this.Name = "FormMain";
            this.Text = "GCalTool";
            this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MonthCalendar calendar;
        private System.Windows.Forms.ListView scheduleList;
        private System.Windows.Forms.Button buttonSyncGgl;
        private System.Windows.Forms.ColumnHeader columnHeaderTitle;
        private System.Windows.Forms.ColumnHeader columnHeaderStart;
        private System.Windows.Forms.ColumnHeader columnHeaderEnd;
        private System.Windows.Forms.ColumnHeader columnHeaderAuthor;
        private System.Windows.Forms.ContextMenu contextMenuCal;
        private System.Windows.Forms.MenuItem menuItemCreate;
        private System.Windows.Forms.ContextMenu contextMenuLV;
        private System.Windows.Forms.MenuItem menuItemModify;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItemUserInfo;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItemVersion;
        private System.Windows.Forms.MenuItem menuItemView;
        private System.Windows.Forms.Timer timerGCalAccess;
        private System.Windows.Forms.MenuItem menuItemOption;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer timerCheckConnection;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItemExportMM;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItemExportCM;
        private System.Windows.Forms.Button buttonCSizeDown;
        private System.Windows.Forms.Button buttonCSizeUp;
        private System.Windows.Forms.MenuItem menuItemExportLV;
        private System.Windows.Forms.MenuItem menuItem6;
    }
}
