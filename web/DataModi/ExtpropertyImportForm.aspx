<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.DataModi.ExtpropertyImportForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title><%# PageTitle %></title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:DropDownList id="DDLExt" runat="server" AutoPostBack="True" />
<asp:CheckBox id="CbMode" runat="server" Text="覆盖模式" />
<fetch:ToolBarSeparation id="ToolBarSeparation3" runat="server" />
<fetch:ImageTextButton id="Imagetextbutton2" runat="server" Text="粘贴" />
<fetch:ImageTextButton id="BtnRun" runat="server" Text="导入" />
<fetch:ToolBarSeparation id="Toolbarseparation4" runat="server" />
<fetch:TextButton id="BtnExcelFormat" runat="server" Text="格式说明" />
<input type="hidden" id="TxtXml" runat="server" />
<input type="hidden" id="Items" runat="server" />
<input type="hidden" id="ImportName" runat="server" />
<asp:Xml id="Xml1" runat="server" />
<fetch:ModalDialog id="ModalDialog1" runat="server" Visible="False" />
<fetch:ModelessDialog id="ModelessDialog1" runat="server" Visible="False" />
</form>
</body>
</html>
