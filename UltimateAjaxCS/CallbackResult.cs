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
	/// Summary description for CallbackResult.
	/// </summary>
	public class CallbackResult : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnAdd;
		protected System.Web.UI.WebControls.Label Label1;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			btnAdd.Attributes.Add("onclick","javascript:AddValues();");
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
			// int.Parse throws on an empty, non-numeric or out-of-range entry, so the label is
			// only set for two valid whole numbers.
			int a = int.Parse(TextBox1.Text);
			int b = int.Parse(TextBox2.Text);
			// In the default unchecked context an overflowing sum wraps, e.g. 2147483647 + 1 gives
			// -2147483648.
			int c = a+b;
			Label1.Text = c.ToString();
		}
	}
}
