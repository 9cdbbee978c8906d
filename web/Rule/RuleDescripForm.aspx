<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Common.RuleDescripForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>计算方法说明</title></head>
<body>
<form id="Form1" method="post" runat="server">
<fetch:ImageTextButton id="BtnSave" runat="server" Text="保存为文件" />
<fetch:ToolBarSeparation id="ToolBarSeparation1" runat="server" />
<fetch:ImageTextButton id="BtnPrint" runat="server" Text="打印" ClientScript="window.print();return false;" />
<asp:Panel id="Panel1" runat="server" />
</form>
</body>
</html>
