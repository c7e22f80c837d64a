<%@ Page Language="C#" Title="WebWatchBot Online - Log In" %>
<%-- Log in on the membership provider. It does not use the master page, which sends anonymous users here. --%>
<html>
<head runat="server"><title>WebWatchBot Online - Log In</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Login ID="Login1" runat="server" DestinationPageUrl="~/Default.aspx" />
        <asp:HyperLink ID="lnkRecover" runat="server" NavigateUrl="~/RecoverPassword.aspx" Text="Forgot your password?" />
        <asp:HyperLink ID="lnkRegister" runat="server" NavigateUrl="~/User_Management/Register.aspx" Text="Register" />
    </form>
</body>
</html>
