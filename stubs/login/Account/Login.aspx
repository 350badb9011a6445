<%-- Stand-in for the account site: signs nobody in and sends the user back to ReturnUrl. --%>
<% Response.Redirect(Request.QueryString["ReturnUrl"]); %>
