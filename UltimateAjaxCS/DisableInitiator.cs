using System;
using System.ComponentModel;
using System.Drawing;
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
	/// Summary description for DisableInitiator.
	/// </summary>
	public class DisableInitiator : System.Web.UI.Page
	{
		#region Control Declarations
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		protected System.Web.UI.WebControls.Image imgItem;
		protected System.Web.UI.WebControls.Label lblDesc1;
		protected System.Web.UI.WebControls.Label lblDesc2;
		protected System.Web.UI.WebControls.Label lblDesc3;
		protected System.Web.UI.WebControls.RadioButtonList rblItem;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			rblItem.Attributes.Add("onclick","ShowItem();");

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
			// Only the three known values pause and update; any other value returns at once and
			// changes nothing.
			switch(rblItem.SelectedValue)
			{
				// Holds the request for two seconds before replying, blocking this request's
				// thread for that time.
				case "Dell":
					//Thread sleeps for 2 seconds
					Thread.Sleep(2000);
					// Images are taken from the BasicContent folder one level up rather than
					// stored beside this page.
					imgItem.ImageUrl = "../BasicContent/Dell.jpg";
					// Same text as the BasicContent page; change both together to keep them
					// matching.
					lblDesc1.Text = "Dell UltraSharp 2405FPW 24\" LCD Monitor";
					lblDesc2.Text = "24\", 1920x1200, 12ms, DVI, PC";
					lblDesc3.Text = "Dell - T6133";
					break;
				case "Samsung":
					//Thread sleeps for 2 seconds
					Thread.Sleep(2000);
					imgItem.ImageUrl = "../BasicContent/Samsung.jpg";
					lblDesc1.Text = "Samsung SyncMaster 204T Black 20\" LCD Monitor";
					lblDesc2.Text = "20\", 1600x1200, 16ms, DVI, PC";
					lblDesc3.Text = "Samsung - 204TBLACK";
					break;
				case "ViewSonic":
					//Thread sleeps for 2 seconds
					Thread.Sleep(2000);
					imgItem.ImageUrl = "../BasicContent/ViewSonic.jpg";
					lblDesc1.Text = "ViewSonic VA1912wb 19\" LCD Monitor";
					lblDesc2.Text = "19\", 1440x900, 8ms, DVI, PC/Mac";
					lblDesc3.Text = "ViewSonic - VA1912WB";
					break;
			}
		}
	}
}
