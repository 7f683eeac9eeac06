/*
 * Opens each sample page, clicks the LinkButton and then the ImageButton by callback, and checks
 * that Label1 names the control that was clicked.
 */
using Xunit;

namespace BackEnd.Tests;

[Collection("site")]
public class ButtonsTests(Site site)
{
	[Theory]
	[InlineData("001_UltimateAjaxCS/Buttons/Buttons.aspx")]
	[InlineData("002_UltimateAjaxVB/Basic/Basic.aspx")]
	public void ClickedButtonIsNamedInTheLabel(string page)
	{
		var form = site.Open(page);
		Assert.Equal("Clicked LinkButton", form.Callback("LinkButton").Text("Label1"));
		Assert.Equal("Clicked ImageButton", form.Callback("ImageButton").Text("Label1"));
	}
}
