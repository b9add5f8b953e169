/*
 * Tests of the main window together with the static AppSystem state it reads and writes, which all
 * tests share. Each test builds the window through Start and fills
 * AppSystem.GCalMng.ScheduleObjectList by hand, so no server is needed. Private controls and
 * handlers are reached by name through Reflect, and the settings and schedule files written in a
 * test are read back by a later start in the same test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GCalEditor.Crypto;
using GCalEditor.GCalMng;
using Google.GData.Calendar;
using Google.GData.Extensions;
using Xunit;

namespace GCalEditor.Tests
{
    public class MainWindowTests
    {
        static readonly DateTime Day = new DateTime(2026, 3, 5);

        /// <summary>Starts the main window as Program.Main does.</summary>
        static FormMain Start()
        {
            FormMain form = new FormMain();
            AppSystem.Init(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Has no Entry, so the object counts as local data, like one read back from the schedule
        /// file.
        /// </summary>
        static ScheduleObject Local(string title, DateTime start, DateTime end)
        {
            return new ScheduleObject { Title = title, Memo = "memo", Location = "place", Author = "me",
                                        StartDateTime = start, EndDateTime = end };
        }

        static string[] Listed(FormMain form)
        {
            return Reflect.Get<ListView>(form, "scheduleList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void SettingsRoundTripAndMissingFileGivesDefaults()
        {
            // GetTempFileName creates the file, so it is deleted to make LoadAppData meet a
            // missing file and fall back to an empty user ID and both options on.
            AppSystem.SaveDataPath = Path.GetTempFileName();
            File.Delete(AppSystem.SaveDataPath);
            AppSystem.LoadAppData();
            Assert.Equal("", AppSystem.UserInfo.UserID);
            Assert.True(AppSystem.AutoSave);
            Assert.True(AppSystem.SaveCtrlSize);

            AppSystem.UserInfo.UserID = "id";
            AppSystem.UserInfo.Password = "pw";
            AppSystem.UserInfo.Author = "author";
            AppSystem.AutoSave = false;
            AppSystem.SaveCtrlSize = false;
            AppSystem.SaveAppData();
            // Overwritten after saving, so the assertions below pass only if LoadAppData brings
            // back the file's values.
            AppSystem.UserInfo.UserID = AppSystem.UserInfo.Password = AppSystem.UserInfo.Author = "x";
            AppSystem.AutoSave = true;
            AppSystem.SaveCtrlSize = true;

            AppSystem.LoadAppData();
            Assert.Equal(new[] { "id", "pw", "author" },
                         new[] { AppSystem.UserInfo.UserID, AppSystem.UserInfo.Password, AppSystem.UserInfo.Author });
            Assert.False(AppSystem.AutoSave);
            Assert.False(AppSystem.SaveCtrlSize);
        }

        [Fact]
        public void CryptoObjDecryptsWhatItEncrypted()
        {
            CryptoObj crypto = new CryptoObj();
            Assert.Equal("パスワード", crypto.Decrypto(crypto.Encrypto("パスワード")));
            // A text stored earlier, long enough that its ciphertext holds bytes that are no UTF-16.
            string text = new string('あ', 500);
            string stored = crypto.Encrypto(text);
            // Encrypting another text in between checks that decrypting an older result does not
            // depend on state left by the last call.
            crypto.Encrypto("パスワード");
            Assert.Equal(text, crypto.Decrypto(stored));
        }

        [Fact]
        public void PickingDaysListsTheEventsStartingInThem()
        {
            FormMain form = Start();
            EventEntry entry = new EventEntry("server");
            // An object with only an Entry, listed by the entry's title and its Day+1 09:00 start.
            entry.Authors.Add(new Google.GData.Client.AtomPerson(Google.GData.Client.AtomPersonType.Author, "me"));
            entry.Times.Add(new When(Day.AddDays(1).AddHours(9), Day.AddDays(1).AddHours(10)));
            AppSystem.GCalMng.ScheduleObjectList.Clear();
            AppSystem.GCalMng.ScheduleObjectList.AddRange(new[] {
                Local("before", Day.AddMinutes(-1), Day),
                Local("first", Day, Day.AddHours(1)),
                new ScheduleObject { Entry = entry },
                Local("after", Day.AddDays(2), Day.AddDays(2).AddHours(1)) });

            // Only events starting in the picked days are listed: before ends exactly at Day but
            // starts a minute earlier and is left out, and widening the range to Day+1 adds
            // server.
            form.Calendar.SelectionRange = new SelectionRange(Day, Day);
            Assert.Equal(new[] { "first" }, Listed(form));
            form.Calendar.SelectionRange = new SelectionRange(Day, Day.AddDays(1));
            Assert.Equal(new[] { "first", "server" }, Listed(form));
            form.Dispose();
        }

        [Fact]
        public void SizeButtonsStopAt6And24()
        {
            FormMain form = Start();
            // Thirty clicks each way run past both limits; the size stops at 24 going up and 6
            // going down.
            for (int i = 0; i < 30; i++) Reflect.Click(form, "buttonCSizeUp_Click");
            Assert.Equal(24, (int)form.Calendar.Font.Size);
            for (int i = 0; i < 30; i++) Reflect.Click(form, "buttonCSizeDown_Click");
            Assert.Equal(6, (int)form.Calendar.Font.Size);
            form.Dispose();
        }

        [Fact]
        public void ExitStoresSizeAndSplitterAndTheNextStartRestoresThem()
        {
            // With SaveCtrlSize on, the exit handler stores the calendar font size and the panel
            // height.
            AppSystem.SaveCtrlSize = true;
            FormMain form = Start();
            Reflect.Click(form, "buttonCSizeDown_Click");
            int size = (int)form.Calendar.Font.Size;
            Reflect.Get<Panel>(form, "panel1").Height = 150;
            Reflect.Click(form, "menuItemExit_Click");

            AppSystem.LoadAppData();
            // The size is stored under CalFontSize as a boxed int, which Equal matches against the
            // int size.
            Assert.Equal(size, SaveData.GetObject("CalFontSize"));
            form = Start();
            Assert.Equal(size, (int)form.Calendar.Font.Size);
            Assert.Equal(150, Reflect.Get<Panel>(form, "panel1").Height);
            form.Dispose();
        }

        [Fact]
        public void LocalScheduleComesBackAfterARestartAndIsListedOnItsDay()
        {
            FormMain form = Start();
            AppSystem.GCalMng.ScheduleObjectList.Clear();
            AppSystem.GCalMng.ScheduleObjectList.Add(Local("saved", Day.AddHours(9), Day.AddHours(10)));
            AppSystem.SaveSchedule();
            form.Dispose();

            // Cleared so that after the restart only the schedule file can bring the event back;
            // the null Entry checked below shows it did.
            AppSystem.GCalMng.ScheduleObjectList.Clear();
            form = Start();
            form.Calendar.SelectionRange = new SelectionRange(Day, Day);
            ScheduleObject so = (ScheduleObject)Reflect.Get<ListView>(form, "scheduleList").Items[0].Tag;
            Assert.Equal(new object[] { "saved", "memo", "place", "me", Day.AddHours(9), Day.AddHours(10), null },
                         new object[] { so.Title, so.Memo, so.Location, so.Author, so.StartDateTime, so.EndDateTime, so.Entry });
            // The bolded date keeps the event's start time, Day 09:00, not just the day.
            Assert.Equal(new[] { Day.AddHours(9) }, form.Calendar.BoldedDates);
            form.Dispose();
        }

        [Fact]
        public void ExportWritesTheEventsOfThePickedDays()
        {
            FormMain form = Start();
            AppSystem.GCalMng.ScheduleObjectList.Clear();
            AppSystem.GCalMng.ScheduleObjectList.AddRange(new[] {
                Local("short", Day.AddHours(9), Day.AddHours(10).AddMinutes(30)),
                Local("long", Day.AddHours(20), Day.AddDays(1).AddHours(2)),
                Local("other day", Day.AddDays(1), Day.AddDays(1).AddHours(1)) });
            form.Calendar.SelectionRange = new SelectionRange(Day, Day);
            // Removed so the file holds only this export's lines.
            File.Delete("pocket_outlook.txt");

            Reflect.Call(form, "ExportToTodo");

            // short, 09:00 to 10:30, gets Duration 01:30:00; long runs past midnight, so its
            // Duration is zero and its body begins with ～ and its end date and time, then the
            // escaped line break and the memo; other day lies outside the picked day and is not
            // written.
            Assert.Equal(new[] {
                "short\t2026/03/05 09:00\t01:30:00\tplace\tmemo",
                "long\t2026/03/05 20:00\t00:00:00\tplace\t～" + Day.AddDays(1).AddHours(2).ToString("yyyy/MM/dd(ddd) HH:mm") + "\\nmemo" },
                File.ReadAllLines("pocket_outlook.txt"));
            form.Dispose();
        }
    }
}
