<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Rule.KeywordManager" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="common" Namespace="ASPX.common" Assembly="Salary.Web" %>
<html>
<head><title>关键字</title></head>
<body>
<form id="Form1" method="post" runat="server">
<fetch:TextButton id="BtnAdd" runat="server" Text="新增关键字" />
<asp:Panel id="Panel1" runat="server">
<asp:DataGrid id="DgKeywords" runat="server" AutoGenerateColumns="False" Width="100%">
<Columns>
<asp:BoundColumn DataField="ID" HeaderText="编号" ReadOnly="True" />
<asp:TemplateColumn HeaderText="关键字">
<ItemTemplate> <asp:Label id="LblKey" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Key") %>' /></ItemTemplate>
<EditItemTemplate> <asp:TextBox id="TxtKey" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Key") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="说明">
<ItemTemplate> <asp:Label id="LblMessage" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Message") %>' /></ItemTemplate>
<EditItemTemplate> <asp:TextBox id="TxtMessage" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Message") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn>
<ItemTemplate>
<asp:LinkButton id="LbtRule" runat="server" CommandName="Rule" Text="关联计算方法" />
<asp:LinkButton id="LbtEdit" runat="server" CommandName="Edit" Text="修改" />
<asp:LinkButton id="LbtDelete" runat="server" CommandName="Delete" Text="删除" />
</ItemTemplate>
<EditItemTemplate>
<asp:LinkButton id="LbtUpdate" runat="server" CommandName="Update" Text="保存" />
<asp:LinkButton id="LbtCancel" runat="server" CommandName="Cancel" Text="取消" />
</EditItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</asp:Panel>
<common:selectitemcover_ascx id="SelectItemCover1" runat="server" Visible="False" />
</form>
</body>
</html>
