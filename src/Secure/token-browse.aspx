<%@ Page Language="C#" MasterPageFile="Site.master" Inherits="Token_Browse" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:HiddenField ID="hdftokenstatus_id" runat="server"/>
</asp:Content>
