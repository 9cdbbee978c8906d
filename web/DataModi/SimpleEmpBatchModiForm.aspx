<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.DataModi.SimpleEmpBatchModiForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="rt" Namespace="ASPX.common.runtime" Assembly="Salary.Web" %>
<html>
<head><title>表单批量修改</title></head>
<body>
<form id="Form1" method="post" runat="server">
<rt:runtimeinfomodule_ascx id="RuntimeInfoModule1" runat="server" />
<asp:Table id="Table2" runat="server" Width="100%" />
<asp:CheckBox id="CheckBox1" runat="server" Text="补充方式" />
<fetch:TextButton id="TextButton1" runat="server" Text="修改" />
<fetch:TextButton id="BtnCancel" runat="server" Text="取消" />
<fetch:ModalDialog id="ModalDialog2" runat="server" />
</form>
</body>
</html>
