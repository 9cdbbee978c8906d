<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Query.ExeReport" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>生成报表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Button id="Button1" runat="server" Text="生成" />
<fetch:ModalDialog id="ModalDialog2" runat="server" />
</form>
</body>
</html>
