<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxCS.DisableInitiator" %>
<html>
<head>
	<title>DisableInitiator</title>
	<script type="text/javascript">
	// Reads the form first, then disables the list until the answer replaces it; a click on an
	// item's label is left to the click it passes on to the item.
	function ShowItem() {
		if (event.target.tagName != 'INPUT') return;
		DoUltimateCallback('UltimateAjax1', '');
		var items = document.getElementById('rblItem').getElementsByTagName('input');
		for (var i = 0; i < items.length; i++)
			items[i].disabled = true;
	}
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<asp:RadioButtonList id="rblItem" runat="server">
			<asp:ListItem>Dell</asp:ListItem>
			<asp:ListItem>Samsung</asp:ListItem>
			<asp:ListItem>ViewSonic</asp:ListItem>
		</asp:RadioButtonList>
		<p><asp:Image id="imgItem" runat="server" AlternateText="" /></p>
		<p><asp:Label id="lblDesc1" runat="server">Pick a monitor.</asp:Label></p>
		<p><asp:Label id="lblDesc2" runat="server" /></p>
		<p><asp:Label id="lblDesc3" runat="server" /></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
