<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.DropDownList" %>
<html>
<head>
	<title>DropDownList</title>
	<script type="text/javascript">
	function ShowItem() {
		DoUltimateCallback('UltimateAjax1', '');
	}
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p>
			<asp:DropDownList id="ddlItem" runat="server">
				<asp:ListItem>Select item</asp:ListItem>
				<asp:ListItem>Item1</asp:ListItem>
				<asp:ListItem>Item2</asp:ListItem>
				<asp:ListItem>Item3</asp:ListItem>
			</asp:DropDownList>
		</p>
		<p><asp:Label id="Label1" runat="server">Select an item.</asp:Label></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
