using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Karamasoft.WebControls.UltimateAjax;

namespace UltimateAjaxCS
{
	/// <summary>
	/// Summary description for BasicContent.
	/// </summary>
	public class BasicContent : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.Image imgItem;
		protected System.Web.UI.WebControls.Label lblDesc1;
		protected System.Web.UI.WebControls.Label lblDesc2;
		protected System.Web.UI.WebControls.Label lblDesc3;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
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

		/// <summary>
		/// Each case sets the image and all three labels together, so they always describe the same
		/// monitor.
		/// </summary>
		private void UltimateAjax1_Callback(object sender, Karamasoft.WebControls.UltimateAjax.CallbackEventArgs e)
		{
			// An unknown argument changes nothing, leaving the previous item shown.
			switch (e.Argument)
			{
				case "Dell":
					// Relative URL, so the image files must sit in the same folder as the page.
					imgItem.ImageUrl = "Dell.jpg";
					lblDesc1.Text = "Dell UltraSharp 2405FPW 24\" LCD Monitor";
					lblDesc2.Text = "24\", 1920x1200, 12ms, DVI, PC";
					lblDesc3.Text = "Dell - T6133";
					break;
				case "Samsung":
					imgItem.ImageUrl = "Samsung.jpg";
					lblDesc1.Text = "Samsung SyncMaster 204T Black 20\" LCD Monitor";
					lblDesc2.Text = "20\", 1600x1200, 16ms, DVI, PC";
					lblDesc3.Text = "Samsung - 204TBLACK";
					break;
				case "ViewSonic":
					imgItem.ImageUrl = "ViewSonic.jpg";
					lblDesc1.Text = "ViewSonic VA1912wb 19\" LCD Monitor";
					lblDesc2.Text = "19\", 1440x900, 8ms, DVI, PC/Mac";
					lblDesc3.Text = "ViewSonic - VA1912WB";
					break;
			}
		}
	}
}
