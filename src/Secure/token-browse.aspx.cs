/*
 * On first load, copies a posted token status id into a hidden field and, for a signed-in user,
 * unpacks the forms ticket's user data into hidden fields on the master page. Anonymous users and
 * any exception are redirected to login.aspx, and postbacks skip all of this.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Token_Browse : System.Web.UI.Page
{
    protected HiddenField hdftokenstatus_id;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                // An empty or missing posted value leaves the hidden field unchanged.
                if ((Request.Form["hdftokenstatus_id"] != null) && !string.IsNullOrEmpty(Request.Form["hdftokenstatus_id"]))
                {
                    hdftokenstatus_id.Value = Request.Form["hdftokenstatus_id"];
                }
                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    // The cast requires a forms identity, and any other identity type throws into
                    // the catch.
                    FormsIdentity id = (FormsIdentity)User.Identity;
                    FormsAuthenticationTicket ticket = id.Ticket;
                    URLMessage generic = new URLMessage(ticket.UserData);
                    // If the master lacks one of these fields, FindControl yields null and the
                    // later assignment throws into the catch.
                    HiddenField hdfUserId = (HiddenField)this.Page.Master.FindControl("hdfUserId");
                    HiddenField hdfGUID = (HiddenField)this.Page.Master.FindControl("hdfGUID");
                    HiddenField hdfCustomer_ID = (HiddenField)this.Page.Master.FindControl("hdfCustomer_ID");
                    HiddenField hdfCustomer_Name = (HiddenField)this.Page.Master.FindControl("hdfCustomer_Name");
                    HiddenField hdfAppMode = (HiddenField)this.Page.Master.FindControl("hdfAppMode");
                    HiddenField hdfUserName = (HiddenField)this.Page.Master.FindControl("hdfUserName");

                    hdfAppMode.Value = generic.GetParam("AppMode", "");
                    hdfUserId.Value = generic.GetParam("UserID", "");
                    hdfGUID.Value = generic.GetParam("GUID", "");
                    hdfCustomer_ID.Value = generic.GetParam("Customer_ID", "");
                    hdfCustomer_Name.Value = generic.GetParam("Customer_Name", "");
                    hdfUserName.Value = generic.GetParam("UserName", "");
                }
                else
                {
                    // Passing false lets the current request finish its lifecycle instead of
                    // ending it at once.
                    HttpContext.Current.Response.Redirect("login.aspx", false);
                }
            }
        }
        catch (Exception)
        {
            HttpContext.Current.Response.Redirect("login.aspx", false);
        }
    }
}
