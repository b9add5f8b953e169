// Stand-in for Windows Mobile's Pocket Outlook: the device's calendar is the file pocket_outlook.txt
// in the working directory, one appointment a line.
using System;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class Appointment
    {
        public string Subject { get; set; }
        public DateTime Start { get; set; }
        public TimeSpan Duration { get; set; }
        public string Body { get; set; }
        public string Location { get; set; }
        public bool ReminderVibrate { get; set; }
        public bool ReminderRepeat { get; set; }
    }

    public class AppointmentCollection
    {
        /// <summary>
        /// Unlike Pocket Outlook, this ignores the reminder flags; body line breaks become a
        /// literal \n so each appointment fills one line.
        /// </summary>
        public void Add(Appointment apo)
        {
            string body = (apo.Body ?? "").Replace("\r\n", "\\n");
            File.AppendAllText("pocket_outlook.txt", string.Join("\t", apo.Subject,
                apo.Start.ToString("yyyy/MM/dd HH:mm"), apo.Duration, apo.Location, body) + "\n");
        }
    }

    public class AppointmentFolder
    {
        public AppointmentCollection Items { get; } = new AppointmentCollection();
    }

    public class OutlookSession : IDisposable
    {
        public AppointmentFolder Appointments { get; } = new AppointmentFolder();

        public void Dispose() { }
    }
}
