/*
 * Builds a chained year, make and model picker over Vehicles.xml without full postbacks. On the
 * first request each list gets an onchange script that calls UpdateVehicle with its own level
 * name, and the year list is filled. Each callback resets Label1 and then, by that level name,
 * refills the next list down from the XML, or reports the full choice once a model is picked. Make
 * and model lists are rebuilt from scratch on each change, so a lower list never keeps entries
 * from an earlier higher choice.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using Karamasoft.WebControls.UltimateAjax;

namespace UltimateAjaxCS
{
	/// <summary>
	/// Summary description for ComplexContent.
	/// </summary>
	public class ComplexContent : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList ddlYear;
		protected System.Web.UI.WebControls.DropDownList ddlMake;
		protected System.Web.UI.WebControls.DropDownList ddlModel;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(!Page.IsPostBack)
			{
				// The level names sent here must match the case labels in UltimateAjax1_Callback,
				// or the callback does nothing beyond resetting the label.
				ddlYear.Attributes.Add("onchange","UpdateVehicle('Year');");
				ddlMake.Attributes.Add("onchange","UpdateVehicle('Make');");
				ddlModel.Attributes.Add("onchange","UpdateVehicle('Model');");
				LoadYear();
			}
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.UltimateAjax1.Callback += new Karamasoft.WebControls.UltimateAjax.UltimateAjax.CallbackEventHandler(this.UltimateAjax1_Callback);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e)
		{
			Label1.Text = "Select Vehicle";
			switch (e.Argument)
			{
				case "Year":
					LoadMake();
					break;
				case "Make":
					LoadModel();
					break;
				case "Model":
					// The placeholder entry counts as no choice, so the label stays at "Select
					// Vehicle".
					if (ddlModel.SelectedValue != "Select Model")
						Label1.Text = "Selected " + ddlYear.SelectedValue + " " + ddlMake.SelectedValue + " " + ddlModel.SelectedValue;
					break;
			}
		}
		private void LoadYear()
		{
			XmlDocument doc = new XmlDocument();
			// A null resolver keeps the load from fetching any external entities or DTDs the file
			// might name.
			doc.XmlResolver = null;
			doc.Load(Request.MapPath("Vehicles.xml"));

			XmlNodeList yearNodes = doc.DocumentElement.SelectNodes("Year");

			foreach (XmlNode node in yearNodes)
			{
				ddlYear.Items.Add(node.Attributes["value"].Value);
			}
		}
		private void LoadMake()
		{
			// Clearing the model list too means a new year always drops a model picked under the
			// old year.
			ddlMake.Items.Clear();
			ddlMake.Items.Add("Select Make");
			ddlModel.Items.Clear();
			ddlModel.Items.Add("Select Model");
			string year = ddlYear.SelectedValue;
			if (year != "Select Year")
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(Request.MapPath("Vehicles.xml"));

				// Picks Make elements anywhere whose parent's value attribute equals the chosen
				// year; for year 2005 the query is //Make[../@value="2005"].
				XmlNodeList makeNodes = doc.DocumentElement.SelectNodes("//Make[../@value=" + "\"" + year + "\"]");

				foreach (XmlNode node in makeNodes)
				{
					ddlMake.Items.Add(node.Attributes.GetNamedItem ("value").InnerText);
				}
				ddlMake.Enabled = true;
			}

		}
		private void LoadModel()
		{
			ddlModel.Items.Clear();
			ddlModel.Items.Add("Select Model");
			string make = ddlMake.SelectedValue;
			if (make != "Select Make")
			{
				string year = ddlYear.SelectedValue;
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(Request.MapPath("Vehicles.xml"));

				// A model must sit under the chosen make, which itself sits under the chosen year,
				// so the same make name under two years yields only that year's models.
				XmlNodeList modelNodes = doc.DocumentElement.SelectNodes("//Model[../@value="
					+ "\"" + make + "\" and ../../@value=" + "\"" + year + "\"]");

				foreach (XmlNode node in modelNodes)
				{
					ddlModel.Items.Add(node.Attributes.GetNamedItem ("value").InnerText);
				}
				ddlModel.Enabled = true;
			}
		}
	}
}
