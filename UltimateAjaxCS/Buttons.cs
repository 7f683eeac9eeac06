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
	/// Summary description for Buttons.
	/// </summary>
	public class Buttons : System.Web.UI.Page
	{
		#region Control Declarations
		protected System.Web.UI.HtmlControls.HtmlInputButton InputButton1;
		protected System.Web.UI.WebControls.Button SubmitButton1;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.Label Label1;
		protected Karamasoft.WebControls.UltimateAjax.UltimateAjax UltimateAjax1;
		#endregion

		/// <summary>
		/// Each handler passes a fixed name to SetLabel; the callback below matches these same
		/// strings, so renaming one side alone stops the label from updating.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			InputButton1.Attributes.Add("onclick","javascript:SetLabel('InputButton');");
			// return false cancels the browser's default click action, so these server buttons do
			// not also post back the whole page.
			SubmitButton1.Attributes.Add("onclick","javascript:SetLabel('SubmitButton');return false;");
			ImageButton1.Attributes.Add("onclick","javascript:SetLabel('ImageButton');return false;");
			LinkButton1.Attributes.Add("onclick","javascript:SetLabel('LinkButton');return false;");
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
			// Any argument other than the four names leaves Label1 unchanged.
			switch (e.Argument)
			{
				case "InputButton":
					Label1.Text = "Clicked InputButton";
					break;
				case "SubmitButton":
					Label1.Text = "Clicked SubmitButton";
					break;
				case "ImageButton":
					Label1.Text = "Clicked ImageButton";
					break;
				case "LinkButton":
					Label1.Text = "Clicked LinkButton";
					break;
			}
		}
	}
}
