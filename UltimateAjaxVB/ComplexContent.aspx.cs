/*
 * Drives three cascading drop-down lists, year then make then model, from an XML file and reports
 * the full choice in a label. On the first request each list gets an onchange that calls
 * UpdateVehicle with its level's name, and the year list is filled. Each Callback event then names
 * the level that changed, and the handler reloads the list below it. A new year also resets the
 * model list. Every XPath query quotes the selected value through XPathLiteral.
 */
namespace UltimateAjaxVB {
    using System;
    using System.Xml;
    using System.Web.UI.WebControls;
    using Karamasoft.WebControls.UltimateAjax;

    public class ComplexContent : System.Web.UI.Page {
        protected System.Web.UI.WebControls.DropDownList ddlYear;
        protected System.Web.UI.WebControls.DropDownList ddlMake;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DropDownList ddlModel;
        private Karamasoft.WebControls.UltimateAjax.UltimateAjax _UltimateAjax1;
        private object designerPlaceholderDeclaration;

        public ComplexContent() {
            this.Load += new System.EventHandler(this.Page_Load);
            this.Init += new System.EventHandler(this.Page_Init);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
        }

        /// <summary>
        /// The setter swaps the Callback subscription from the old control to the new one, so the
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
            if (!Page.IsPostBack) {
                this.ddlYear.Attributes.Add("onchange", "UpdateVehicle(\'Year\');");
                this.ddlMake.Attributes.Add("onchange", "UpdateVehicle(\'Make\');");
                this.ddlModel.Attributes.Add("onchange", "UpdateVehicle(\'Model\');");
                this.LoadYear();
            }
        }

        /// <summary>
        /// Resetting the label first means every callback except a completed model choice leaves
        /// the prompt showing.
        /// </summary>
        private void UltimateAjax1_Callback(object sender, CallbackEventArgs e) {
            Label1.Text = "Select Vehicle";
            string argument = e.Argument;
            if ((argument == "Year")) {
                LoadMake();
            }
            else {
                if ((argument == "Make")) {
                    LoadModel();
                }
                else {
                    // "Select Model" is the placeholder that LoadMake and LoadModel add, so
                    // picking it reports nothing.
                    if ((argument == "Model") && (ddlModel.SelectedValue != "Select Model")) {
                        Label1.Text = ("Selected " + ddlYear.SelectedValue + " " + ddlMake.SelectedValue + " " + ddlModel.SelectedValue);
                    }
                }
            }
        }

        private void LoadYear() {
            XmlDocument xmld = new XmlDocument();
            xmld.Load(Request.MapPath("Vehicles.xml"));
            // Reads the value attribute of each Year child of the root element; a Year without
            // that attribute makes .Value throw NullReferenceException.
            XmlNodeList xNodes = xmld.DocumentElement.SelectNodes("Year");
            foreach (XmlNode yearNode in xNodes) {
                ddlYear.Items.Add(yearNode.Attributes["value"].Value);
            }
        }

        private void LoadMake() {
            string strYear;
            XmlNodeList xNodes;
            // Both lower lists are cleared and given placeholders, so a new year never leaves
            // makes or models from the previous year.
            ddlMake.Items.Clear();
            ddlMake.Items.Add("Select Make");
            ddlModel.Items.Clear();
            ddlModel.Items.Add("Select Model");
            strYear = ddlYear.SelectedValue;
            if ((strYear != "Select Year")) {
                XmlDocument xmld = new XmlDocument();
                xmld.Load(Request.MapPath("Vehicles.xml"));
                // Selects every Make whose parent's value equals the year, e.g. year 2005 gives
                // //Make[../@value="2005"].
                xNodes = xmld.DocumentElement.SelectNodes("//Make[../@value=" + XPathLiteral(strYear) + "]");
                foreach (XmlNode makeNode in xNodes) {
                    ddlMake.Items.Add(makeNode.Attributes.GetNamedItem("value").InnerText);
                }
                ddlMake.Enabled = true;
            }
        }

        private void LoadModel() {
            string strYear;
            string strMake;
            XmlNodeList xNodes;
            ddlModel.Items.Clear();
            ddlModel.Items.Add("Select Model");
            strMake = ddlMake.SelectedValue;
            if ((strMake != "Select Make")) {
                strYear = ddlYear.SelectedValue;
                XmlDocument xmld = new XmlDocument();
                xmld.Load(Request.MapPath("Vehicles.xml"));
                // Matches models on both make (the parent) and year (the grandparent), since the
                // same make can appear under several years.
                xNodes = xmld.DocumentElement.SelectNodes(("//Model[../@value=" + (XPathLiteral(strMake) + (" and ../../@value=" + (XPathLiteral(strYear) + "]")))));
                foreach (XmlNode modelNode in xNodes) {
                    ddlModel.Items.Add(modelNode.Attributes.GetNamedItem("value").InnerText);
                }
                ddlModel.Enabled = true;
            }
        }

        /// <summary>
        /// Builds an XPath literal that matches value exactly. It uses double quotes when the value
        /// has none, otherwise single quotes, otherwise concat() split around each double quote.
        /// Null becomes the empty literal.
        /// </summary>
        private static string XPathLiteral(string value) {
            if (value == null) {
                value = "";
            }
            if (value.IndexOf('"') < 0) {
                return "\"" + value + "\"";
            }
            if (value.IndexOf('\'') < 0) {
                return "'" + value + "'";
            }
            // For a"b' this yields concat("a", '"', "b'"), which joins the pieces back into the
            // original text.
            return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
        }
    }
}
