/*
 * Shows a user's upcoming calendar entries as bills and paychecks. Page_Load takes credentials
 * from the login text boxes, pullEvents fetches the configured feed with them, and the entries are
 * converted and sorted by date. getPayPeriods then groups them under paychecks, and three grids
 * show the list, the periods and the normalized periods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Google.GData.Client;
using Google.GData.Calendar;
using Google.GData.Extensions;

using System.Web.Security;

namespace BillCalendar
{
  public partial class _Default : System.Web.UI.Page
    {
        public List<CalendarTransaction> CalendarEvents { get; set; }
        public List<PayPeriod> PayPeriods { get; set; }
        public String UserName { get; set; }
        private string password { get; set; }

      protected void Page_Load(object sender, EventArgs e)
      {
          // UserName is not kept between requests; it is set only when the user-name box holds
          // text, so a request without it leaves the login panel showing.
          if (!string.IsNullOrEmpty(tb_username.Text))
          {
            UserName = tb_username.Text;
            password = tb_password.Text;
          }

        if (UserName != null)
        {
            pnl_loggedIn.Visible = true;
            pnl_login.Visible = false;
            EventFeed newEvents = pullEvents();

            // Entries on the same date are ordered by CalendarTransactionComparer, and
            // getPayPeriods relies on this order.
            CalendarEvents = newEvents.ConvertToTransactions().OrderBy(x => x.Date).ThenBy(x => x, new CalendarTransactionComparer()).ToList();

            PayPeriods = getPayPeriods(CalendarEvents);

            gv_list.DataSource = CalendarEvents;
            gv_list.DataBind();

            gv_payperiod_list.DataSource = PayPeriods;
            gv_payperiod_list.DataBind();

            gv_normalized_payperiods.DataSource = PayPeriod.NormalizePayPeriods(PayPeriods);
            gv_normalized_payperiods.DataBind();
        }
      }

      private EventFeed pullEvents()
      {
            string query = System.Configuration.ConfigurationManager.AppSettings["CalendarFeed"];
            EventQuery myQuery = new EventQuery(query);
            // StartDate is one month before today and EndDate six months after that, which is five
            // months past today; StartTime and RecurrenceStart are set to today.
            myQuery.StartDate = DateTime.Today.AddMonths(-1);
            myQuery.EndDate = myQuery.StartDate.AddMonths(6);
            myQuery.NumberToRetrieve = 300;
            myQuery.SingleEvents = true;
            myQuery.StartTime = myQuery.RecurrenceStart = DateTime.Today;
            myQuery.RecurrenceEnd = myQuery.EndTime = myQuery.StartDate.AddMonths(6);
            myQuery.SortOrder = CalendarSortOrder.ascending;

            CalendarService service = new CalendarService("altaLia-billCalendar-0.1");
            service.setUserCredentials(UserName, password);
            EventFeed calFeed = service.Query(myQuery);

            tb_rawFeed.Text = calFeed.Self;

            return calFeed;
      }

      public List<PayPeriod> getPayPeriods(List<CalendarTransaction> transactions)
      {
          List<PayPeriod> payPeriods = new List<PayPeriod>();

          // Entries before the first paycheck have no period and are dropped. With no paycheck,
          // FindIndex gives -1, the loop starts at 0 and an empty list comes back.
          int firstPaycheck = transactions.FindIndex(x => x.TransactionType == TransactionType.Paycheck);

          for (int i = Math.Max(firstPaycheck, 0); i < transactions.Count; i++)
          {
              CalendarTransaction transaction = transactions[i];
              if (transaction.TransactionType == TransactionType.Paycheck)
                  payPeriods.Add(new PayPeriod(transaction));
              else if (payPeriods.Count > 0)
                  payPeriods.Last().Bills.Add(transaction);
          }

          return payPeriods;
      }

        protected void btn_login_Click(object sender, EventArgs e)
        {
            
            
        }
        }
}
