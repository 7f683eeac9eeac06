// Stand-in for the outside callback control, which can't be had here: only the members that the
// pages call. DoUltimateCallback(id, argument) posts the page's form in the background, naming the
// control and the argument as a postback would; the server raises Callback once the posted values
// are loaded, and the script puts the answer's form content in place of the old.
using System;
using System.Web.UI;

namespace Karamasoft.WebControls.UltimateAjax
{
	public class CallbackEventArgs : EventArgs
	{
		public CallbackEventArgs(string argument)
		{
			Argument = argument;
		}

		public string Argument { get; private set; }
	}

	public class UltimateAjax : Control, IPostBackEventHandler
	{
		public delegate void CallbackEventHandler(object sender, CallbackEventArgs e);

		public event CallbackEventHandler Callback;

		// Raised by the page after Load, when __EVENTTARGET names this control.
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			if (Callback != null)
				Callback(this, new CallbackEventArgs(eventArgument));
		}

		// An error answer leaves the page as it was.
		private const string Script = @"
function DoUltimateCallback(id, argument) {
	var form = document.forms[0];
	var data = new FormData(form);
	data.set('__EVENTTARGET', id);
	data.set('__EVENTARGUMENT', argument);
	var request = new XMLHttpRequest();
	request.open('POST', form.action);
	request.onload = function () {
		if (request.status != 200) return;
		var answer = new DOMParser().parseFromString(request.responseText, 'text/html').forms[0];
		if (answer) form.innerHTML = answer.innerHTML;
	};
	request.send(new URLSearchParams(data));
}
";

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<script type=\"text/javascript\">" + Script + "</script>");
		}
	}
}
