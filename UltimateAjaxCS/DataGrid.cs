/*
 * Shows customers from DataGrid.xml in a grid whose sort, edit, update, delete, cancel and paging
 * buttons all run through UltimateAjax callbacks. LoadCustomers rebinds the grid and then walks
 * its rows so each such button calls DoUltimateCallback with its UniqueID and row index. The
 * callback finds that button again, reads its command name and argument, changes the grid's sort,
 * page or edit state, and calls LoadCustomers again. The sort state lives in the grid's ToolTip as
 * "Sorted by" plus a sort expression, so it travels with the grid between requests.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Karamasoft.WebControls.UltimateAjax;

namespace UltimateAjaxCS
{
	/// <summary>
	/// Summary description for DataGrid.
	/// </summary>
	public class DataGrid : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if (!Page.IsPostBack)
			{
				DataGrid1.ToolTip = "Sorted by Age";
				LoadCustomers();
			}
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.UltimateAjax1.Callback += new Karamasoft.WebControls.UltimateAjax.UltimateAjax.CallbackEventHandler(this.UltimateAjax1_Callback);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private void LoadCustomers()
		{
			DataSet ds = new DataSet();

			string fnm = this.Page.MapPath("DataGrid.aspx");
			// Cuts the 13 characters of "DataGrid.aspx" off the mapped path, leaving its folder,
			// so the XML is read from beside the page.
			fnm = fnm.Substring(0,fnm.Length - 13) + "DataGrid.xml";
			
			ds.ReadXml(fnm);

			DataView dataView = ds.Tables["Customer"].DefaultView;
			// Skips the 10 characters of "Sorted by ", so "Sorted by Age DESC" gives the sort "Age
			// DESC".
			dataView.Sort = DataGrid1.ToolTip.Substring(10);

			DataGrid1.DataSource = dataView;//DataSource
			DataGrid1.DataBind();
			
			// Must run after DataBind, since the rows and their buttons exist only once the grid
			// is bound.
			UpdateDataGrid(DataGrid1);
		}

		private void UpdateDataGrid(System.Web.UI.WebControls.DataGrid dg)
		{
			foreach (Control control in dg.Controls)
			{
				// The rows live in the grid's child Table, not directly in the grid's Controls.
				if( control is Table )
				{
					Table table = control as Table;
					foreach (DataGridItem dgi in table.Rows)
					{
						UpdateDataGridItem(dg,dgi);
					}
				}
			}
		}
		private void UpdateDataGridItem(System.Web.UI.WebControls.DataGrid dg, DataGridItem dgi)
		{
			int colIndex = 0;

			switch (dgi.ItemType)
			{
				// Only sortable columns, those with a non-empty SortExpression, have their header
				// buttons rewired.
				case ListItemType.Header:
					if (dg.AllowSorting)
					{
						foreach(DataGridColumn column in dg.Columns)
						{
							if( column.SortExpression != null && column.SortExpression != "" )
							{
								UpdateDataGridCell(dgi,colIndex);
							}
							colIndex ++;
						}
					}
					break;
				case ListItemType.Item:
				case ListItemType.AlternatingItem:
				case ListItemType.EditItem:
				case ListItemType.SelectedItem:
				case ListItemType.Separator:
					// colIndex counts every column, so it stays aligned with the row's cells even
					// for columns that are skipped.
					foreach(DataGridColumn column in dg.Columns)
					{
						if (column is ButtonColumn)
						{
							UpdateDataGridCell(dgi,colIndex);
						}
						else if (column is EditCommandColumn)
						{
							UpdateDataGridCell(dgi,colIndex);
						}
						else if (column is TemplateColumn)
						{
							UpdateDataGridCell(dgi,colIndex);
						}
						colIndex ++;
					}
					break;
				// The pager's links all sit in its first cell.
				case ListItemType.Pager:
					if (dg.AllowPaging)
					{
						UpdateDataGridCell(dgi,0);
					}
					break;
				default:
					break;
			}
		}
		
		private void UpdateDataGridCell(DataGridItem dgi, int colIndex)
		{
			// Only direct children of the cell are checked, so a button nested inside another
			// control keeps its normal postback.
			TableCell cell = dgi.Controls[colIndex] as TableCell;

			if (cell != null)
			{
				foreach(Control control in cell.Controls)
				{
					if ( control is Button || control is ImageButton || control is LinkButton )
					{
						((WebControl)control).Attributes.Add("onclick","DoUltimateCallback('" +
							UltimateAjax1.ClientID + "','" + control.UniqueID + "," + dgi.ItemIndex +
							"');return false;");
					}
				}
			}
		}

		private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e)
		{
			// The argument is "UniqueID,rowIndex", as built in UpdateDataGridCell.
			string[] argv = e.Argument.Split(new char[1] {','});
			string id = argv[0];
			int index = int.Parse(argv[1]);
			DataGridItem dgi;
			string firstName, lastName, age;
			Control control;

			string commandName = "";
			string commandArgument = "";
			control = FindControl(id);
			if (control is Button)
			{
				Button button = (Button)control;
				commandName = button.CommandName;
				commandArgument = button.CommandArgument;
			}
			else if (control is ImageButton)
			{
				ImageButton imageButton = (ImageButton)control;
				commandName = imageButton.CommandName;
				commandArgument = imageButton.CommandArgument;
			}
			else if (control is LinkButton)
			{
				LinkButton linkButton = (LinkButton)control;
				commandName = linkButton.CommandName;
				commandArgument = linkButton.CommandArgument;
			}
			switch (commandName)
			{
				case "Sort":
					// Clicking the same column again appends " DESC"; a third click no longer ends
					// with the column name, so it resets to ascending, for example "Sorted by Age
					// DESC" returns to "Sorted by Age".
					if (DataGrid1.ToolTip.EndsWith(commandArgument))
					{
						DataGrid1.ToolTip += " DESC";
					}
					else
					{
						DataGrid1.ToolTip = "Sorted by " + commandArgument;
					}
					DataGrid1.CurrentPageIndex = 0;
					DataGrid1.EditItemIndex = -1;
					LoadCustomers();
					break;
				case "Edit":
					DataGrid1.EditItemIndex = index;
					LoadCustomers();
					break;
				case "Update":
					// The row's text boxes are read before LoadCustomers rebinds, because
					// rebinding with EditItemIndex -1 replaces them with labels.
					dgi = DataGrid1.Items[index];
					firstName = ((TextBox)dgi.FindControl("txtFirstName")).Text;
					lastName = ((TextBox)dgi.FindControl("txtLastName")).Text;
					age = ((TextBox)dgi.FindControl("txtAge")).Text;
					lblStatus.Text = "Item would be updated to \"" + HttpUtility.HtmlEncode(firstName) + " " +
						HttpUtility.HtmlEncode(lastName) + " " + HttpUtility.HtmlEncode(age) + "\" if the data source wasn't read-only.";
					DataGrid1.EditItemIndex = -1;
					LoadCustomers();
					break;
				case "Delete":
					dgi = DataGrid1.Items[index];
					firstName = ((Label)dgi.FindControl("lblFirstName")).Text;
					lastName = ((Label)dgi.FindControl("lblLastName")).Text;
					age = ((Label)dgi.FindControl("lblAge")).Text;
					lblStatus.Text = "\"" + firstName + " " + lastName + " " + age +
						"\" would be deleted if the data source wasn't read-only.";
					// If the only row on a later page is deleted, the grid steps back one page so
					// it never shows an empty page.
					if (DataGrid1.CurrentPageIndex > 0 && DataGrid1.Items.Count == 1)
						DataGrid1.CurrentPageIndex -= 1;
					DataGrid1.EditItemIndex = -1;
					LoadCustomers();

					break;
				case "Cancel":
					DataGrid1.EditItemIndex = -1;
					LoadCustomers();
					break;
				case "Page":
					// Next and Prev stay within the page range, and any other argument is read as
					// a 1-based page number.
					if (commandArgument == "Next" && DataGrid1.CurrentPageIndex < DataGrid1.PageCount - 1)
						DataGrid1.CurrentPageIndex += 1;
					else if (commandArgument == "Prev" && DataGrid1.CurrentPageIndex > 0)
						DataGrid1.CurrentPageIndex -= 1;
					else
						DataGrid1.CurrentPageIndex = int.Parse(commandArgument) - 1;
					DataGrid1.EditItemIndex = -1;
					LoadCustomers();
					break;
				default:
					break;
			}
		}

	}
}
