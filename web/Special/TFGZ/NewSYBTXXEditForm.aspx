<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.NewSYBTXXEditForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>事业补贴标准</title></head>
<body>
<form id="Form1" method="post" runat="server">
<cc1:ImageTextButton id="BtnNew" runat="server" Text="增加补贴"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="ToolBarSeparation2" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnReturn" runat="server" Text="返回设置补贴种类"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation3" runat="server"></cc1:ToolBarSeparation>
<cc1:ToolBarSeparation id="Toolbarseparation4" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageButton id="BtnSaveAs" runat="server" Visible="False"></cc1:ImageButton>
<asp:DataGrid id="DgScale" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="BTZLName" HeaderText="补贴种类" ReadOnly="True"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="补贴所属类型">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "BTSuoShu") %></ItemTemplate>
<EditItemTemplate><asp:DropDownList id="DdlistType" runat="server" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "BTSuoShu") %>'>
<asp:ListItem Value=""></asp:ListItem><asp:ListItem>事业物价性补贴</asp:ListItem><asp:ListItem>事业岗位性补贴</asp:ListItem>
<asp:ListItem>事业福利性补贴</asp:ListItem><asp:ListItem>事业奖金</asp:ListItem><asp:ListItem>事业其他补贴</asp:ListItem></asp:DropDownList></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="补贴名称">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "scale_disp") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="TxtDisp" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "scale_disp") %>'></asp:TextBox></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="修改各类人员补贴">
<ItemTemplate><asp:LinkButton id="lbtGL" runat="server" CommandName="EditGL">管理人员</asp:LinkButton>
<asp:LinkButton id="lbtZJ" runat="server" CommandName="EditZJ">专业技术人员</asp:LinkButton>
<asp:LinkButton id="lbtJG" runat="server" CommandName="EditJG">技术工人</asp:LinkButton>
<asp:LinkButton id="lbtPG" runat="server" CommandName="EditPG">普通工人</asp:LinkButton></ItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn>
<ItemTemplate><asp:LinkButton id="lbtEdit" runat="server" CommandName="Edit">修改</asp:LinkButton>
<asp:LinkButton id="lbtDelete" runat="server" CommandName="Delete">删除</asp:LinkButton></ItemTemplate>
<EditItemTemplate><asp:LinkButton id="lbtOK" runat="server" CommandName="OK">确定</asp:LinkButton>
<asp:LinkButton id="lbtCancle" runat="server" CommandName="Cancle">取消</asp:LinkButton></EditItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
