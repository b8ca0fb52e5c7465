<%-- Stands in for the program's sign-in: signs in whoever asks, with the query string as the ticket's user data. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, Request.QueryString["UserName"], DateTime.Now, DateTime.Now.AddHours(1), false, Request.Url.Query.TrimStart('?'));
        Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
        Response.Redirect("token-browse.aspx", false);
    }
</script>
