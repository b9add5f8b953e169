/*
 * Main window of a calendar tool. A month calendar's selection picks a date range, and a list
 * shows the schedules in that range; menus create, view, modify, delete, sync and export them.
 * Schedules come from AppSystem.GCalMng.ScheduleObjectList. Each remote call follows one order:
 * GCAccessPreprocess locks the UI and starts timerGCalAccess, the manager call runs, and the timer
 * polls IsAccessing until GCAccessEndprocess unlocks the UI and redraws bold dates and the list.
 * After create, modify or delete, the end step first starts one more schedule fetch and waits
 * again. Export copies schedules into Pocket Outlook appointments, and a second timer tracks
 * network reachability while the form is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.WindowsMobile.PocketOutlook;
using GCalEditor.GCalMng;

namespace GCalEditor
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Bounds for the calendar font size in points; UpdateCalendarSize clamps every change into
        /// this range.
        /// </summary>
        private const int CAL_FONTSIZE_MAX = 24;
        private const int CAL_FONTSIZE_MIN = 6;

        /// <summary>
        /// Used for the start and end columns, e.g. "03/05(Tue) 14:30", with the day abbreviation
        /// taken from the current culture.
        /// </summary>
        private const string DATE_FORMAT = "MM/dd(ddd) HH:mm";

        /// <summary>
        /// Last reachability result from timerCheckConnection_Tick; it starts false, so a first
        /// offline reading changes nothing.
        /// </summary>
        private bool                        _connectivity = false;
        /// <summary>
        /// _startDate and _endDate form a half-open range [start, end) of whole days that filters
        /// both the list and the range export.
        /// </summary>
        private DateTime                    _startDate;
        private DateTime                    _endDate;
        /// <summary>
        /// _fsMode, _eQuery and _eEntry hold what the last schedule dialog returned, so it can be
        /// passed on to the manager call that follows.
        /// </summary>
        private FormSchedule.Mode           _fsMode = FormSchedule.Mode.Create;
        private Google.GData.Calendar.EventQuery _eQuery = null;
        private Google.GData.Calendar.EventEntry _eEntry = null;
        /// <summary>
        /// When true, the next GCAccessEndprocess starts a schedule refresh instead of unlocking
        /// the UI.
        /// </summary>
        private bool                        _isUpdateCalendar;
        /// <summary>
        /// Requested calendar font size; UpdateCalendarSize writes the clamped value back here.
        /// </summary>
        private int                         _calFontSize;
        /// <summary>
        /// Monospace font owned by this form; UpdateCalendarSize replaces it and disposes the
        /// previous one.
        /// </summary>
        private Font                        _calFont = new Font(FontFamily.GenericMonospace, 11, FontStyle.Regular);

        /// <summary>
        /// Exposes the calendar control to other code.
        /// </summary>
        public MonthCalendar Calendar { get { return calendar; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // Until the calendar raises DateChanged, the range is today only: [today, tomorrow).
            _startDate      = DateTime.Today;
            _endDate        = DateTime.Today.AddDays(1);
            // The starting size comes from the designer's 11-point font, before that font is
            // swapped for the monospace one.
            _calFontSize    = (int)calendar.Font.Size;
            calendar.Font   = _calFont;
        }

        /// <summary>
        /// 保存データの読み込み
        /// </summary>
        private void LoadAll()
        {
            // Stored sizes are applied only when the size-saving option is on; each value is cast
            // to int, so it must have been saved as one (see SaveAll).
            if (AppSystem.SaveCtrlSize == true)
            {
                Object data = SaveData.GetObject( "CalFontSize" );
                if (data != null)
                {
                    _calFontSize = (int)data;
                    UpdateCalendarSize();
                }

                data = SaveData.GetObject( "SplitterY" );
                if (data != null)
                {
                    // Setting panel1's height moves the splitter, because panel1 is docked at the
                    // top above it.
                    panel1.Height = (int)data;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// 保存データの保存
        /// </summary>
        private void SaveAll()
        {
            // Control sizes and the schedule are written only with the size-saving option on; app
            // data is saved in every case.
            if (AppSystem.SaveCtrlSize == true)
            {
                SaveData.AddToDict( "SplitterY", panel1.Height );
                SaveData.AddToDict( "CalFontSize", _calFontSize );

                // スケジュールの保存
                AppSystem.SaveSchedule();
            }

            AppSystem.SaveAppData();
        }

        /// <summary>
        /// ユーザー情報設定ボタンが押された
        /// </summary>
        private void menuItemUserInfo_Click(object sender, EventArgs e)
        {
            FormUserInfo form = new FormUserInfo();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// カレンダーの日付を太字に
        /// </summary>
        public void UpdateCalendarBold()
        {
            // BoldedDates takes an array, so the manager's date list is copied into one first.
            DateTime[] dates = new DateTime[AppSystem.GCalMng.DateList.Count];
            int i = 0;
            foreach (DateTime date in AppSystem.GCalMng.DateList)
            {
                dates[i++] = date;
            }

            calendar.BoldedDates = dates;
        }

        /// <summary>
        /// GCalアクセス時の前処理
        /// </summary>
        private void GCAccessPreprocess()
        {
            GCAccessPreprocess( true );
        }

        /// <summary>
        /// Locks the UI during a remote call: it disables the sync button and the user-info menu,
        /// detaches both context menus and starts the poll timer. GCAccessEndprocess undoes each of
        /// these, so every call here must be followed by one to it. The parameterless overload
        /// passes true.
        /// </summary>
        private void GCAccessPreprocess( bool updateCal )
        {
            Cursor.Current       = Cursors.WaitCursor;
            buttonSyncGgl.Enabled     = false;
            calendar.ContextMenu     = null;
            scheduleList.ContextMenu = null;
            menuItemUserInfo.Enabled = false;
            timerGCalAccess.Enabled = true;
            _isUpdateCalendar = updateCal;
        }

        /// <summary>
        /// GCalアクセス終了時の処理
        /// </summary>
        private void GCAccessEndprocess()
        {
            // Second phase after create, modify or delete: the UI stays locked, the flag is
            // cleared through GCAccessPreprocess(false), and a schedule fetch starts. The next
            // timer tick that finds the manager idle ends the wait for real.
            if (_isUpdateCalendar == true)
            {
                GCAccessPreprocess( false );
                AppSystem.GCalMng.UpdateSchedules();
                return;
            }

            timerGCalAccess.Enabled = false;

            buttonSyncGgl.Enabled     = true;
            calendar.ContextMenu     = contextMenuCal;
            scheduleList.ContextMenu = contextMenuLV;
            menuItemUserInfo.Enabled = true;

            // The data has changed, so bold dates and the list are rebuilt before the cursor goes
            // back.
            UpdateCalendarBold();
            UpdateScheduleLV();

            if (AppSystem.AutoSave == true)
            {
                // スケジュールの保存
                AppSystem.SaveSchedule();
            }

            Cursor.Current = Cursors.Default;
        }

        private delegate void CommonDelegate();

        /// <summary>
        /// Lets a caller on any thread run the end step through Invoke, so the controls are only
        /// touched on the form's thread.
        /// </summary>
        private void GCAccessEndprocess(params object[] args)
        {
            this.Invoke(new CommonDelegate( () => { GCAccessEndprocess(); } ));
        }

        private void calendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            _startDate = e.Start.Date;
            // The selection end is inclusive, so one day is added to make the bound exclusive:
            // selecting the 3rd to the 5th gives [3rd 00:00, 6th 00:00).
            _endDate   = e.End.Date.AddDays(1);
            UpdateScheduleLV();
        }

        /// <summary>
        /// ScheduleListの更新
        /// </summary>
        private void UpdateScheduleLV()
        {
            // Rebuilds the list from scratch. Local schedules, whose Entry is null, are filtered
            // by StartDateTime. Google entries are filtered by the date of each When: an entry
            // appears once if any When starts in range, and its row shows the first When.
            scheduleList.Items.Clear();

            List<ScheduleObject> list = AppSystem.GCalMng.ScheduleObjectList;
            foreach (ScheduleObject so in list)
            {
                Google.GData.Calendar.EventEntry entry = so.Entry;

                // ローカルデータの場合
                if (null == entry)
                {
                    if ((so.StartDateTime >= _startDate) && (so.StartDateTime < _endDate))
                    {
                        ListViewItem slvi = CreateScheduleLVItem(so.Title,
                                                                    so.StartDateTime.ToString( DATE_FORMAT ),
                                                                    so.EndDateTime.ToString( DATE_FORMAT ),
                                                                    so.Author);

                        scheduleList.Items.Add( slvi );
                        // The ScheduleObject goes into Tag so that the view, modify, delete and
                        // export handlers can reach it from the selected row.
                        slvi.Tag = so;
                    }

                    continue;
                }

                if (entry.Times.Count > 0)
                {
                    foreach (Google.GData.Extensions.When when in entry.Times)
                    {
                        if ((when.StartTime.Date >= _startDate) && (when.StartTime.Date < _endDate))
                        {
                            ListViewItem slvi;
                            if (0 < entry.Times.Count)
                            {
                                slvi = CreateScheduleLVItem( entry.Title.Text,
                                                             entry.Times[ 0 ].StartTime.ToString( DATE_FORMAT ),
                                                             entry.Times[ 0 ].EndTime.ToString( DATE_FORMAT ),
                                                             entry.Authors[ 0 ].Name );
                            }
                            else
                            {
                                slvi = CreateScheduleLVItem( entry.Title.Text, "", "", entry.Authors[ 0 ].Name);
                            }

                            scheduleList.Items.Add( slvi );
                            slvi.Tag = so;

                            // Stops after the first matching When, so an entry with several times
                            // gets only one row.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public variant that filters every schedule only by its StartDateTime, without looking at
        /// Google When times.
        /// </summary>
        public void UpdateScheduleList()
        {
            scheduleList.Items.Clear();
            List<ScheduleObject> list = AppSystem.GCalMng.ScheduleObjectList;
            foreach (ScheduleObject so in list)
            {
                if ((so.StartDateTime >= _startDate) && (so.StartDateTime < _endDate))
                {
                    ListViewItem slvi = CreateScheduleLVItem(so.Title,
                                                                so.StartDateTime.ToString( DATE_FORMAT ),
                                                                so.EndDateTime.ToString( DATE_FORMAT ),
                                                                so.Author);

                    scheduleList.Items.Add( slvi );
                    slvi.Tag = so;
                }
            }
        }

        /// <summary>
        /// ScheduleListのアイテムの作成
        /// </summary>
        private ListViewItem CreateScheduleLVItem(string title, string start, string end, string author)
        {
            // Columns follow the designer order: title, start, end, author.
            ListViewItem lvi = new ListViewItem( title );
            lvi.SubItems.Add( start );
            lvi.SubItems.Add( end );
            lvi.SubItems.Add( author );
            return lvi;
        }

        /// <summary>
        /// 同期ボタン
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // A plain sync needs no second fetch, so it passes false. A false result from
            // UpdateSchedules means no access is running, and the UI is unlocked at once.
            GCAccessPreprocess( false );
            if (false == AppSystem.GCalMng.UpdateSchedules())
            {
                GCAccessEndprocess();
            }
        }

        /// <summary>
        /// スケジュールの追加
        /// </summary>
        private void menuItemCreate_Click(object sender, EventArgs e)
        {
            FormSchedule form = new FormSchedule();
            form.SetTitle( "予定を追加" );
            form.SetDates( calendar.SelectionStart, calendar.SelectionEnd );
            form.ShowDialog();

            // The dialog's results are read after ShowDialog returns. A schedule is sent only when
            // both a query and an entry came back, and only after the calendar service is created.
            _fsMode = form.GetCurrentMode();
            _eEntry = form.ModifiedEventEntry;
            _eQuery = form.NewQuery;

            // Hides the dialog before the remote call starts; it is disposed only at the end of
            // the handler.
            form.Visible = false;

            // 新規スケジュールの登録
            if (null != _eQuery && null != _eEntry)
            {
                if( AppSystem.GCalMng.CreateCalendarService() )
                {
                    // The parameterless overload sets the refresh flag, so a schedule fetch
                    // follows the creation.
                    GCAccessPreprocess();
                    AppSystem.GCalMng.CreateNewSchedule( _eQuery, _eEntry );
                }
            }

            form.Dispose();
        }

        /// <summary>
        /// スケジュールの削除
        /// </summary>
        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            // Cancel is the default button, so the question must be answered with OK for anything
            // to be deleted.
            DialogResult result = MessageBox.Show("削除しますか？", "確認",
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon.Question,
                                                  MessageBoxDefaultButton.Button2);

            if (result != DialogResult.OK)
            {
                return;
            }

            if (false == AppSystem.GCalMng.CreateCalendarService())
            {
                return;
            }

            _eEntry = null;
            // Only the first selected row is used, and the loop ends at once.
            foreach (int index in scheduleList.SelectedIndices)
            {
                ListViewItem item = scheduleList.Items[index];
                ScheduleObject so = item.Tag as ScheduleObject;
                _eEntry = (so != null ? so.Entry : null);
                break;
            }

            // Local schedules have no Entry, so they, like an empty selection, end here with a
            // message.
            if (null == _eEntry)
            {
                MessageBox.Show("削除できない。", "確認");
                return;
            }

            GCAccessPreprocess();
            AppSystem.GCalMng.DeleteSchedule( _eEntry );
        }

        /// <summary>
        /// スケジュールの修正
        /// </summary>
        private void menuItemModify_Click(object sender, EventArgs e)
        {
            // The service must exist before the dialog opens; if creation fails, the handler
            // returns without a message.
            if( false == AppSystem.GCalMng.CreateCalendarService() )
            {
                return;
            }

            bool isError = false;
            if (scheduleList.SelectedIndices.Count > 0)
            {
                int index = scheduleList.SelectedIndices[ 0 ];
                if (index >= 0)
                {
                    ListViewItem      item   = scheduleList.Items[ index ];
                    ScheduleObject    so     = item.Tag as ScheduleObject;
                    Google.GData.Calendar.EventEntry entry  = (so != null ? so.Entry : null);
                    if (entry != null)
                    {
                        FormSchedule form = new FormSchedule();
                        form.SetTitle( "予定を変更" );
                        // Dates are preset only when the entry has at least one time; the location
                        // falls back to an empty string.
                        if (0 < entry.Times.Count)
                        {
                            form.SetDates( entry.Times[ 0 ].StartTime, entry.Times[ 0 ].EndTime );
                        }

                        form.SetTexts( entry.Title.Text,
                                    (entry.Locations.Count > 0) ? entry.Locations[ 0 ].ValueString : "",
                                    entry.Content.Content );

                        form.SetModifyMode( so );

                        form.ShowDialog();

                        _fsMode = form.GetCurrentMode();
                        _eEntry = form.ModifiedEventEntry;

                        // A null entry means the dialog produced no change, and no remote call is
                        // made.
                        if( null != _eEntry )
                        {
                            form.Visible = false;
                            GCAccessPreprocess();
                            AppSystem.GCalMng.ModifySchedule( _eEntry );
                        }

                        form.Dispose();

                    }
                    else
                    {
                        // The selected row is a local schedule or has no ScheduleObject, so it
                        // can't be modified.
                        isError = true;
                    }
                }
            }
            else
            {
                isError = true;
            }

            if (true == isError)
            {
                MessageBox.Show("スケジュールの修正に失敗しました。", "error");
            }

        }

        /// <summary>
        /// スケジュールの表示
        /// </summary>
        private void menuItemView_Click(object sender, EventArgs e)
        {
            // Viewing reads only ScheduleObject fields, so it works for local schedules too and
            // needs no calendar service.
            bool isError = false;
            if (scheduleList.SelectedIndices.Count > 0)
            {
                int index = scheduleList.SelectedIndices[ 0 ];
                if (index >= 0)
                {
                    ListViewItem      item = scheduleList.Items[ index ];
                    ScheduleObject    so   = item.Tag as ScheduleObject;
                    if( so != null )
                    {
                        FormSchedule form = new FormSchedule();
                        form.SetTitle( "予定を確認" );
                        form.SetDates( so.StartDateTime, so.EndDateTime );
                        form.SetTexts( so.Title, so.Location, so.Memo );
                        form.SetViewMode( so );

                        form.ShowDialog();
                        form.Dispose();
                    }
                    else
                    {
                        isError = true;
                    }
                }
            }
            else
            {
                isError = true;
            }

            if (true == isError)
            {
                MessageBox.Show("スケジュールを取得できませんでした。", "error");
            }
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        private void menuItemVersion_Click(object sender, EventArgs e)
        {
            Hashtable  versInfo = new Hashtable();
            Assembly   asm      = typeof(FormMain).Assembly;
            string     name     = asm.FullName;

            string[] fields = name.Split( ',' );
            versInfo.Add( "ver", fields[ 1 ].Split( '=' )[ 1 ] );

            // アセンブリのカスタム属性を取得して表示
            Attribute[] customAttributes = Attribute.GetCustomAttributes(asm);
            foreach (Attribute attr in customAttributes)
            {
                Type t = attr.GetType();
                if (t == typeof(AssemblyTitleAttribute))
                {
                    versInfo.Add( "製品", ((AssemblyTitleAttribute)attr).Title );
                }
                else if (t == typeof(AssemblyCompanyAttribute))
                {
                    versInfo.Add( "会社", ((AssemblyCompanyAttribute)attr).Company );
                }
                else if (t == typeof(AssemblyCopyrightAttribute))
                {
                    versInfo.Add( "CR", ((AssemblyCopyrightAttribute)attr).Copyright );
                }
            }

            {
                String          msg;
                msg = "";
                msg = msg + versInfo[ "製品" ] + AppSystem.NewLine;
                msg = msg + "Version " + versInfo[ "ver" ] + AppSystem.NewLine + AppSystem.NewLine;
                msg = msg + versInfo[ "会社" ] + AppSystem.NewLine;
                msg = msg + versInfo[ "CR" ] + AppSystem.NewLine;

                MessageBox.Show( msg, "バージョン情報",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1 );
            }
        }

        /// <summary>
        /// GCalアクセスの終了検知処理
        /// </summary>
        private void timerGCalAccess_Tick(object sender, EventArgs e)
        {
            // Polled while the UI is locked; the end step runs on the first tick that finds the
            // manager idle.
            if (false == AppSystem.GCalMng.IsAccessing())
            {
                GCAccessEndprocess();
            }
        }

        /// <summary>
        /// 終了ボタンが押された
        /// </summary>
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Saving runs on every close, whether it comes from the menu or from elsewhere.
            SaveAll();
        }

        /// <summary>
        /// オプションボタンが押された
        /// </summary>
        private void menuItemOption_Click(object sender, EventArgs e)
        {
            FormOption form = new FormOption();
            form.ShowDialog();
            form.Dispose();
        }

        private void contextMenuLV_Popup(object sender, EventArgs e)
        {
            // Modify and delete need a connection, so they are enabled again each time the menu
            // opens; view and export stay on.
            if( AppSystem.GCalMng.IsConnect() )
            {
                menuItemModify.Enabled = true;
                menuItemDelete.Enabled = true;
            }
            else
            {
                menuItemModify.Enabled = false;
                menuItemDelete.Enabled = false;
            }
        }

        private void buttonCSizeUp_Click(object sender, EventArgs e)
        {
            _calFontSize++;
            UpdateCalendarSize();
        }

        private void buttonCSizeDown_Click(object sender, EventArgs e)
        {
            _calFontSize--;
            UpdateCalendarSize();
        }

        /// <summary>
        /// Clamps the requested size and applies it: at 24, pressing the size-up button makes 25,
        /// which is clamped back to 24 and stored, so repeated presses can't push the counter past
        /// the limits.
        /// </summary>
        private void UpdateCalendarSize()
        {
            int size = _calFontSize;
            if (size < CAL_FONTSIZE_MIN) size = CAL_FONTSIZE_MIN;
            if (size > CAL_FONTSIZE_MAX) size = CAL_FONTSIZE_MAX;

            Font oldFont  = _calFont;
            _calFont      = new Font(FontFamily.GenericMonospace, size, FontStyle.Regular);
            calendar.Font = _calFont;
            // The old font is released only after the calendar has switched to the new one.
            oldFont.Dispose();
            _calFontSize  = size;
            calendar.Refresh();
        }

        /// <summary>
        /// カレンダーのエクスポート
        /// </summary>
        private void menuItemWriteToTodo_Click(object sender, EventArgs e)
        {
            ExportToTodo();
            MessageBox.Show( "エクスポート完了", "通知");
        }

        private void menuItemExportCM_Click(object sender, EventArgs e)
        {
            ExportToTodo();
            MessageBox.Show( "エクスポート完了", "通知");
        }

        private void menuItemExportLV_Click(object sender, EventArgs e)
        {
            // With nothing selected, nothing happens and no message is shown.
            if( 0 < scheduleList.SelectedIndices.Count )
            {
                ScheduleObject so = scheduleList.Items[ scheduleList.SelectedIndices[ 0 ] ].Tag as ScheduleObject;
                if( null != so )
                {
                    // The session is disposed when the export ends, and the message appears only
                    // after that.
                    using( OutlookSession session = new OutlookSession() )
                    {
                        ExportToTodo( session, so );
                    }

                    MessageBox.Show( "エクスポート完了", "通知");
                }
                else
                {
                    MessageBox.Show( "失敗しました", "通知");
                }
            }
        }

        /// <summary>
        /// Converts one schedule into a Pocket Outlook appointment. Start and end on different days
        /// give zero duration, and the end time goes into the body after "～". Otherwise the
        /// duration is end minus start, e.g. 10:00 to 11:30 gives 1:30. The memo is appended to the
        /// body in both cases.
        /// </summary>
        private void ExportToTodo( OutlookSession session, ScheduleObject obj)
        {
            Appointment apo = new Appointment();

            apo.Subject = obj.Title;
            apo.Start   = obj.StartDateTime;

            if (obj.StartDateTime.Day != obj.EndDateTime.Day)
            {
                apo.Duration   = TimeSpan.Zero;
                apo.Body = "～" + obj.EndDateTime.ToString( "yyyy/MM/dd(ddd) HH:mm" ) + "\r\n";
            }
            else
            {
                apo.Duration = obj.EndDateTime - obj.StartDateTime;
            }
            apo.Location       = obj.Location;
            apo.Body           += obj.Memo;

            apo.ReminderVibrate = false;
            apo.ReminderRepeat  = false;

            // Adding the appointment to the session's collection stores it on the device.
            session.Appointments.Items.Add( apo );
        }

        /// <summary>
        /// Exports each schedule whose StartDateTime lies in the selected range, through one shared
        /// session, using the same filter as UpdateScheduleList.
        /// </summary>
        private void ExportToTodo()
        {
            List<ScheduleObject> list = AppSystem.GCalMng.ScheduleObjectList;
            using( OutlookSession session = new OutlookSession() )
            {
                foreach (ScheduleObject so in list)
                {
                    if ((so.StartDateTime >= _startDate) && (so.StartDateTime < _endDate))
                    {
                        ExportToTodo( session, so );
                    }
                }
            }
        }

        private void timerCheckConnection_Tick(object sender, EventArgs e)
        {
            try
            {
                // Treats the device as online when the first address resolved for its own host
                // name is not loopback.
                string hostName = System.Net.Dns.GetHostName();
                IPHostEntry ipEntry = Dns.GetHostEntry( hostName );
                IPAddress ip = ipEntry.AddressList[ 0 ];

                bool connectivity = !IPAddress.IsLoopback( ip );

                // Disconnect is called only on the transition to offline, not on every tick while
                // offline. Going back online only updates _connectivity.
                if (connectivity != _connectivity)
                {
                    if (false == connectivity)
                    {
                        AppSystem.GCalMng.Disconnect();
                    }
                    // Any failure, such as an empty address list, is swallowed and leaves the
                    // previous state as it was.
                    _connectivity = connectivity;
                }
            }
            catch (Exception)
            {
            }
        }

        private void FormMain_Deactivate(object sender, EventArgs e)
        {
            // The 2-second check runs only while the form is active: it stops here and starts
            // again in FormMain_Activated.
            timerCheckConnection.Enabled = false;
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
            timerCheckConnection.Enabled = true;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Saved sizes are applied on Load, after the constructor has set up the default font
            // and size.
            LoadAll();
        }
    }
}
