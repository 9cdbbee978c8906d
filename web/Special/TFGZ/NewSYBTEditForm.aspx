<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.NewSYBTEditForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>事业补贴种类</title></head>
<body>
<form id="Form1" method="post" runat="server">
<cc1:ImageTextButton id="lbtAdd" runat="server" Text="新增补贴种类"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation1" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnSave" runat="server" Text="发布标准"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation2" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="Imagetextbutton1" runat="server" Visible="False"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation3" runat="server"></cc1:ToolBarSeparation>
<cc1:ToolBarSeparation id="ToolBarSeparation4" runat="server"></cc1:ToolBarSeparation>
<asp:TextBox id="TxtCategray" runat="server" Visible="False"></asp:TextBox>
<asp:TextBox id="TextBox1" runat="server" Visible="False"></asp:TextBox>
<asp:DropDownList id="DDLSection" runat="server" Visible="False"></asp:DropDownList>
<asp:DataGrid id="dgrItems" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:TemplateColumn HeaderText="代码">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ID") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="txtCode" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "ID") %>'></asp:TextBox></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="补贴种类">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Name") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="txtText" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>'></asp:TextBox></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn>
<ItemTemplate><asp:LinkButton id="lbtEdit" runat="server" CommandName="Edit">修改</asp:LinkButton>
<asp:LinkButton id="lbtDetail" runat="server" CommandName="EditDetail">补贴设置</asp:LinkButton>
<asp:LinkButton id="lbtDept" runat="server" CommandName="EditDept">单位补贴设置</asp:LinkButton>
<asp:LinkButton id="lbtDelete" runat="server" CommandName="Delete">删除</asp:LinkButton></ItemTemplate>
<EditItemTemplate><asp:LinkButton id="lbtOK" runat="server" CommandName="OK">确定</asp:LinkButton>
<asp:LinkButton id="lbtCancle" runat="server" CommandName="Cancle">取消</asp:LinkButton></EditItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
