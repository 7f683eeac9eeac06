/*
 * Lets four kinds of button report which one was clicked through an UltimateAjax callback instead
 * of an ordinary postback. Page_Load gives each button a client onclick that calls SetLabel with a
 * button name. The Callback handler, attached during Init, maps that same name in the callback
 * argument to a message in Label1. The names passed in Page_Load and the case labels in
 * UltimateAjax1_Callback must stay identical, or a click leaves the label unchanged.
 */
namespace UltimateAjaxVB {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Karamasoft.WebControls.UltimateAjax;

    /// <summary>
    /// Summary description for Buttons.
    /// </summary>
    public class Buttons : System.Web.UI.Page {
        protected System.Web.UI.WebControls.Label Label1;
        protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
        protected System.Web.UI.WebControls.Button SubmitButton1;
        protected System.Web.UI.WebControls.ImageButton ImageButton1;
        protected System.Web.UI.WebControls.LinkButton LinkButton1;
        protected System.Web.UI.HtmlControls.HtmlInputButton InputButton1;

        public Buttons() {
            // ASP.NET raises Init before Load whatever the subscription order, so the callback
            // handler is attached before Page_Load runs.
            this.Load += new System.EventHandler(this.Page_Load);
            this.Init += new System.EventHandler(this.Page_Init);
        }

        	private void Page_Init(object sender, System.EventArgs e) {
			//
			// Required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		private void Page_Load(object sender, System.EventArgs e) {
			InputButton1.Attributes.Add("onclick", "javascript:SetLabel(\'InputButton\');");
			// The trailing return false cancels the browser's default submit or link navigation,
			// so only the client call runs; the HTML input button gets no such suffix.
			SubmitButton1.Attributes.Add("onclick", "javascript:SetLabel(\'SubmitButton\');return false;");
			ImageButton1.Attributes.Add("onclick", "javascript:SetLabel(\'ImageButton\');return false;");
			LinkButton1.Attributes.Add("onclick", "javascript:SetLabel(\'LinkButton\');return false;");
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
            switch(e.Argument) {
                case "InputButton":
                    Label1.Text = "Clicked InputButton";
                    break;
                case "LinkButton":
                    Label1.Text = "Clicked LinkButton";
                    break;
                case "SubmitButton":
                    Label1.Text = "Clicked SubmitButton";
                    break;
                case "ImageButton":
                    Label1.Text = "Clicked ImageButton";
                    break;
                default:
                    break;
            }
        }
   }
}
