<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.BasicContent" %>
<html>
<head>
	<title>BasicContent</title>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p>
			<a href="javascript:DoUltimateCallback('UltimateAjax1', 'Dell');">Dell</a> |
			<a href="javascript:DoUltimateCallback('UltimateAjax1', 'Samsung');">Samsung</a> |
			<a href="javascript:DoUltimateCallback('UltimateAjax1', 'ViewSonic');">ViewSonic</a>
		</p>
		<p><asp:Image id="imgItem" runat="server" AlternateText="" /></p>
		<p><asp:Label id="lblDesc1" runat="server">Pick a monitor.</asp:Label></p>
		<p><asp:Label id="lblDesc2" runat="server" /></p>
		<p><asp:Label id="lblDesc3" runat="server" /></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
