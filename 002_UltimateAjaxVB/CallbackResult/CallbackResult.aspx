<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.CallbackResult" %>
<html>
<head>
	<title>CallbackResult</title>
	<script type="text/javascript">
	function AddValues() {
		DoUltimateCallback('UltimateAjax1', '');
	}
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p>
			<asp:TextBox id="TextBox1" runat="server" /> +
			<asp:TextBox id="TextBox2" runat="server" />
			<input id="btnAdd" type="button" value="Add" runat="server" />
		</p>
		<p><asp:Label id="Label1" runat="server">Type two whole numbers and click Add.</asp:Label></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
