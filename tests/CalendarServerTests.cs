/*
 * Integration tests that drive the shared AppSystem.GCalMng against a calendar server, each under
 * its own random title. Every create, change or delete is followed by WaitForAccess, which polls
 * IsAccessing, before UpdateSchedules reads the server back.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GCalEditor.GCalMng;
using Google.GData.Calendar;
using Google.GData.Extensions;
using Xunit;

namespace GCalEditor.Tests
{
    /// <summary>Runs against stubs/gcal_server.py, which the test command starts with pages of 3.</summary>
    public class CalendarServerTests
    {
        readonly GCalendarManager _mng = AppSystem.GCalMng;
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own 32-digit hex title
        /// and ignores events left by others.
        /// </summary>
        readonly string _name = Guid.NewGuid().ToString("N");

        public CalendarServerTests()
        {
            // AppSystem.UserInfo is shared state; the author set here is the one
            // AddSendsTheEntryWithTheAuthor expects back.
            AppSystem.UserInfo.UserID = "tester@example.com";
            AppSystem.UserInfo.Password = "secret";
            AppSystem.UserInfo.Author = "tester";
        }

        /// <summary>
        /// Polls every 10 ms for up to 20 seconds, then fails the test if the manager is still
        /// busy.
        /// </summary>
        void WaitForAccess()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (_mng.IsAccessing() && watch.Elapsed.TotalSeconds < 20) Thread.Sleep(10);
            Assert.False(_mng.IsAccessing());
        }

        void Add(string title, DateTime start)
        {
            EventEntry entry = new EventEntry(title, "memo", "place");
            entry.Times.Add(new When(start, start.AddHours(1)));
            Assert.True(_mng.CreateCalendarService());
            _mng.CreateNewSchedule(new EventQuery(GCalendarManager.CalendarURI), entry);
            WaitForAccess();
        }

        ScheduleObject[] Fetch(string title)
        {
            Assert.True(_mng.UpdateSchedules());
            return _mng.ScheduleObjectList.Where(so => so.Title == title).ToArray();
        }

        [Fact]
        public void SyncReadsEveryPageOfTheWindow()
        {
            DateTime today = DateTime.Today.AddHours(12);
            // The assertion expects the five offsets from -59 to 58 back and -61 and 70 left out;
            // five hits with pages of 3 need a second page to be read.
            foreach (int days in new[] { -59, -1, 0, 1, 58, -61, 70 }) Add(_name, today.AddDays(days));

            ScheduleObject[] found = Fetch(_name);
            Assert.Equal(new[] { -59, -1, 0, 1, 58 }.Select(d => today.AddDays(d)), found.Select(so => so.StartDateTime).OrderBy(d => d));
            Assert.Contains(today, _mng.DateList);
        }

        [Fact]
        public void AddSendsTheEntryWithTheAuthor()
        {
            Add(_name, DateTime.Today.AddHours(9));

            ScheduleObject so = Fetch(_name).Single();
            Assert.Equal(new object[] { "memo", "place", "tester", DateTime.Today.AddHours(9), DateTime.Today.AddHours(10) },
                         new object[] { so.Memo, so.Location, so.Author, so.StartDateTime, so.EndDateTime });
        }

        [Fact]
        public void ModifyChangesTheServersCopy()
        {
            Add(_name, DateTime.Today.AddHours(9));
            // Entry is the server's EventEntry behind the fetched object; it is edited locally and
            // sent back whole.
            EventEntry entry = Fetch(_name).Single().Entry;
            entry.Title.Text = _name + " changed";
            entry.Times[0].StartTime = DateTime.Today.AddHours(8);

            _mng.ModifySchedule(entry);
            WaitForAccess();

            // The old title must be gone, so the change replaced the event instead of adding a
            // second one.
            Assert.Empty(Fetch(_name));
            Assert.Equal(DateTime.Today.AddHours(8), Fetch(_name + " changed").Single().StartDateTime);
        }

        [Fact]
        public void DeleteRemovesTheServersCopy()
        {
            Add(_name, DateTime.Today.AddHours(9));

            _mng.DeleteSchedule(Fetch(_name).Single().Entry);
            WaitForAccess();

            Assert.Empty(Fetch(_name));
        }
    }
}
