<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.CheckBox" %>
<html>
<head>
	<title>CheckBox</title>
	<script type="text/javascript">
	function SetLabel() {
		DoUltimateCallback('UltimateAjax1', '');
	}
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p><asp:CheckBox id="CheckBox1" runat="server" Text="Item" /></p>
		<p><asp:Label id="Label1" runat="server">Tick or untick the item.</asp:Label></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
