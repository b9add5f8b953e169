/*
 * Holds application-wide state in static fields: one user record shared with the calendar manager,
 * the main form and its calendar, and the paths of the settings and schedule files beside the
 * executable. First access to any static member creates the single instance, whose constructor
 * loads the settings. Init must then be called with the main form so the schedule is loaded and
 * the form's views are refreshed.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GCalEditor.GCalMng;

namespace GCalEditor
{
    public class AppSystem
    {
        private static UserInfo _userInfo = null;
        private static GCalendarManager _gcalMng = null;

        private static FormMain _formMain = null;
        private static MonthCalendar _calendarCont = null;

        private static string _saveDataPath;
        private static string _schedulePath;
        private static string _execPath;

        private static string _newLine = "\r\n";
        private static bool _autoSave = true;
        private static bool _saveCtrlSize = true;

        public static AppSystem Instance { get { return _inst; } }
        public static UserInfo UserInfo { get { return _userInfo; } }
        public static GCalendarManager GCalMng { get { return _gcalMng; } }
        public static MonthCalendar CalendarControl { get { return _calendarCont; } }
        public static string SaveDataPath { get { return _saveDataPath; } set { _saveDataPath = value; } }
        public static string NewLine { get { return _newLine; } }
        public static bool AutoSave { get { return _autoSave; } set { _autoSave = value; } }
        public static bool SaveCtrlSize { get { return _saveCtrlSize; } set { _saveCtrlSize = value; } }

        /// <summary>
        /// Static initializers run in textual order, so this must stay below the other fields;
        /// placed above them, their null and default initializers would run afterwards and erase
        /// what the constructor set.
        /// </summary>
        private static AppSystem _inst = new AppSystem();

        public AppSystem()
        {
            _userInfo = new UserInfo();
            _gcalMng = new GCalendarManager();
            _gcalMng.UserInfo = _userInfo;

            _formMain = null;
            _calendarCont = null;

            //起動場所確認
            string mdl = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            // For a module at C:\app\GCalEditor.exe, idx points at the last backslash, giving
            // C:\app\; with no backslash idx is -1 and the path becomes empty, so files resolve
            // against the current directory.
            int idx = mdl.LastIndexOf("\\");
            _execPath = mdl.Substring(0, idx + 1);

            _saveDataPath = _execPath + "save_data.xml";
            _schedulePath = _execPath + "local_schedule.xml";

            LoadAppData();
        }

        public static void Init(FormMain form)
        {
            _formMain = form;
            _calendarCont = form.Calendar;

            LoadSchedule();
        }

        public static void LoadAppData()
        {
            SaveData.Load(_saveDataPath); //セーブデータ読み込み

            //個人情報
            _userInfo.UserID = SaveData.GetObject("UserID") as string;
            // Missing or non-string entries come back null from the as-casts and become empty
            // strings.
            if (_userInfo.UserID == null) { _userInfo.UserID = ""; }
            _userInfo.Password = SaveData.GetObject("Password") as string;
            if (_userInfo.Password == null) { _userInfo.Password = ""; }
            _userInfo.Author = SaveData.GetObject("Author") as string;
            if (_userInfo.Author == null) { _userInfo.Author = ""; }

            object autoSave = SaveData.GetObject("AutoSave");
            // Missing flags default to true; a stored value that is not a bool makes the cast
            // throw.
            _autoSave = (autoSave!=null)? (bool)autoSave : true;

            object saveCtrlSize = SaveData.GetObject("SaveCtrlSize");
            _saveCtrlSize = (saveCtrlSize != null) ? (bool)saveCtrlSize : true;
        }

        public static void SaveAppData()
        {
            //個人情報
            SaveData.AddToDict("UserID", UserInfo.UserID);
            SaveData.AddToDict("Password", UserInfo.Password);
            SaveData.AddToDict("Author", UserInfo.Author);

            SaveData.AddToDict("AutoSave", _autoSave);
            SaveData.AddToDict("SaveCtrlSize", _saveCtrlSize);

            //保存
            SaveData.Save(_saveDataPath);
        }

        public static void SaveSchedule()
        {
            _gcalMng.Save(_schedulePath);
        }

        public static void LoadSchedule()
        {
            _gcalMng.Load(_schedulePath);

            // Before Init the form is unset, so only the manager's data is loaded.
            if (_formMain != null)
            {
                _formMain.UpdateCalendarBold();
                _formMain.UpdateScheduleList();
                _formMain.Refresh();
            }
        }
    }
}
