// Stand-in for Google's GData client (no registry serves it): it queries a calendar feed over
// HTTP and reads the Atom feed that comes back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Google.GData.Client;
using Google.GData.Extensions;

namespace Google.GData.Client
{
    public class TextConstruct { public string Text; }
}

namespace Google.GData.Extensions
{
    public class When { public DateTime StartTime; }
}

namespace Google.GData.Calendar
{
    public enum CalendarSortOrder { ascending }

    public class EventQuery
    {
        public string Uri;
        public DateTime StartDate, EndDate, StartTime, EndTime, RecurrenceStart, RecurrenceEnd;
        public int NumberToRetrieve;
        public bool SingleEvents;
        public CalendarSortOrder SortOrder;
        public EventQuery(string uri) { Uri = uri; }
    }

    public class EventEntry
    {
        public TextConstruct Title = new TextConstruct();
        public List<When> Times = new List<When>();
    }

    public class EventFeed
    {
        public string Self;
        public List<EventEntry> Entries = new List<EventEntry>();
    }

    public class CalendarService
    {
        WebClient web = new WebClient();

        /// <summary>
        /// The application name is ignored in this stub, while the real service sends it with its
        /// requests.
        /// </summary>
        public CalendarService(string applicationName) { }

        public void setUserCredentials(string user, string password)
        {
            // This stub sends the user and password as HTTP Basic auth on every request, while the
            // real client trades them for a login token.
            web.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
        }

        public EventFeed Query(EventQuery q)
        {
            XElement feed = XElement.Parse(web.DownloadString(string.Format("{0}?updated-min={1:s}&updated-max={2:s}" +
                "&start-min={3:s}&start-max={4:s}&recurrence-expansion-start={5:s}&recurrence-expansion-end={6:s}" +
                "&max-results={7}&singleevents={8}&orderby=starttime&sortorder={9}", q.Uri, q.StartDate, q.EndDate, q.StartTime,
                q.EndTime, q.RecurrenceStart, q.RecurrenceEnd, q.NumberToRetrieve, q.SingleEvents.ToString().ToLower(), q.SortOrder)));
            XNamespace atom = "http://www.w3.org/2005/Atom", gd = "http://schemas.google.com/g/2005";
            EventFeed result = new EventFeed();
            result.Self = feed.Elements(atom + "link").First(l => (string)l.Attribute("rel") == "self").Attribute("href").Value;
            foreach (XElement e in feed.Elements(atom + "entry"))
            {
                EventEntry entry = new EventEntry();
                entry.Title.Text = e.Element(atom + "title").Value;
                entry.Times.AddRange(e.Elements(gd + "when").Select(w => new When { StartTime = (DateTime)w.Attribute("startTime") }));
                result.Entries.Add(entry);
            }
            return result;
        }
    }
}
