namespace BillCalendar
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.Panel pnl_login;
        protected global::System.Web.UI.WebControls.TextBox tb_username;
        protected global::System.Web.UI.WebControls.TextBox tb_password;
        protected global::System.Web.UI.WebControls.Button btn_login;
        protected global::System.Web.UI.WebControls.Panel pnl_loggedIn;
        protected global::System.Web.UI.WebControls.GridView gv_list;
        protected global::System.Web.UI.WebControls.GridView gv_payperiod_list;
        protected global::System.Web.UI.WebControls.TextBox tb_rawFeed;
        protected global::System.Web.UI.WebControls.GridView gv_normalized_payperiods;
    }
}
