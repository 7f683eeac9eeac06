using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Karamasoft.WebControls.UltimateAjax;
using System.Threading;

namespace UltimateAjaxCS
{
	/// <summary>
	/// Summary description for AutoCallback.
	/// </summary>
	public class AutoCallback : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion
		// One generator a page, so each row of a refresh draws its own move.
		private Random Rnd = new Random();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if (!Page.IsPostBack)
			{
				LoadStocks();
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

		private void LoadStocks()
		{
			DataSet ds = new DataSet();

			string fnm = this.Page.MapPath("AutoCallback.aspx");
			// "AutoCallback.aspx" is 17 characters; removing them leaves the folder, where
			// Stock.xml is read.
			fnm = fnm.Substring(0,fnm.Length - 17) + "Stock.xml";
			
			ds.ReadXml(fnm);

			DataGrid1.DataSource = ds.Tables["Stock"];//DataSource
			DataGrid1.DataBind();
		}

		private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e)
		{
			// Rebinding from the file first means every refresh starts from the stored prices, so
			// changes never accumulate.
			LoadStocks();
			foreach (DataGridItem dgi in DataGrid1.Items)
			{
				double price = double.Parse(dgi.Cells[1].Text);
				double change = RandomPriceChange();
				// Relative to the price before the change, e.g. price 50 and change 0.25 give
				// 0.005, shown by the "P" format as about 0.50%.
				double percentChange = change / price;
				string sign = "";
				// Zero gets "+" too; negative values already carry their own minus sign.
				if (change >= 0)
				{
					sign = "+";
				}
				price += change;
				dgi.Cells[1].Text = price.ToString("F");
				dgi.Cells[2].Text = sign + change.ToString("F");
				dgi.Cells[3].Text = sign + percentChange.ToString("P");
			}
		}
		private double RandomPriceChange()
		{
			double d1 = Rnd.NextDouble();
			double d2 = Rnd.NextDouble();
			// Each value is in [0, 1), so the difference lies strictly between -1 and 1.
			return d1 - d2;
		}
	}
}
