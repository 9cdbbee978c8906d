<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.DataModi.SimpleExtInfoBatchModiForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="rt" Namespace="ASPX.common.runtime" Assembly="Salary.Web" %>
<html>
<head><title>扩展信息批量修改</title></head>
<body>
<form id="Form1" method="post" runat="server">
<rt:runtimeinfomodule_ascx id="RuntimeInfoModule1" runat="server" />
<asp:Table id="Table2" runat="server" Width="100%" />
<asp:DataGrid id="RptItems" runat="server" Visible="False" />
<asp:CheckBox id="CheckBox1" runat="server" Text="补充模式（追加一条记录，否则替换现有的记录）" />
<fetch:TextButton id="TextButton1" runat="server" Text="确定" />
<fetch:TextButton id="BtnCancel" runat="server" Text="取消" />
<fetch:ModalDialog id="ModalDialog2" runat="server" Visible="False" />
</form>
</body>
</html>
