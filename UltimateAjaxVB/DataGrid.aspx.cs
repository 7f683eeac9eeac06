/*
 * Shows customer records from an XML file beside the page in a DataGrid and routes the grid's
 * sort, edit, update, delete, cancel and paging commands through an UltimateAjax callback instead
 * of postbacks. LoadCustomers reads, sorts and binds the data, then UpdateDataGrid and its helpers
 * rewrite each command button's onclick to send "UniqueID,ItemIndex". UltimateAjax1_Callback
 * decodes that argument, reads the button's command, changes page, edit row or sort, and calls
 * LoadCustomers again. The grid's ToolTip holds the sort state as "Sorted by " plus a sort
 * expression.
 */
namespace UltimateAjaxVB {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Karamasoft.WebControls.UltimateAjax;

    /// <summary>
    /// Summary description for DataGrid.
    /// </summary>
    public class DataGrid : System.Web.UI.Page {
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
        protected System.Web.UI.WebControls.Label lblStatus;

        public DataGrid() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        	private void Page_Init(object sender, System.EventArgs e) {
			//
			// Required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		private void Page_Load(object sender, System.EventArgs e) {
            // Loads only on the first request; later requests rely on the callback handler, which
            // calls LoadCustomers itself after changing the grid's state.
            if(!this.Page.IsPostBack) {
                // Seeds the sort state; LoadCustomers drops the 10-character "Sorted by " prefix,
                // so this sorts by "Age".
                DataGrid1.ToolTip = "Sorted by Age";
                LoadCustomers();
            }
        }
        #region Web Form Designer generated code
        private object designerPlaceholderDeclaration;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.UltimateAjax1.Callback += new Karamasoft.WebControls.UltimateAjax.UltimateAjax.CallbackEventHandler(this.UltimateAjax1_Callback);
        }
        #endregion
        
        #region Load/Save
        private void LoadCustomers() {
            DataSet ds = new DataSet();
            string fileName = this.Page.MapPath("DataGrid.aspx");
            // Swaps the page's file name for DataGrid.xml in the mapped path, so the data file is
            // read from the page's own folder.
            fileName = fileName.Substring(0, fileName.Length - "DataGrid.aspx".Length) + "DataGrid.xml";
            ds.ReadXml(fileName);

            // The XML must yield a table named Customer; otherwise Tables returns null and this
            // line throws.
            DataView dv = ds.Tables["Customer"].DefaultView;
            // Substring(10) strips "Sorted by ", leaving for example "Age DESC" as the DataView
            // sort expression; a ToolTip shorter than 10 characters would throw.
            dv.Sort = DataGrid1.ToolTip.Substring(10);

            DataGrid1.DataSource = dv;
            DataGrid1.DataBind();

            // This must follow DataBind, which creates the item rows and their buttons; attributes
            // set before binding would not reach the rendered controls.
            UpdateDataGrid(this.DataGrid1);
        }
        #endregion Load/Save

        #region Manipulation
        // Post-process the datagrid to
        // route its buttons and links through the callback instead of a postback.
        private void UpdateDataGrid(System.Web.UI.WebControls.DataGrid dg) {
            // A bound DataGrid's child is the Table whose rows are the DataGridItems, so the type
            // check picks out that table and sends every row, header and pager included, to
            // UpdateDataGridItem.
            foreach (Control dgc in dg.Controls)
                // skip the Pager and Header, update the items only
                if (dgc is Table) {
                    Table t = (Table) dgc;

                    foreach (DataGridItem dgi in t.Rows) {
                        // Update the item
                        UpdateDataGridItem(dg, dgi);
                    } // next DataGridItem in DataGrid 
                }
        }

