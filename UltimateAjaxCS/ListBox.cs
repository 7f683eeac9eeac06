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
	/// Summary description for ListBox.
	/// </summary>
	public class ListBox : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.WebControls.Label Label1;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		protected System.Web.UI.WebControls.ListBox ListBox1;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			ListBox1.Attributes.Add("onchange","SetLabel();");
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
			// Collects the text of every selected item, each preceded by a space, e.g. A and C
			// give " A C" and the label "Selected A C".
			string str = "";
			foreach (ListItem li in ListBox1.Items)
			{
				if (li.Selected)
				{
					str += " " + li.Text;
				}
			}
			// An empty string means nothing is selected, so the user is prompted instead.
			if (str == "")
				Label1.Text = "Select item(s).";
			else
				Label1.Text = "Selected" + str;
		}
	}
}
