/*
 * Fills an image and three labels with fixed details for one of three items, chosen by the
 * argument string of the UltimateAjax control's Callback event. Page_Load does nothing, so this
 * content appears only through callbacks. The UltimateAjax1 property setter hooks the handler.
 */
namespace UltimateAjaxVB {
    using System;

    public class BasicContent : System.Web.UI.Page {
        protected System.Web.UI.WebControls.Image imgItem;
        protected System.Web.UI.WebControls.Label lblDesc1;
        protected System.Web.UI.WebControls.Label lblDesc2;
        protected System.Web.UI.WebControls.Label lblDesc3;
        private Karamasoft.WebControls.UltimateAjax.UltimateAjax _UltimateAjax1;
        private object designerPlaceholderDeclaration;

        public BasicContent() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
        }

        /// <summary>
        /// The setter moves the Callback subscription from the old control to the new one, so the
        /// handler is attached once; null only detaches.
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
        }

        /// <summary>
        /// The argument is compared with three exact, case-sensitive names. Any other value,
        /// including null, matches none and leaves the image and labels as they were.
        /// </summary>
        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            string brand = e.Argument;
            if ((brand == "Dell")) {
                // The image file name equals the argument. A further item therefore needs its own
                // image file and a new branch that sets all four controls.
                imgItem.ImageUrl = "Dell.jpg";
                lblDesc1.Text = "Dell UltraSharp 2405FPW 24\" LCD Monitor";
                lblDesc2.Text = "24\", 1920x1200, 12ms, DVI, PC";
                lblDesc3.Text = "Dell - T6133";
            }
            else {
                if ((brand == "Samsung")) {
                    imgItem.ImageUrl = "Samsung.jpg";
                    lblDesc1.Text = "Samsung SyncMaster 204T Black 20\" LCD Monitor";
                    lblDesc2.Text = "20\", 1600x1200, 16ms, DVI, PC";
                    lblDesc3.Text = "Samsung - 204TBLACK";
                }
                else {
                    if ((brand == "ViewSonic")) {
                        imgItem.ImageUrl = "ViewSonic.jpg";
                        lblDesc1.Text = "ViewSonic VA1912wb 19\" LCD Monitor";
                        lblDesc2.Text = "19\", 1440x900, 8ms, DVI, PC/Mac";
                        lblDesc3.Text = "ViewSonic - VA1912WB";
                    }
                }
            }
        }
    }
}
