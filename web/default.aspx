<%@ Page Language="C#" %>
<html>
<head>
	<title>工资管理系统</title>
	<script type="text/javascript" src="/aspnet_client/Fetch/MyAjax.js"></script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<div id="MainContainer"></div>
	</form>
	<script type="text/javascript">
		var __myAjax = new MyAjax("__myAjax");
		__myAjax.url = "/DefaultBehind.aspx?Command=";
		__myAjax.Command('Init', '', '');
	</script>
</body>
</html>
