/*
 * Lists the selected entries of a list box through an UltimateAjax callback. Page_Load gives
 * ListBox1 a client onchange that calls SetLabel. The Callback handler, attached in Init, builds
 * Label1's text from the items marked selected on the server.
 */
namespace UltimateAjaxVB {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Karamasoft.WebControls.UltimateAjax;

    /// <summary>
    /// Summary description for ListBox.
    /// </summary>
    public class ListBox : System.Web.UI.Page {
        protected System.Web.UI.WebControls.ListBox ListBox1;
        protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
        protected System.Web.UI.WebControls.Label Label1;

        public ListBox() {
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
            this.ListBox1.Attributes.Add("onchange", "SetLabel();");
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
        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            // Each selected item adds a space and its text, so selecting A and C gives " A C" and
            // the label reads "Selected A C"; with nothing selected txt stays empty and the label
            // asks for a selection instead.
            string txt = "";
            foreach (ListItem li in this.ListBox1.Items) {
                if(li.Selected) {
                    txt += " " + li.Text;
                }
            }
            if(txt == "")
                Label1.Text = "Select item(s).";
            else
                Label1.Text = "Selected" + txt;
        }
   }
}
