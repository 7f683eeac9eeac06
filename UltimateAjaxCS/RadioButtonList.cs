using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Karamasoft.WebControls.UltimateAjax;

namespace UltimateAjaxCS
{
	/// <summary>
	/// Summary description for RadioButtonList.
	/// </summary>
	public class RadioButtonList : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.RadioButtonList rblItem;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion

		/// <summary>
		/// The handler sits on the list's container, so a click anywhere in it, including on an
		/// already selected item, starts a callback.
		/// </summary>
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
			// Values other than these three leave Label1 unchanged; the item values must match
			// these strings.
			switch (rblItem.SelectedValue)
			{
				case "Item1":
					Label1.Text = "Selected Item1";
					break;
				case "Item2":
					Label1.Text = "Selected Item2";
					break;
				case "Item3":
					Label1.Text = "Selected Item3";
					break;
			}
		}
	}
}
