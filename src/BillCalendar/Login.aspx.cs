/*
 * Redirects any request for this page to the account login page, passing a supplied ReturnUrl
 * along URL-encoded so the original destination survives the redirect.
 */
using System;
using System.Web;
using System.Web.ModelBinding;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BillCalendar
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            var returnUrl = Request.QueryString["ReturnUrl"];
            var loginUrl = "~/login/Account/Login.aspx" + (!String.IsNullOrEmpty(returnUrl) ? "?ReturnUrl=" + HttpUtility.UrlEncode(returnUrl) : "");
            Response.Redirect(loginUrl);
        }
    }
}
