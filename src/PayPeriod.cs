using System;
using System.Collections.Generic;
using System.Linq;

public class PayPeriod
{
    private CalendarTransaction paycheck;
    public List<CalendarTransaction> Bills { get; set; }
    public DateTime PayDate { get { return paycheck.Date; } }
    public decimal Paycheck { get { return paycheck.Value; } }
    // A split bill leaves digits past the cent.
    public decimal BillsTotal { get { return Math.Round(Bills.Sum(x => x.Value), 2); } }
    // Bills are negative, so a short pay period has a negative amount left.
    public decimal Left { get { return Paycheck + BillsTotal; } }

    public PayPeriod(CalendarTransaction paycheck)
    {
      this.paycheck = paycheck;
      Bills = new List<CalendarTransaction>();
    }

    /// <summary>
    /// Returns new pay periods in which a short one hands its shortfall, bill by bill in date
    /// order, to the one before it; the first stays short.
    /// </summary>
    public static List<PayPeriod> NormalizePayPeriods(List<PayPeriod> payPeriods)
    {
      List<PayPeriod> normalized = payPeriods.Select(x => new PayPeriod(x.paycheck) { Bills = x.Bills.ToList() }).ToList();
      for (int i = normalized.Count - 1; i > 0; i--)
      {
        foreach (CalendarTransaction bill in normalized[i].Bills.OrderBy(x => x.Date).ToList())
        {
          decimal shortfall = -normalized[i].Left;
          if (shortfall <= 0)
            break;
          normalized[i].Bills.Remove(bill);
          if (-bill.Value <= shortfall)
            normalized[i - 1].Bills.Add(bill);
          else
          {
            // The earlier period pays the small chunk; a split is not split again.
            CalendarTransaction[] chunks = bill.SplitBill(shortfall / -bill.Value);
            normalized[i - 1].Bills.Add(chunks[0]);
            normalized[i].Bills.Add(chunks[1]);
            break;
          }
        }
      }
      return normalized;
    }
}