        private void UpdateDataGridItem(System.Web.UI.WebControls.DataGrid dg, DataGridItem dgi) {
            // This counts positions in dg.Columns and serves as the cell index, which holds only
            // while each row has one cell per declared column.
            int colIndex = 0;

            switch(dgi.ItemType) {
                case ListItemType.Header:
                    // Header cells hold sort links only when sorting is on, and only for columns
                    // with a non-empty SortExpression, so only those cells are rewritten.
                    if(dg.AllowSorting) {
                        foreach (DataGridColumn dgCol in dg.Columns) {
                            if(dgCol.SortExpression != null && dgCol.SortExpression != "")
                                UpdateDataGridCell(dgi, colIndex);
                            colIndex++;
                        }
                    }
                    break;
                    // Update all items except the pager and header
                case ListItemType.AlternatingItem:
                case ListItemType.EditItem:
                case ListItemType.Separator:
                case ListItemType.Item:
                case ListItemType.SelectedItem:

                    // Only button, edit-command and template columns can hold command buttons;
                    // other columns are skipped but still counted, so colIndex stays aligned with
                    // the cells.
                    foreach (DataGridColumn dgCol in dg.Columns) {
                        // ButtonColumn(s) contain LinkButton(s)
                        if(dgCol is ButtonColumn)
                            UpdateDataGridCell(dgi, colIndex);
                            // EditCommandColumn(s) contain either:
                            // 1 LinkButton when not in Edit mode, or 
                            // 1 Button + 1 LinkButton when in Edit mode
                        else if(dgCol is EditCommandColumn)
                            UpdateDataGridCell(dgi, colIndex);
                            // TemplateColumn(s) contain any other controls, that may contain
                            // any other controls, that may contain, successively (recursive), ...
                        else if(dgCol is TemplateColumn)
                            UpdateDataGridCell(dgi, colIndex);
                        colIndex++;
                    }
                    break;
                    // For the pager the Command is always part of the preinitialized LinkButton
                case ListItemType.Pager:
                    // The pager row renders a single cell holding all the page links, hence index
                    // 0.
                    if(dg.AllowPaging)
                        UpdateDataGridCell(dgi, 0);
                    break;
                default:
                    break;
            }
        }
        // dgi: 	DataGridItem containing the target DataGridCell
        // colIndex - Index of target non-pager cell
        private void UpdateDataGridCell(DataGridItem dgi, int colIndex) {
            // colIndex is 0 based and does not include the pager
            TableCell dgc = (TableCell) dgi.Controls[colIndex];
            // remove 'javascript:__doPostback' from dynamically generated links
            // in non-templated columns

            // if ItemType is Pager, cell at ColIndex = 0 is the "pager cell"
            if (dgc != null) foreach (Control c in dgc.Controls)
                             if(c is Button || c is ImageButton || c is LinkButton) {
                                 // Button in EditMode/LinkButton (ButtonColumn or EditCommandColumn) or
                                 // LinkButton (from pager)
                                 ((WebControl) c).Attributes.Add("onclick", "DoUltimateCallback('" + UltimateAjax1.ClientID + "','" + c.UniqueID + "," + dgi.ItemIndex + "');return false;");
                             }
        }
        #endregion
        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            // The argument is "UniqueID,ItemIndex" as built by UpdateDataGridCell; header and
            // pager rows carry ItemIndex -1.
            string[] strParts = e.Argument.Split(',');
            string ControlID = strParts[0];
            int dgiIndex = int.Parse(strParts[1]);
            string CommandArgument = "";
            string CommandName = "";
            // UniqueID lets the page locate the nested grid button; if the control is none of the
            // three button types, CommandName stays empty and the switch does nothing.
            Control ctl = this.FindControl(ControlID);
            if(ctl is Button) {
                Button btn = (Button) ctl;
                CommandName = btn.CommandName;
                CommandArgument = btn.CommandArgument;
            }
            else if(ctl is ImageButton) {
                ImageButton imgBtn = (ImageButton) ctl;
                CommandName = imgBtn.CommandName;
                CommandArgument = imgBtn.CommandArgument;
            }
            else if(ctl is LinkButton) {
                LinkButton lnkBtn = (LinkButton) ctl;
                CommandName = lnkBtn.CommandName;
                CommandArgument = lnkBtn.CommandArgument;
            }
            switch(CommandName) {
                case "Sort":
                    // toggle (re)sorting between ascending and descending
                    if(this.DataGrid1.ToolTip.EndsWith(CommandArgument))
                        this.DataGrid1.ToolTip += " DESC";
                    else
                        this.DataGrid1.ToolTip = "Sorted by " + CommandArgument;
                    // Every sort returns to the first page and leaves edit mode. Toggle trace:
                    // "Sorted by Age" plus another Age click gives "Sorted by Age DESC"; a third
                    // click no longer ends with "Age" and resets to "Sorted by Age".
                    this.DataGrid1.CurrentPageIndex = 0;
                    this.DataGrid1.EditItemIndex = -1;
                    this.LoadCustomers();
                    break;
                case "Edit":
                    // Rebinding with this index renders that row in edit mode, and LoadCustomers
                    // then rewires its Update and Cancel buttons.
                    this.DataGrid1.EditItemIndex = dgiIndex;
                    this.LoadCustomers();
                    break;
                case "Update":
                    // The row is read before LoadCustomers rebinds the grid and replaces its
                    // items; the named text boxes must exist in the edit template, or FindControl
                    // yields null and the Text access throws.
                    DataGridItem item = DataGrid1.Items[dgiIndex];
                    string fName = ((TextBox) item.FindControl("txtFirstName")).Text;
                    string lName = ((TextBox) item.FindControl("txtLastName")).Text;
                    string age = ((TextBox) item.FindControl("txtAge")).Text;

                    // Nothing is saved; the typed values are HTML-encoded before going into the
                    // status label, then edit mode ends and the grid reloads.
                    lblStatus.Text = "Item would be updated to \"" + HttpUtility.HtmlEncode(fName + " " + lName + " " + age) + "\" if the data source wasn't read-only.";
                    this.DataGrid1.EditItemIndex = -1;
                    this.LoadCustomers();
                    break;
                case "Delete":
                    item = this.DataGrid1.Items[dgiIndex];
                    fName = ((Label) item.FindControl("lblFirstName")).Text;
                    lName = ((Label) item.FindControl("lblLastName")).Text;
                    age = ((Label) item.FindControl("lblAge")).Text;

                    lblStatus.Text = "\"" + fName + " " + lName + " " + age + "\" would be deleted if the data source wasn't read-only.";
                    // When the row is the only one on a page after the first, the grid steps back
                    // a page, for example page index 2 with one item becomes index 1.
                    if(this.DataGrid1.CurrentPageIndex > 0 && this.DataGrid1.Items.Count == 1)
                        this.DataGrid1.CurrentPageIndex--;
                    this.DataGrid1.EditItemIndex = -1;
                    this.LoadCustomers();
                    break;
                case "Cancel":
                    this.DataGrid1.EditItemIndex = -1;
                    this.LoadCustomers();
                    break;
                // CommandArgument is Next, Prev or a 1-based page number, so "3" selects page
                // index 2; Next and Prev move one page only while staying in range.
                case "Page":
                    // e.g. Next or 2
                    if(CommandArgument == "Next" && DataGrid1.CurrentPageIndex < (DataGrid1.PageCount - 1))
                        this.DataGrid1.CurrentPageIndex++;
                    else if(CommandArgument == "Prev" && DataGrid1.CurrentPageIndex > 0)
                        this.DataGrid1.CurrentPageIndex--;
                    else
                        this.DataGrid1.CurrentPageIndex = int.Parse(CommandArgument) - 1;
                    this.DataGrid1.EditItemIndex = -1;
                    this.LoadCustomers();
                    break;
                default:
                    break;
            }
        }
   }
}
