<%@ Page Language="C#" Inherits="BillCalendar._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
  <title>Bill Calendar</title>
  <%= System.Web.Optimization.Styles.Render("~/Content/css") %>
</head>
<body>
  <form runat="server">
    <asp:Panel ID="pnl_login" runat="server">
      <asp:TextBox ID="tb_username" runat="server" />
      <asp:TextBox ID="tb_password" runat="server" TextMode="Password" />
      <asp:Button ID="btn_login" runat="server" Text="Log in" OnClick="btn_login_Click" />
    </asp:Panel>
    <asp:Panel ID="pnl_loggedIn" runat="server" Visible="false">
      <h2>Transactions</h2>
      <asp:GridView ID="gv_list" runat="server" />
      <h2>Pay periods</h2>
      <asp:GridView ID="gv_payperiod_list" runat="server" />
      <h2>Normalized pay periods</h2>
      <asp:GridView ID="gv_normalized_payperiods" runat="server" />
      <h2>Feed</h2>
      <asp:TextBox ID="tb_rawFeed" runat="server" ReadOnly="true" />
    </asp:Panel>
  </form>
</body>
</html>
