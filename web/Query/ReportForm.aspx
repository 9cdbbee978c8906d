<%@ Page Language="C#" AutoEventWireup="false" Inherits="ASPX.query.reportform" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="rt" Namespace="ASPX.common.runtime" Assembly="Salary.Web" %>
<%@ Register TagPrefix="q" Namespace="ASPX.query" Assembly="Salary.Web" %>
<html>
<head><title>报表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<rt:runtimeinfomodule_ascx id="RuntimeInfoModule1" runat="server" />
<asp:Label id="lblType" runat="server" Text="报表" /> <fetch:ImageTextButton id="ImageTextButton1" runat="server" Text="增加报表" /> <asp:Label id="LblSearch" runat="server" />
<asp:Label id="Label2" runat="server" Text="时间：" />
<asp:TextBox id="TxtFromDate" runat="server" Width="60px" />至<asp:TextBox id="TxtToDate" runat="server" Width="60px" />
<fetch:TextButton id="BtnCurrentMonth" runat="server" Text="本月" />
<fetch:TextButton id="BtnLastMonth" runat="server" Text="上月" />
<asp:DropDownList id="DDLBuildMode" runat="server">
<asp:ListItem Value="">按报表定义</asp:ListItem>
<asp:ListItem Value="单一文件">单一文件</asp:ListItem>
<asp:ListItem Value="按单位生成">按单位生成</asp:ListItem>
<asp:ListItem Value="按单位部门个人生成">按单位部门个人生成</asp:ListItem>
</asp:DropDownList>
<asp:DataGrid id="DgReports" runat="server" AutoGenerateColumns="False" Width="100%">
<Columns>
<asp:TemplateColumn HeaderText="报表"><ItemTemplate><fetch:TextButton id="reportname" runat="server" CommandName="Detail" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<asp:DataGrid id="DgTextOutputs" runat="server" AutoGenerateColumns="False" Visible="False" />
<fetch:ModalDialog id="ModalDialog2" runat="server" />
<q:reportdatamodule_ascx id="ReportDataModule1" runat="server" Visible="False" />
</form>
</body>
</html>
