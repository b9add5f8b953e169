using System;
using System.Xml.Serialization;
using Google.GData.Calendar;

namespace GCalEditor.GCalMng
{
    /// <summary>
    /// One event. The server's entry is not written to local_schedule.xml, so an object read back
    /// from it has Entry null and counts as local data.
    /// </summary>
    public class ScheduleObject
    {
        public string Title { get; set; }
        public string Memo { get; set; }
        public string Location { get; set; }
        public string Author { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }

        [XmlIgnore]
        public EventEntry Entry { get; set; }
    }
}
