<%@ Page Language="C#" %>
<%-- The home link of the master page: the Explorer tab's page. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e) { Response.Redirect("~/Watch_Configuration/Manager.aspx"); }
</script>
