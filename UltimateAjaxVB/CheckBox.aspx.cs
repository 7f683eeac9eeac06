/*
 * Reports a check box's state through an UltimateAjax callback. Page_Load gives CheckBox1 a client
 * onclick that calls SetLabel, and the Callback handler, wired during Init, writes a message to
 * Label1 based on the box's server-side Checked value.
 */
namespace UltimateAjaxVB {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Karamasoft.WebControls.UltimateAjax;

    /// <summary>
    /// Summary description for checkbox.
    /// </summary>
    public class CheckBox : System.Web.UI.Page {
        public CheckBox() {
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
            // This is re-added on every request, including postbacks, so the client handler is
            // present whenever the page renders.
            this.CheckBox1.Attributes.Add("onclick", "SetLabel();");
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
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.CheckBox CheckBox1;
        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            // With only two possible states, each callback overwrites Label1 with one of two fixed
            // texts.
            if(CheckBox1.Checked) {
                Label1.Text = "Checked item";
            }
            else {
                Label1.Text = "Unchecked item";
            }
        }
   }
}
