using System.Collections.Generic;
using System.Linq;
using Google.GData.Calendar;

namespace BillCalendar
{
    public static class EventFeedExtensions
    {
        /// <summary>
        /// One transaction per entry, in feed order; the Title setter parses company, amount and type.
        /// </summary>
        public static List<CalendarTransaction> ConvertToTransactions(this EventFeed feed)
        {
            return feed.Entries.Select(x => new CalendarTransaction { Title = x.Title.Text, Date = x.Times[0].StartTime }).ToList();
        }
    }
}
