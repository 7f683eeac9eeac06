<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.ListBox" %>
<html>
<head>
	<title>ListBox</title>
	<script type="text/javascript">
	function SetLabel() {
		DoUltimateCallback('UltimateAjax1', '');
	}
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p>
			<asp:ListBox id="ListBox1" runat="server" SelectionMode="Multiple" Rows="4">
				<asp:ListItem>A</asp:ListItem>
				<asp:ListItem>B</asp:ListItem>
				<asp:ListItem>C</asp:ListItem>
				<asp:ListItem>D</asp:ListItem>
			</asp:ListBox>
		</p>
		<p><asp:Label id="Label1" runat="server">Select item(s).</asp:Label></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
