<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Query.QueryListForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>查询列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<fetch:TextButton id="BtnEtype2" runat="server" Text="选择人员类型…" />
<asp:Label id="Label1" runat="server" Text="别名：" />
<asp:DropDownList id="ddlAlias" runat="server" AutoPostBack="True" />
<fetch:TextButton id="btnAdd" runat="server" Text="新建查询" />
<fetch:ModalDialog id="ModalDialog1" runat="server" />
<asp:DataGrid id="dgQuerys" runat="server" AutoGenerateColumns="False" Width="100%">
<Columns>
<asp:TemplateColumn Visible="False"><ItemTemplate><asp:Label id="LblQueryID" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "ID") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Name" HeaderText="查询名称" />
<asp:BoundColumn DataField="AliasString" HeaderText="别名" />
<asp:ButtonColumn Text="编辑" CommandName="Select" />
<asp:ButtonColumn Text="删除" CommandName="Delete" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
