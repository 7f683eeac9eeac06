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
	/// Summary description for CheckBox.
	/// </summary>
	public class CheckBox : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion

		/// <summary>
		/// SetLabel takes no argument here; the callback learns the state from the check box
		/// itself.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			CheckBox1.Attributes.Add("onclick","SetLabel();");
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
			// Reads the check box state rather than e.Argument, so the text follows the value the
			// server holds when the callback runs.
			if (CheckBox1.Checked)
				Label1.Text = "Checked item";
			else
				Label1.Text = "Unchecked item";
		}
	}
}
