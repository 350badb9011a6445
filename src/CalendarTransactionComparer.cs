using System.Collections.Generic;

/// <summary>
/// Orders transactions of one date: the paycheck comes before the bills, so that a bill due on
/// payday belongs to that paycheck's pay period.
/// </summary>
public class CalendarTransactionComparer : IComparer<CalendarTransaction>
{
    public int Compare(CalendarTransaction x, CalendarTransaction y)
    {
      return x.TransactionType.CompareTo(y.TransactionType);
    }
}
