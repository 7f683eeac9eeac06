/*
 * Shows rows from an XML file beside the page in a grid. Each time the UltimateAjax control raises
 * its Callback event, the handler rebinds the rows from the file and writes a random move into
 * each row's price, change and percent cells. The UltimateAjax1 property connects the control to
 * the handler.
 */
namespace UltimateAjaxVB {
    using System;
    using System.Data;

    public class AutoCallback : System.Web.UI.Page {
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        private Karamasoft.WebControls.UltimateAjax.UltimateAjax _UltimateAjax1;
        private object designerPlaceholderDeclaration;
        // One generator a page, so each row of a refresh draws its own move.
        private System.Random rnd = new System.Random();

        public AutoCallback() {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
        }

        /// <summary>
        /// The setter unhooks the old control before hooking the new one, so the handler runs once
        /// per event; assigning null only unhooks.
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
            if (!Page.IsPostBack) {
                this.LoadStocks();
            }
        }

        private void LoadStocks() {
            System.Data.DataSet objDS = new System.Data.DataSet();
            string strFilename = MapPath("AutoCallback.aspx");
            // Cuts the page name off the mapped path and appends the data file name, e.g.
            // C:\site\AutoCallback.aspx becomes C:\site\Stock.xml.
            strFilename = (strFilename.Substring(0, (strFilename.Length - "AutoCallback.aspx".Length)) + "Stock.xml");
            objDS.ReadXml(strFilename);
            this.DataGrid1.DataSource = objDS.Tables["Stock"];
            this.DataGrid1.DataBind();
        }

        private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e) {
            // Rebinding first means every move starts from the file's price, not from the last
            // callback's result.
            this.LoadStocks();
            foreach (System.Web.UI.WebControls.DataGridItem objDataGridItem in this.DataGrid1.Items) {
                double priceNow;
                double percent;
                string sign;
                priceNow = double.Parse(objDataGridItem.Cells[1].Text);
                double priceUpdate = RandomPriceChange();
                // The ratio uses the price before the move, and "P" scales it by 100: a price of
                // 50.00 with a move of 0.25 gives 0.005, shown as about 0.50%.
                percent = (priceUpdate / priceNow);
                sign = "";
                // Only non-negative moves need a sign added, because negative values already
                // format with a minus.
                if ((priceUpdate >= 0)) {
                    sign = "+";
                }
                priceNow = (priceNow + priceUpdate);
                objDataGridItem.Cells[1].Text = priceNow.ToString("F");
                objDataGridItem.Cells[2].Text = (sign + priceUpdate.ToString("F"));
                objDataGridItem.Cells[3].Text = (sign + percent.ToString("P"));
            }
        }

        private double RandomPriceChange() {
            double d1;
            double d2;
            d1 = rnd.NextDouble();
            d2 = rnd.NextDouble();
            // The result is the difference of two draws in [0,1), so it lies strictly between -1
            // and 1 and clusters near 0, e.g. 0.7 - 0.2 = 0.5.
            return (d1 - d2);
        }
    }
}
