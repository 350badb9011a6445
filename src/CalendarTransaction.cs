/*
 * Models one calendar entry as a dated amount of money. The company, amount and type are read from
 * the entry title, and a bill can be split into two parts.
 */
using System;
using System.Web;

public enum TransactionType { Paycheck, Bill };

public class CalendarTransaction
{
    public DateTime Date { get; set; }
    private string title { get; set; }
    public string Title { 
        get
        {
          return title;
        } 
        set
        {
          title = value;
          // A title such as "Rent (-1200)" splits into "Rent ", "-1200" and "". '-' is not '+', so
          // Substring(1) gives 1200, which is stored as a -1200 Bill. A '+' entry skips two
          // characters. A title without '(' throws.
          string[] titleSplit = title.Split(new char[] { '(', ')' });

          Company = titleSplit[0];
          bool isPaycheck = titleSplit[1][0] == '+';
          Value = decimal.Parse(titleSplit[1].Substring(isPaycheck ? 2 : 1));

          if (isPaycheck)
            TransactionType = TransactionType.Paycheck;
          else
          {
            TransactionType = TransactionType.Bill;
            Value = Value * -1;
          }
        }
    }
    public decimal Value { get; set; }
    public string Company { get; set; }
    public TransactionType TransactionType { get; set; }

    public CalendarTransaction()
    {
    }

    /// <summary>
    /// Sets the fields directly without parsing, so Title stays null; SplitBill builds its parts
    /// this way.
    /// </summary>
    public CalendarTransaction(string company, decimal value, DateTime date, TransactionType transactionType)
    {
      Company = company;
      Value = value;
      Date = date;
      TransactionType = transactionType;
    }

    /// <summary>
    /// smallerFraction: 0.25 of -100 gives -25 and -75, and the two parts always add
    /// up to the original amount.
    /// </summary>
    public CalendarTransaction[] SplitBill(decimal smallerFraction)
    {
      CalendarTransaction[] splitBills = new CalendarTransaction[2];
      decimal smallChunk = smallerFraction * Value;
      decimal bigChunk = Value - smallChunk;
      splitBills[0] = new CalendarTransaction(Company + " (small chunk)", smallChunk, Date, TransactionType);
      splitBills[1] = new CalendarTransaction(Company + " (large chunk)", bigChunk, Date, TransactionType);
      return splitBills;
    }
}
