<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.DataModi.ExtpropertyImportForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title><%# PageTitle %></title>
<script type="text/javascript" src="/DataModi/Import.js"></script></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:DropDownList id="DDLExt" runat="server" AutoPostBack="True" />
<asp:CheckBox id="CbMode" runat="server" Text="覆盖模式" />
<fetch:ToolBarSeparation id="ToolBarSeparation3" runat="server" />
<fetch:ImageTextButton id="Imagetextbutton2" runat="server" Text="粘贴" ClientScript="pasteexcel();return" />
<fetch:ImageTextButton id="BtnRun" runat="server" Text="导入" />
<fetch:ToolBarSeparation id="Toolbarseparation4" runat="server" />
<fetch:TextButton id="BtnExcelFormat" runat="server" Text="格式说明" />
<br /><textarea id="Cells" rows="8" cols="80" title="从电子表复制的格子粘贴在这里，再点“粘贴”"></textarea>
<input type="hidden" id="TxtXml" runat="server" />
<input type="hidden" id="Items" runat="server" />
<input type="hidden" id="ImportName" runat="server" />
<asp:Xml id="Xml1" runat="server" />
<fetch:ModalDialog id="ModalDialog1" runat="server" Visible="False" />
<fetch:ModelessDialog id="ModelessDialog1" runat="server" Visible="False" />
</form>
</body>
</html>
