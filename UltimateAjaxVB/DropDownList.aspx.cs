/*
 * Shows which entry of a drop-down list is chosen, through an UltimateAjax callback. Page_Load
 * attaches a client onchange that calls ShowItem. The Callback handler, attached in Init, reads
 * ddlItem.SelectedValue on the server and writes a matching message into Label1.
 */
namespace UltimateAjaxVB {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Karamasoft.WebControls.UltimateAjax;

    /// <summary>
    /// Summary description for DropDownList.
    /// </summary>
    public class DropDownList : System.Web.UI.Page {
        public DropDownList() {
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
            // This is attached on every load, so the onchange handler is present on each render of
            // the list.
            this.ddlItem.Attributes.Add("onchange", "ShowItem();");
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
        protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
        protected System.Web.UI.WebControls.DropDownList ddlItem;
        protected System.Web.UI.WebControls.Label Label1;
        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            // Matches on the item value, not its displayed text; any value other than Item1, Item2
            // or Item3 reaches the default case and leaves Label1 as it was.
            switch(this.ddlItem.SelectedValue) {
                case "Item1":
                    Label1.Text = "Selected Item1";
                    break;
                case "Item2":
                    Label1.Text = "Selected Item2";
                    break;
                case "Item3":
                    Label1.Text = "Selected Item3";
                    break;
                default:
                    break;
            }
        }
   }
}
