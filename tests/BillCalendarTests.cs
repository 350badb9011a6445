using System;
using System.Collections.Generic;
using System.Linq;
using BillCalendar;
using Google.GData.Calendar;
using Google.GData.Extensions;
using Xunit;

public class BillCalendarTests
{
    static CalendarTransaction T(string title, int day)
    {
        return new CalendarTransaction { Title = title, Date = new DateTime(2027, 1, day) };
    }

    static EventEntry E(string title, int day)
    {
        EventEntry e = new EventEntry();
        e.Title.Text = title;
        e.Times.Add(new When { StartTime = new DateTime(2027, 1, day) });
        return e;
    }

    [Fact]
    public void FeedBecomesNormalizedPayPeriods()
    {
        EventFeed feed = new EventFeed();
        feed.Entries.AddRange(new[] { E("Job(+$1500)", 1), E("Car($1000)", 15), E("Rent($1200)", 2), E("Job(+$1500)", 15), E("Insurance($800)", 20) });
        List<CalendarTransaction> events = feed.ConvertToTransactions().OrderBy(x => x.Date).ThenBy(x => x, new CalendarTransactionComparer()).ToList();
        List<PayPeriod> periods = new _Default().getPayPeriods(events);
        List<PayPeriod> normalized = PayPeriod.NormalizePayPeriods(periods);

        Assert.Equal(new decimal[] { 300, -300 }, periods.Select(x => x.Left));
        Assert.Equal(new decimal[] { 0, 0 }, normalized.Select(x => x.Left));
        Assert.Equal(new[] { "Rent", "Car (small chunk)" }, normalized[0].Bills.Select(x => x.Company));
        Assert.Equal(new decimal[] { -800, -700 }, normalized[1].Bills.Select(x => x.Value));
    }

    [Fact]
    public void TitleGivesCompanyAmountAndType()
    {
        CalendarTransaction bill = T("Rent($1200.50)", 1), paycheck = T("Job(+$1500)", 1);
        Assert.Equal("Rent", bill.Company);
        Assert.Equal(-1200.50m, bill.Value);
        Assert.Equal(TransactionType.Bill, bill.TransactionType);
        Assert.Equal(1500, paycheck.Value);
        Assert.Equal(TransactionType.Paycheck, paycheck.TransactionType);
        Assert.ThrowsAny<Exception>(() => T("Rent 1200", 1));
    }

    [Fact]
    public void PayPeriodsStartAtTheFirstPaycheck()
    {
        _Default page = new _Default();
        List<PayPeriod> periods = page.getPayPeriods(new List<CalendarTransaction> { T("Rent($1200)", 1), T("Job(+$1500)", 2), T("Car($100)", 3) });
        Assert.Equal(new[] { "Car" }, periods.Single().Bills.Select(x => x.Company));
        Assert.Empty(page.getPayPeriods(new List<CalendarTransaction> { T("Rent($1200)", 1) }));
    }

    [Fact]
    public void ShortfallTravelsBackTwoPeriods()
    {
        List<PayPeriod> periods = new _Default().getPayPeriods(new List<CalendarTransaction> {
            T("A(+$100)", 1), T("B(+$1000)", 8), T("Loan($1000)", 9), T("C(+$1000)", 15), T("Gym($300)", 16), T("Rent($1000)", 17) });
        List<PayPeriod> normalized = PayPeriod.NormalizePayPeriods(periods);
        Assert.Equal(new decimal[] { -200, 0, 0 }, normalized.Select(x => x.Left));
        Assert.Equal(new[] { "Loan (small chunk)" }, normalized[0].Bills.Select(x => x.Company));
        Assert.Equal(new[] { "Gym", "Loan (large chunk)" }, normalized[1].Bills.Select(x => x.Company));
    }
}
