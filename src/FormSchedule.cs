/*
 * Event dialog built on the Google Data calendar classes. The caller fills the fields with
 * SetDates and SetTexts and may pick a mode before showing the form. On OK, Create builds a new
 * EventEntry plus an EventQuery on GCalendarManager.CalendarURI, Modify rewrites the event's
 * existing entry, and View only closes. The caller reads the results afterwards through
 * ModifiedEventEntry and NewQuery.
 */
using System;
using System.Windows.Forms;
using Google.GData.Calendar;
using Google.GData.Extensions;
using GCalEditor.GCalMng;

namespace GCalEditor
{
    /// <summary>
    /// The event dialog. A new form creates an event; SetModifyMode and SetViewMode switch it to
    /// changing or showing one.
    /// </summary>
    public partial class FormSchedule : Form
    {
        public enum Mode
        {
            Create,
            Modify,
            View
        }

        private Mode _mode = Mode.Create;
        private ScheduleObject _schObj = null;
        private EventEntry _eEntry = null;
        private EventQuery _eQuery = null;

        /// <summary>
        /// Null until OK is pressed in Create or Modify mode.
        /// </summary>
        public EventEntry ModifiedEventEntry { get { return _eEntry; } }
        /// <summary>
        /// Null unless OK is pressed in Create mode.
        /// </summary>
        public EventQuery NewQuery { get { return _eQuery; } }

        public FormSchedule()
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public void SetDates(DateTime start, DateTime end)
        {
            // Each pair of pickers gets the same DateTime, because buttonOK_Click takes only the
            // date from the date picker and only the time of day from the time picker.
            dateStart.Value = start;
            timeStart.Value = start;
            dateEnd.Value = end;
            timeEnd.Value = end;
        }

        public void SetTexts(string title, string location, string memo)
        {
            textTitle.Text = title;
            textLocation.Text = location;
            textMemo.Text = memo;
        }

        public void SetModifyMode(ScheduleObject so)
        {
            _mode = Mode.Modify;
            _schObj = so;
        }

        /// <summary>
        /// 閲覧のみ、フィールドは編集できない
        /// </summary>
        public void SetViewMode(ScheduleObject so)
        {
            _mode = Mode.View;
            textTitle.ReadOnly = true;
            textLocation.ReadOnly = true;
            textMemo.ReadOnly = true;
            dateStart.Enabled = false;
            timeStart.Enabled = false;
            dateEnd.Enabled = false;
            timeEnd.Enabled = false;
            buttonCancel.Visible = false;
        }

        public Mode GetCurrentMode()
        {
            return _mode;
        }

        /// <summary>
        /// OKボタン: 新規登録では新しいエントリ、修正では予定のエントリに入力内容を書き込む
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (_mode != Mode.View)
            {
                // Modify edits the ScheduleObject's own Entry in place, so SetModifyMode must get
                // an object whose Entry is not null, and that object holds the new values as soon
                // as OK runs.
                EventEntry entry = (_mode == Mode.Create) ? new EventEntry() : _schObj.Entry;
                // Only the first location and time are written, so an entry lacking them gets one
                // of each; any further ones are left as they are.
                if (entry.Locations.Count == 0) entry.Locations.Add(new Where());
                if (entry.Times.Count == 0) entry.Times.Add(new When());

                entry.Title.Text = textTitle.Text;
                entry.Content.Content = textMemo.Text;
                entry.Locations[0].ValueString = textLocation.Text;
                // The date part of dateStart plus the time of day of timeStart: 2026-03-05 from
                // one and 09:30 from the other give 2026-03-05 09:30.
                entry.Times[0].StartTime = dateStart.Value.Date + timeStart.Value.TimeOfDay;
                entry.Times[0].EndTime = dateEnd.Value.Date + timeEnd.Value.TimeOfDay;

                if (_mode == Mode.Create)
                {
                    _eQuery = new EventQuery(GCalendarManager.CalendarURI);
                }
                _eEntry = entry;
            }
            Close();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
