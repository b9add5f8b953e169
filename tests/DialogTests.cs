/*
 * Tests of the three dialogs that never show them: fields are set and handlers run by name through
 * Reflect, then the test reads what OK or Cancel left in AppSystem or in the form's result
 * properties.
 */
using System;
using System.Windows.Forms;
using GCalEditor.GCalMng;
using Google.GData.Calendar;
using Google.GData.Extensions;
using Xunit;

namespace GCalEditor.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Holds both a date and a 09:30 time, so a matching result proves buttonOK_Click joined
        /// the date picker's day with the time picker's time.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 3, 5, 9, 30, 0);

        [Fact]
        public void UserInfoOkWritesTheAccount()
        {
            FormUserInfo form = new FormUserInfo();
            Reflect.Get<TextBox>(form, "textUserID").Text = "someone@example.com";
            Reflect.Get<TextBox>(form, "textPassword").Text = "secret";
            Reflect.Get<TextBox>(form, "textAuthor").Text = "someone";
            Reflect.Click(form, "buttonOK_Click");

            Assert.Equal(new[] { "someone@example.com", "secret", "someone" },
                         new[] { AppSystem.UserInfo.UserID, AppSystem.UserInfo.Password, AppSystem.UserInfo.Author });
        }

        [Fact]
        public void OptionOkWritesBothOptions()
        {
            // Both options start opposite to what the boxes are set to, so each assertion can only
            // pass if OK copied that box.
            AppSystem.AutoSave = true;
            AppSystem.SaveCtrlSize = false;
            FormOption form = new FormOption();
            Reflect.Get<CheckBox>(form, "checkAutoSave").Checked = false;
            Reflect.Get<CheckBox>(form, "checkSaveCtrlSize").Checked = true;
            Reflect.Click(form, "buttonOK_Click");

            Assert.False(AppSystem.AutoSave);
            Assert.True(AppSystem.SaveCtrlSize);
        }

        [Fact]
        public void CreateBuildsANewEntryAndQueryFromTheFields()
        {
            FormSchedule form = new FormSchedule();
            // No mode call, so the form stays in Create mode.
            form.SetDates(Start, Start.AddHours(2));
            form.SetTexts("title", "place", "memo");
            Reflect.Click(form, "buttonOK_Click");

            EventEntry entry = form.ModifiedEventEntry;
            Assert.Equal(FormSchedule.Mode.Create, form.GetCurrentMode());
            Assert.Equal(new object[] { "title", "memo", "place", Start, Start.AddHours(2) },
                         new object[] { entry.Title.Text, entry.Content.Content, entry.Locations[0].ValueString,
                                        entry.Times[0].StartTime, entry.Times[0].EndTime });
            Assert.Equal(new Uri(GCalendarManager.CalendarURI), form.NewQuery.Uri);
        }

        [Fact]
        public void ModifyWritesTheEventsEntryAndCancelGivesNothing()
        {
            // This entry has no location or time yet, so OK must add one of each before writing
            // them.
            ScheduleObject so = new ScheduleObject { Entry = new EventEntry("old") };
            FormSchedule form = new FormSchedule();
            form.SetModifyMode(so);
            form.SetDates(Start, Start.AddHours(1));
            form.SetTexts("new", "place", "memo");
            Reflect.Click(form, "buttonOK_Click");

            // Modify hands back the very entry it edited, not a copy, and builds no query.
            Assert.Same(so.Entry, form.ModifiedEventEntry);
            Assert.Null(form.NewQuery);
            Assert.Equal(new object[] { "new", "place", Start.AddHours(1) },
                         new object[] { so.Entry.Title.Text, so.Entry.Locations[0].ValueString, so.Entry.Times[0].EndTime });

            // A second form on the same object: Cancel closes without writing, so
            // ModifiedEventEntry stays null and the title from the first OK remains.
            form = new FormSchedule();
            form.SetModifyMode(so);
            form.SetTexts("changed", "", "");
            Reflect.Click(form, "buttonCancel_Click");
            Assert.Null(form.ModifiedEventEntry);
            Assert.Equal("new", so.Entry.Title.Text);
        }
    }
}
