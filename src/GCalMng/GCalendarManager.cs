/*
 * Keeps a local copy of the user's Google Calendar events as ScheduleObject items and sends
 * inserts, deletes and updates back to the calendar feed. One CalendarService, built lazily from
 * the UserInfo credentials, is shared by every call. UpdateSchedules pages through a date window
 * of the feed and rebuilds _schObjList together with the parallel start-date list _dates. Each
 * write operation stores its arguments in _eEntry and _eQuery and hands a worker method to a
 * ThreadObject, with GCAccessEndprocess as the callback that clears those fields. While _thObj is
 * set, further requests are ignored. Save and Load persist the schedule list as XML.
 */
using System;
using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.Calendar;
using Google.GData.Extensions;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace GCalEditor.GCalMng
{
    public class GCalendarManager
    {
        #region property

        /// <summary>
        /// Must be set before the first server call, because CreateCalendarService reads UserID and
        /// Password from it.
        /// </summary>
        public UserInfo UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }
        /// <summary>
        /// Holds the StartDateTime of each schedule in list order and is rebuilt by CollectDate
        /// after every refresh or load.
        /// </summary>
        public List<DateTime> DateList
        {
            get { return _dates; }
        }
        /// <summary>
        /// Returns the live list. Load swaps in a new instance, so a reference taken before a load
        /// no longer reflects later changes.
        /// </summary>
        public List<ScheduleObject> ScheduleObjectList
        {
            get { return _schObjList; }
        }
        #endregion

        #region field
        //Google calendar URI; GCAL_SERVER (e.g. http://127.0.0.1:8080) points it at another server
        private static readonly string Server = Environment.GetEnvironmentVariable("GCAL_SERVER");
        /// <summary>
        /// With GCAL_SERVER unset, the base is the Google host. With it set, the feed path is
        /// appended to that value, so the variable needs scheme and port, and a trailing slash
        /// would give a double slash in the path.
        /// </summary>
        public static readonly string CalendarURI = (Server ?? "http://www.google.com") + "/calendar/feeds/default/private/full";

        //Thread
        private ThreadObject _thObj;

        //UserInfo
        private UserInfo _userInfo;

        //Google calendar記事
        private CalendarService _calService = null;

        //google carenderの情報
        private List<ScheduleObject> _schObjList = new List<ScheduleObject>();
        /// <summary>
        /// Kept in step with _schObjList, holding one start date per schedule.
        /// </summary>
        private List<DateTime> _dates = new List<DateTime>();

        //Access GCalendar
        private EventQuery _eQuery = null;
        /// <summary>
        /// _eEntry and _eQuery carry arguments from the public request methods to the worker
        /// methods. Only one request can be pending, because _thObj gates them.
        /// </summary>
        private EventEntry _eEntry = null;
        #endregion


        #region constructor
        public GCalendarManager()
        {
            _userInfo = null;
            _calService = null;
            _schObjList = new List<ScheduleObject>();
        }
        #endregion

        #region method
        /// <summary>
        /// True whenever a service object exists. No request is made here, so it does not show
        /// whether the credentials were accepted.
        /// </summary>
        public bool IsConnect()
        {
            if (_calService != null) return true;
            return false;
        }

        /// <summary>
        /// Dropping the service makes the next UpdateSchedules build a fresh one from the current
        /// UserInfo, which is how changed credentials take effect.
        /// </summary>
        public void Disconnect()
        {
            _calService = null;
        }

        /// <summary>
        /// Clears first so _dates never keeps dates of schedules that are no longer in the list.
        /// </summary>
        private void CollectDate()
        {
            _dates.Clear();
            foreach (ScheduleObject so in _schObjList)
            {
                _dates.Add(so.StartDateTime);
            }
        }

        /// <summary>
        /// Returns at once if a service already exists, so changed credentials need Disconnect
        /// first.
        /// </summary>
        public bool CreateCalendarService()
        {
            if (_calService != null) return true;
            UserInfo ui = UserInfo;
            _calService = new CalendarService("CalendarAppli");
            // Sends ClientLogin to the same override server over plain HTTP, so one test server
            // can stand in for both login and feed.
            if (Server != null)
            {
                GDataGAuthRequestFactory factory = (GDataGAuthRequestFactory)_calService.RequestFactory;
                factory.Handler = Server + "/accounts/ClientLogin";
                factory.UseSSL = false;
            }
            // Only the ID is checked; an empty password is passed on unchanged.
            if (ui.UserID != null && ui.UserID.Length > 0)
            {
                _calService.setUserCredentials(ui.UserID, ui.Password);
            }
            else
            {
                // Discards the half-built service so IsConnect stays false and the next call tries
                // again.
                _calService = null;
                MessageBox.Show("ユーザーID、パスワードを設定してください。", "error");
                return false;
            }
            return true;
        }

        public bool UpdateSchedules()
        {
            if (_calService == null)
            {
                if (!CreateCalendarService()) return false;
            }
            bool result = true;
            // Both lists are cleared before the query, so a failed request leaves them holding
            // only the entries read before the error.
            _schObjList.Clear();
            _dates.Clear();
            EventQuery query = new EventQuery(CalendarURI);
            // The window runs from 60 days before the local now through two calendar months after
            // it; when run on day D it spans D-60 days to D+2 months.
            query.StartTime = DateTime.Now.AddDays(-60);
            query.EndTime = DateTime.Now.AddMonths(2);

            EventFeed calFeed;
            try
            {
                calFeed = _calService.Query(query);
                // Follows NextChunk links page by page and stops at an empty page or one with no
                // next link.
                while (calFeed != null && calFeed.Entries.Count > 0)
                {
                    foreach (EventEntry entry in calFeed.Entries)
                    {
                        ScheduleObject schObj = new ScheduleObject();

                        // Only the first author, location and time of each entry are copied; any
                        // that are missing leave the ScheduleObject defaults.
                        if (entry.Authors.Count > 0)
                        {
                            schObj.Author = entry.Authors[0].Name;
                        }

                        schObj.Title = entry.Title.Text;
                        schObj.Memo = entry.Content.Content;
                        if (entry.Locations.Count > 0)
                            schObj.Location = entry.Locations[0].ValueString;
                        if (entry.Times.Count > 0)
                        {
                            schObj.StartDateTime = entry.Times[0].StartTime;
                            schObj.EndDateTime = entry.Times[0].EndTime;
                        }

                        // Keeps the raw entry so DeleteSchedule and ModifySchedule can act on it
                        // later.
                        schObj.Entry = entry;
                        _schObjList.Add(schObj);
                    }
                    if (calFeed.NextChunk != null)
                    {
                        query = new EventQuery(calFeed.NextChunk);
                        calFeed = _calService.Query(query);
                    }
                    else
                    {
                        calFeed = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error");
                result = false;
            }
            // Runs after an error too, keeping _dates in step with whatever was read.
            CollectDate();
            return result;
        }

        /// <summary>
        /// Passed as the ThreadObject callback. Clearing _thObj is what lets the next request start
        /// and makes IsAccessing report false.
        /// </summary>
        private void GCAccessEndprocess(params object[] args)
        {
            _thObj = null;
            _eEntry = null;
            _eQuery = null;
        }

        /// <summary>
        /// Googleデータの更新
        /// </summary>
        public void UpdateCalendar()
        {
            // A refresh asked for while another request is pending is dropped without a message.
            if (_thObj == null)
            {
                _thObj = new ThreadObject(
                             new ThreadObject.ThreadFunc(UpdateCalender_),
                             new ThreadObject.CallbackDelegateFunc(GCAccessEndprocess),
                             null);
            }
        }
        private void UpdateCalender_(params object[] args)
        {
            UpdateSchedules();
        }

        /// <summary>
        /// Googleデータ(スケジュール)の作成
        /// </summary>
        /// <param name="query"></param>
        /// <param name="entry"></param>
        public void CreateNewSchedule(EventQuery query, EventEntry entry)
        {
            // Requests made while another is pending, or with a null query or entry, are ignored
            // silently.
            if (_thObj == null && query != null && entry != null)
            {
                _eEntry = entry;
                _eQuery = query;
                // Forces the author to UserInfo.Author: an existing first author is renamed,
                // otherwise a new author is added.
                if (_eEntry.Authors.Count > 0)
                {
                    _eEntry.Authors[0].Name = _userInfo.Author;
                }
                else
                {
                    AtomPerson author
                            = new AtomPerson(AtomPersonType.Author, _userInfo.Author);
                    _eEntry.Authors.Add(author);
                }
                _thObj = new ThreadObject(
                             new ThreadObject.ThreadFunc(CreateNewSchedule_),
                             new ThreadObject.CallbackDelegateFunc(GCAccessEndprocess),
                             null);
            }
        }
        private void CreateNewSchedule_(params object[] args)
        {
            // No service is created here, so one must already exist from an earlier
            // UpdateSchedules or CreateCalendarService.
            CalendarService cs = _calService;
            if (cs == null)
            {
                MessageBox.Show("スケジュールの登録に失敗しました。", "error");
            }
            else
            {
                try
                {
                    // The insert goes to the URI of the query passed in, not to CalendarURI.
                    cs.EntrySend(
                        _eQuery.Uri,
                        _eEntry,
                        GDataRequestType.Insert).Close(); // the open answer would hold the connection
                }
                catch (System.Exception e)
                {
                    MessageBox.Show(e.Message, "Google API error");
                }
            }
        }

        /// <summary>
        /// Googleデータ(スケジュール)の削除
        /// </summary>
        /// <param name="entry"></param>
        public void DeleteSchedule(EventEntry entry)
        {
            if (_thObj == null && entry != null)
            {
                _eEntry = entry;
                _thObj = new ThreadObject(
                             new ThreadObject.ThreadFunc(DeleteSchedule_),
                             new ThreadObject.CallbackDelegateFunc(GCAccessEndprocess),
                             null);
            }
        }
        private void DeleteSchedule_(params object[] args)
        {
            CalendarService cs = _calService;
            // Errors show only as message boxes, so the caller is never told whether the delete
            // succeeded.
            if (cs != null && _eEntry != null)
            {
                try
                {
                    cs.Delete(_eEntry);
                }
                catch (Exception)
                {
                    MessageBox.Show("リクエストエラー\r\nWebデータと同期をとります", "Google API error");
                }
            }
            else
            {
                MessageBox.Show("スケジュールの削除に失敗しました。", "error");
            }
        }

        /// <summary>
        /// Googleデータ(スケジュール)の更新
        /// </summary>
        /// <param name="entry"></param>
        public void ModifySchedule(EventEntry entry)
        {
            if (_thObj == null && entry != null)
            {
                _eEntry = entry;
                _thObj = new ThreadObject(
                             new ThreadObject.ThreadFunc(ModifySchedule_),
                             new ThreadObject.CallbackDelegateFunc(GCAccessEndprocess),
                             null);
            }
        }

        /// <summary>
        /// Updates through the service attached to the entry itself, not through _calService.
        /// </summary>
        public void ModifySchedule_(params object[] args)
        {
            try
            {
                _eEntry.Service.Update(_eEntry);
            }
            catch (Exception)
            {
                MessageBox.Show("リクエストエラー\r\nWebデータと同期をとります", "Google API error");
            }
        }

        /// <summary>
        /// 通信中かどうか調べる
        /// </summary>
        /// <returns></returns>
        public Boolean IsAccessing() { if (_thObj == null) return false; return true; }


        /// <summary>
        /// Writes the whole list as XML and overwrites any existing file; a null path does nothing.
        /// </summary>
        public void Save(string filePath)
        {
            if (filePath == null) return;

            //XmlSerializerオブジェクトを作成
            Type[] addTypes = { typeof(ScheduleObject) };
            XmlSerializer serializer =
                new XmlSerializer(typeof(List<ScheduleObject>), addTypes);
            //書き込むファイルを開く
            System.IO.FileStream fs = new System.IO.FileStream(filePath,
                System.IO.FileMode.Create);
            try
            {
                //シリアル化し、XMLファイルに保存する
                serializer.Serialize(fs, _schObjList);
            }
            finally
            {
                //ファイルを閉じる
                fs.Close();
            }
        }

        /// <summary>
        /// A missing file leaves the current list untouched.
        /// </summary>
        public void Load(string filePath)
        {
            if (System.IO.File.Exists(filePath) == false) return;
            _schObjList.Clear();
            //XmlSerializerオブジェクトを作成
            //オブジェクトの型を指定する
            Type[] addTypes = { typeof(ScheduleObject) };
            XmlSerializer serializer =
                new XmlSerializer(typeof(List<ScheduleObject>), addTypes);
            //読み込むファイルを開く
            System.IO.FileStream fs = new System.IO.FileStream(filePath,
                System.IO.FileMode.Open);
            // The old list was cleared before reading, so if the file fails to deserialize the
            // list stays empty and the exception propagates after the file is closed.
            try
            {
                //XMLファイルから読み込み、逆シリアル化する
                _schObjList = (List<ScheduleObject>)serializer.Deserialize(fs);
                CollectDate();
            }
            finally
            {
                //ファイルを閉じる
                fs.Close();
            }
        }
        #endregion
    }
}
