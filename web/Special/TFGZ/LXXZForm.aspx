<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.LXXZForm" %>
<html>
<head><title>按人员类型</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server" />
<asp:Button id="Button1" runat="server" Text="行政在职" />
<asp:Button id="Button2" runat="server" Text="事业在职" />
<asp:Button id="Button3" runat="server" Text="行政离退" />
<asp:Button id="Button4" runat="server" Text="事业离退" />
<asp:Button id="Button5" runat="server" Text="完成" />
</form>
</body>
</html>
