/*
 * Drives the cascading year, make and model drop-downs of the ComplexContent sample in both parts.
 * Each step posts a callback from the Form returned by the step before, so the chosen year and
 * make carry forward.
 */
using Xunit;

namespace BackEnd.Tests;

/// <summary>The year, make and model lists from Vehicles.xml, each filling the next by callback.</summary>
[Collection("site")]
public class ComplexContentTests(Site site)
{
	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void YearMakeAndModelSelectAVehicleOfThatYearOnly(string part)
	{
		var form = site.Open($"{part}/ComplexContent/ComplexContent.aspx").Callback("Year", ("ddlYear", "2006"));
		Assert.Equal(["Select Make", "Ford", "Toyota"], form.Options("ddlMake"));
		// Ford stands under 2005 too, with other models.
		form = form.Callback("Make", ("ddlMake", "Ford"));
		Assert.Equal(["Select Model", "Fusion", "Explorer"], form.Options("ddlModel"));
		// The final label combines the year and make chosen in earlier callbacks with the model
		// picked here.
		Assert.Equal("Selected 2006 Ford Explorer", form.Callback("Model", ("ddlModel", "Explorer")).Text("Label1"));
	}

	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void SelectYearAgainEmptiesMakeAndModel(string part)
	{
		// Choosing Honda under 2005 and then going back to the placeholder year must reset both
		// dependent lists to their placeholder and the label to its prompt.
		var form = site.Open($"{part}/ComplexContent/ComplexContent.aspx").Callback("Year", ("ddlYear", "2005"))
			.Callback("Make", ("ddlMake", "Honda")).Callback("Year", ("ddlYear", "Select Year"));
		Assert.Equal(["Select Make"], form.Options("ddlMake"));
		Assert.Equal(["Select Model"], form.Options("ddlModel"));
		Assert.Equal("Select Vehicle", form.Text("Label1"));
	}
}
