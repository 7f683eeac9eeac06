/*
 * Posts check box, list and text box values through a callback in each sample and checks the label
 * the page fills from them. Each tuple names a posted field and its value.
 */
using System.Net;
using Xunit;

namespace BackEnd.Tests;

/// <summary>The pages whose handler reads the posted state of a check box, a list or text boxes.</summary>
[Collection("site")]
public class ListControlsTests(Site site)
{
	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void CheckBoxStateIsShown(string part)
	{
		var form = site.Open($"{part}/CheckBox/CheckBox.aspx").Callback("", ("CheckBox1", "on"));
		Assert.Equal("Checked item", form.Text("Label1"));
		// With a null value for CheckBox1, the label must switch back to unchecked.
		Assert.Equal("Unchecked item", form.Callback("", ("CheckBox1", null)).Text("Label1"));
	}

	[Theory]
	[InlineData("001_UltimateAjaxCS", "DropDownList", "ddlItem")]
	[InlineData("002_UltimateAjaxVB", "DropDownList", "ddlItem")]
	[InlineData("001_UltimateAjaxCS", "RadioButtonList", "rblItem")]
	[InlineData("002_UltimateAjaxVB", "RadioButtonList", "rblItem")]
	public void SelectedItemIsShown(string part, string sample, string list)
	{
		var form = site.Open($"{part}/{sample}/{sample}.aspx").Callback("", (list, "Item2"));
		Assert.Equal("Selected Item2", form.Text("Label1"));
	}

	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void ListBoxShowsEverySelectedItemOrAsksForOne(string part)
	{
		// Repeating the field name posts several selections, and the label lists them in order,
		// separated by spaces.
		var form = site.Open($"{part}/ListBox/ListBox.aspx").Callback("", ("ListBox1", "A"), ("ListBox1", "C"));
		Assert.Equal("Selected A C", form.Text("Label1"));
		// With no selection, the label asks for one instead of listing items.
		Assert.Equal("Select item(s).", form.Callback("", ("ListBox1", null)).Text("Label1"));
	}

	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void CallbackResultShowsTheSumAndFailsOnANonNumber(string part)
	{
		var form = site.Open($"{part}/CallbackResult/CallbackResult.aspx");
		Assert.Equal("42", form.Callback("", ("TextBox1", "40"), ("TextBox2", "2")).Text("Label1"));
		var failed = form.Callback("", ("TextBox1", "forty"), ("TextBox2", "2"));
		// A value that isn't a number makes the page fail with status 500 rather than show a
		// message.
		Assert.Equal(HttpStatusCode.InternalServerError, failed.Status);
	}

	[Fact]
	public void OverflowWrapsInCSAndFailsInVB()
	{
		(string, string?)[] values = [("TextBox1", "2147483647"), ("TextBox2", "1")];
		// int.MaxValue plus one: the C# sample wraps around to int.MinValue, while the VB sample
		// fails on the same sum with status 500.
		var wrapped = site.Open("001_UltimateAjaxCS/CallbackResult/CallbackResult.aspx").Callback("", values);
		Assert.Equal("-2147483648", wrapped.Text("Label1"));
		var failed = site.Open("002_UltimateAjaxVB/CallbackResult/CallbackResult.aspx").Callback("", values);
		Assert.Equal(HttpStatusCode.InternalServerError, failed.Status);
	}
}
