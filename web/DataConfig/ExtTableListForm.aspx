<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.DataConfig.ExtTableListForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>扩展属性表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<fetch:TextButton id="TextButton3" runat="server" Text="新建扩展属性表" />
<asp:DataGrid id="dgTables" runat="server" AutoGenerateColumns="False" Width="100%">
<Columns>
<asp:TemplateColumn HeaderText="扩展属性表">
<ItemTemplate><asp:LinkButton id="LbtTable" runat="server" CommandName="Select" Text='<%# Container.DataItem %>' /></ItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
