<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.PersonDepartment" %>
<html>
<head><title>选择方式</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server" />
<asp:Button id="Button1" runat="server" Text="按人员类型" />
<asp:Button id="Button2" runat="server" Text="按单位" />
<asp:Button id="Button3" runat="server" Text="完成" />
</form>
</body>
</html>
