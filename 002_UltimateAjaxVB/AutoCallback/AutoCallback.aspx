<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.AutoCallback" %>
<html>
<head>
	<title>AutoCallback</title>
	<script type="text/javascript">
	// Refreshes the stock prices every three seconds.
	setInterval(function () {
		DoUltimateCallback('UltimateAjax1', '');
	}, 3000);
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<asp:DataGrid id="DataGrid1" runat="server" CellPadding="4" />
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
