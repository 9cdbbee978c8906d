<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Memo.MemoManager" %>
<html>
<head><title>备忘录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="labLogonUser" runat="server" />
<asp:Label id="Label5" runat="server" Text="备忘录" />
<asp:Label id="lblAlarm" runat="server" ForeColor="Red" />
<div id="_div">
<asp:DataGrid id="DgViews" runat="server" AutoGenerateColumns="False" Width="100%">
<Columns>
<asp:TemplateColumn HeaderText="名称">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "MemoName") %></ItemTemplate>
<EditItemTemplate>
<asp:TextBox id="TxtName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "MemoName") %>' />
</EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="内容">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Content") %></ItemTemplate>
<EditItemTemplate>
<asp:TextBox id="TxtContent" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Content") %>' />
</EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="日期">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "MemoDate") %></ItemTemplate>
<EditItemTemplate>
<asp:TextBox id="TxtDate" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "MemoDate") %>' />
</EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="已处理">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "State") %></ItemTemplate>
<EditItemTemplate>
<asp:CheckBox id="CbState" runat="server" Checked='<%# DataBinder.Eval(Container.DataItem, "State") %>' />
</EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn>
<HeaderTemplate><asp:LinkButton id="LbtAdd" runat="server" CommandName="Add" Text="增加" /></HeaderTemplate>
<ItemTemplate><asp:LinkButton id="LbtEdit" runat="server" CommandName="Edit" Text="修改" /> <asp:LinkButton id="LbtDelete" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate>
<EditItemTemplate><asp:LinkButton id="LbtOk" runat="server" CommandName="EditOK" Text="确定" /> <asp:LinkButton id="LbtCancel" runat="server" CommandName="EditCancel" Text="取消" /></EditItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</div>
</form>
</body>
</html>
