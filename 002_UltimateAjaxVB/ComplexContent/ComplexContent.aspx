<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.ComplexContent" %>
<html>
<head>
	<title>ComplexContent</title>
	<script type="text/javascript">
	function UpdateVehicle(which) {
		DoUltimateCallback('UltimateAjax1', which);
	}
	</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p>
			<asp:DropDownList id="ddlYear" runat="server">
				<asp:ListItem>Select Year</asp:ListItem>
			</asp:DropDownList>
			<asp:DropDownList id="ddlMake" runat="server" Enabled="False">
				<asp:ListItem>Select Make</asp:ListItem>
			</asp:DropDownList>
			<asp:DropDownList id="ddlModel" runat="server" Enabled="False">
				<asp:ListItem>Select Model</asp:ListItem>
			</asp:DropDownList>
		</p>
		<p><asp:Label id="Label1" runat="server">Select Vehicle</asp:Label></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
