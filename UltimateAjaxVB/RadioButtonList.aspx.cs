/*
 * Writes which of three radio items is selected into a label when the UltimateAjax control raises
 * its Callback event. Every load gives the list a client onclick that calls ShowItem(), and the
 * UltimateAjax1 property setter attaches the server handler. The handler reads the list's
 * selection, not the event argument.
 */
namespace UltimateAjaxVB {
    using System;

    public class RadioButtonList : System.Web.UI.Page {
        protected System.Web.UI.WebControls.RadioButtonList rblItem;
        protected System.Web.UI.WebControls.Label Label1;
        private Karamasoft.WebControls.UltimateAjax.UltimateAjax _UltimateAjax1;
        private object designerPlaceholderDeclaration;

        public RadioButtonList() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
        }

        /// <summary>
        /// The setter moves the Callback subscription from the old control to the new one, so the
        /// handler runs once per event; null only detaches.
        /// </summary>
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
            rblItem.Attributes.Add("onclick", "ShowItem();");
        }

        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            // SelectedValue is empty when nothing is chosen. That case, and any value other than
            // the three exact names, leaves the label unchanged.
            string item = rblItem.SelectedValue;
            if ((item == "Item1")) {
                Label1.Text = "Selected Item1";
            }
            else {
                if ((item == "Item2")) {
                    Label1.Text = "Selected Item2";
                }
                else {
                    if ((item == "Item3")) {
                        Label1.Text = "Selected Item3";
                    }
                }
            }
        }
    }
}
