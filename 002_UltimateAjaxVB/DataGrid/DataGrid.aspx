<%@ Page Language="C#" AutoEventWireup="false" Inherits="UltimateAjaxVB.DataGrid" %>
<html>
<head>
	<title>DataGrid</title>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowSorting="True"
			AllowPaging="True" PageSize="4" CellPadding="4">
			<Columns>
				<asp:TemplateColumn HeaderText="First Name" SortExpression="FirstName">
					<ItemTemplate><asp:Label id="lblFirstName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "FirstName") %>' /></ItemTemplate>
					<EditItemTemplate><asp:TextBox id="txtFirstName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "FirstName") %>' /></EditItemTemplate>
				</asp:TemplateColumn>
				<asp:TemplateColumn HeaderText="Last Name" SortExpression="LastName">
					<ItemTemplate><asp:Label id="lblLastName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "LastName") %>' /></ItemTemplate>
					<EditItemTemplate><asp:TextBox id="txtLastName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "LastName") %>' /></EditItemTemplate>
				</asp:TemplateColumn>
				<asp:TemplateColumn HeaderText="Age" SortExpression="Age">
					<ItemTemplate><asp:Label id="lblAge" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Age") %>' /></ItemTemplate>
					<EditItemTemplate><asp:TextBox id="txtAge" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Age") %>' /></EditItemTemplate>
				</asp:TemplateColumn>
				<asp:EditCommandColumn EditText="Edit" UpdateText="Update" CancelText="Cancel" />
				<asp:ButtonColumn Text="Delete" CommandName="Delete" />
			</Columns>
		</asp:DataGrid>
		<p><asp:Label id="lblStatus" runat="server" /></p>
		<ajax:UltimateAjax id="UltimateAjax1" runat="server" />
	</form>
</body>
</html>
