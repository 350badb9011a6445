/*
 * Checks the path from feed to pay periods: titles are parsed into transactions, the page groups
 * them into periods that each start at a paycheck, and normalizing moves a short period's
 * shortfall back to earlier periods.
 */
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

    static List<PayPeriod> Periods(params CalendarTransaction[] transactions)
    {
        return new _Default().getPayPeriods(transactions.ToList());
    }

    [Fact]
    public void FeedBecomesNormalizedPayPeriods()
    {
        EventFeed feed = new EventFeed();
        foreach (CalendarTransaction t in new[] { T("Job(+$1500)", 1), T("Car($1000)", 15), T("Rent($1200)", 2), T("Job(+$1500)", 15), T("Insurance($800)", 20) })
        {
            EventEntry e = new EventEntry();
            e.Title.Text = t.Title;
            e.Times.Add(new When { StartTime = t.Date });
            feed.Entries.Add(e);
        }
        // Sorting by date, then paycheck before bill, puts the day-15 Car after that day's
        // paycheck: 1500 - 1200 = 300 left, then 1500 - 1000 - 800 = -300.
        List<PayPeriod> periods = Periods(feed.ConvertToTransactions().OrderBy(x => x.Date).ThenBy(x => x, new CalendarTransactionComparer()).ToArray());
        List<PayPeriod> normalized = PayPeriod.NormalizePayPeriods(periods);

        // Checked after normalizing, so it also shows the input periods' bill lists were left
        // unchanged.
        Assert.Equal(new decimal[] { 300, -300 }, periods.Select(x => x.Left));
        Assert.Equal(new decimal[] { 0, 0 }, normalized.Select(x => x.Left));
        // The 300 shortfall is 0.3 of Car's 1000, so a 300 chunk moves back and the 700 chunk
        // stays after Insurance.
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
        // Rent falls before the first paycheck, so no period holds it.
        Assert.Equal(new[] { "Car" }, Periods(T("Rent($1200)", 1), T("Job(+$1500)", 2), T("Car($100)", 3)).Single().Bills.Select(x => x.Company));
        Assert.Empty(Periods(T("Rent($1200)", 1)));
    }

    [Fact]
    public void ShortfallTravelsBackTwoPeriods()
    {
        List<PayPeriod> normalized = PayPeriod.NormalizePayPeriods(Periods(T("A(+$100)", 1), T("B(+$1000)", 8),
            T("Loan($1000)", 9), T("C(+$1000)", 15), T("Gym($300)", 16), T("Rent($1000)", 17)));
        // Gym's 300 covers the third period's shortfall whole, leaving the second at -300; 0.3 of
        // Loan then moves to the first, whose 100 becomes -200.
        Assert.Equal(new decimal[] { -200, 0, 0 }, normalized.Select(x => x.Left));
        Assert.Equal(new[] { "Loan (small chunk)" }, normalized[0].Bills.Select(x => x.Company));
        Assert.Equal(new[] { "Gym", "Loan (large chunk)" }, normalized[1].Bills.Select(x => x.Company));
    }
}
