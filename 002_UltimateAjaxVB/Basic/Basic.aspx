<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.Buttons" %>
<html>
<head>
	<title>Basic</title>
	<script type="text/javascript">
	function SetLabel(name) {
		DoUltimateCallback('UltimateAjax1', name);
	}
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p>
			<input id="InputButton1" type="button" value="Input Button" runat="server" />
			<asp:Button id="SubmitButton1" runat="server" Text="Submit Button" />
			<asp:ImageButton id="ImageButton1" runat="server" ImageUrl="ImageButton.gif" AlternateText="Image Button" />
			<asp:LinkButton id="LinkButton1" runat="server">Link Button</asp:LinkButton>
		</p>
		<p><asp:Label id="Label1" runat="server">Click a button.</asp:Label></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
