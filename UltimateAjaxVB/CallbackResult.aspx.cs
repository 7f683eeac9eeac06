/*
 * Adds two whole numbers typed into text boxes and writes the sum into a label when the
 * UltimateAjax control raises its Callback event. On every load the Add button gets a client
 * onclick that calls AddValues(), and the UltimateAjax1 property setter attaches the server
 * handler.
 */
namespace UltimateAjaxVB {
    using System;

    public class CallbackResult : System.Web.UI.Page {
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.Label Label1;
        private Karamasoft.WebControls.UltimateAjax.UltimateAjax _UltimateAjax1;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnAdd;
        private object designerPlaceholderDeclaration;

        public CallbackResult() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
        }

        protected virtual Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1 {
            get {
                return this._UltimateAjax1;
            }
            set {
                if ((this._UltimateAjax1 != null)) {
                    this._UltimateAjax1.Callback -= new Karamasoft.WebControls.UltimateAjax.UltimateAjax.CallbackEventHandler(this.UltimateAjax1_Callback);
                }
                this._UltimateAjax1 = value;
                if ((this._UltimateAjax1 != null)) {
                    this._UltimateAjax1.Callback += new Karamasoft.WebControls.UltimateAjax.UltimateAjax.CallbackEventHandler(this.UltimateAjax1_Callback);
                }
            }
        }

        private void Page_Init(object sender, System.EventArgs e) {
            this.InitializeComponent();
        }

        private void Page_Load(object sender, System.EventArgs e) {
            btnAdd.Attributes.Add("onclick", "javascript:AddValues();");
        }

        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            int Ans;
            // int.Parse throws FormatException on empty or non-numeric text and OverflowException
            // outside the int range, so a blank box makes the callback fail.
            int val1 = int.Parse(TextBox1.Text);
            int val2 = int.Parse(TextBox2.Text);
            // Because of checked, a sum past the int range, e.g. 2147483647 + 1, throws
            // OverflowException instead of wrapping to a negative number.
            Ans = checked(val1 + val2);
            Label1.Text = Ans.ToString();
        }
    }
}
