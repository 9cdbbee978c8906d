<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.SYBTEditForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>事业补贴设置</title></head>
<body>
<form id="Form1" method="post" runat="server">
<cc1:ImageTextButton id="BtnAdd" runat="server" Text="新增补贴"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation1" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnSave" runat="server" Text="发布标准"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation2" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnEditGL" runat="server" Text="管理人员"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation3" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnEditZY" runat="server" Text="专业技术人员"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation4" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnEditJG" runat="server" Text="技术工人"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation5" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnEditPG" runat="server" Text="普通工人"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation6" runat="server"></cc1:ToolBarSeparation>
<cc1:ImageTextButton id="BtnEditDept" runat="server" Text="单位"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation7" runat="server"></cc1:ToolBarSeparation>
<cc1:ToolBarSeparation id="Toolbarseparation8" runat="server"></cc1:ToolBarSeparation>
<asp:TextBox id="TextBox1" runat="server" Visible="False"></asp:TextBox>
<asp:DataGrid id="dgrItems" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="scale_C" HeaderText="代码" ReadOnly="True"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="补贴所属类型">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "BTZL") %></ItemTemplate>
<EditItemTemplate><asp:DropDownList id="DdlBTZL" runat="server" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "BTZL") %>'>
<asp:ListItem Value=""></asp:ListItem><asp:ListItem>事业物价性补贴</asp:ListItem><asp:ListItem>事业福利性补贴</asp:ListItem>
<asp:ListItem>事业岗位性补贴</asp:ListItem><asp:ListItem>事业奖金</asp:ListItem><asp:ListItem>事业其他补贴</asp:ListItem></asp:DropDownList></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="补贴名称">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "scale_disp") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="txtText" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "scale_disp") %>'></asp:TextBox></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn>
<ItemTemplate><asp:LinkButton id="lbtEdit" runat="server" CommandName="Edit">修改</asp:LinkButton>
<asp:LinkButton id="lbtNaru" runat="server" CommandName="EditNaru">纳入</asp:LinkButton>
<asp:LinkButton id="lbtDelete" runat="server" CommandName="Delete">删除</asp:LinkButton></ItemTemplate>
<EditItemTemplate><asp:LinkButton id="lbtOK" runat="server" CommandName="OK">确定</asp:LinkButton>
<asp:LinkButton id="lbtCancle" runat="server" CommandName="Cancle">取消</asp:LinkButton></EditItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
