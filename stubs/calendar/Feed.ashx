<%@ WebHandler Language="C#" Class="Feed" %>
// Stand-in for Google Calendar's data API: answers a query with the occurrences of the events in
// App_Data/events.txt ("start date, repeat (0, Nd or Nm), title" a line) as an Atom feed.
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;

public class Feed : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        var q = context.Request.QueryString;
        DateTime min = DateTime.Parse(q["start-min"]), max = DateTime.Parse(q["start-max"]);
        var events = File.ReadAllLines(context.Server.MapPath("~/App_Data/events.txt")).Select(l => l.Split(new[] { ' ' }, 3));
        var dates = events.SelectMany(e =>
        {
            DateTime start = DateTime.Parse(e[0]);
            int n = int.Parse(e[1].TrimEnd('d', 'm'));
            return Enumerable.Range(0, n == 0 ? 1 : 999).Select(k => e[1].EndsWith("m") ? start.AddMonths(k * n) : start.AddDays(k * n))
                .TakeWhile(d => d <= max).Where(d => d >= min).Select(d => Tuple.Create(d, e[2]));
        });
        XNamespace a = "http://www.w3.org/2005/Atom", gd = "http://schemas.google.com/g/2005";
        context.Response.ContentType = "application/atom+xml";
        context.Response.Write(new XElement(a + "feed", new XAttribute(XNamespace.Xmlns + "gd", gd),
            new XElement(a + "link", new XAttribute("rel", "self"), new XAttribute("href", context.Request.Url)),
            dates.OrderBy(d => d.Item1).Take(int.Parse(q["max-results"])).Select(d => new XElement(a + "entry",
                new XElement(a + "title", d.Item2), new XElement(gd + "when", new XAttribute("startTime", d.Item1.ToString("yyyy-MM-dd")))))));
    }
}
