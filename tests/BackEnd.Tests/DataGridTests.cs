/*
 * Exercises sorting, editing and paging of the customer grid in the DataGrid sample. Each action
 * is found by its link text with Form.Argument and posted as a callback argument, and every step
 * builds on the Form returned by the previous callback.
 */
using Xunit;

namespace BackEnd.Tests;

/// <summary>The customer grid, each of whose links the page's code sends through the callback.</summary>
[Collection("site")]
public class DataGridTests(Site site)
{
	/// <summary>
	/// Keeps only rows of five cells, which drops the header and any row of another width, then
	/// takes one cell from each.
	/// </summary>
	static IEnumerable<string> Column(Form form, int index) =>
		form.Rows("DataGrid1").Skip(1).Where(row => row.Length == 5).Select(row => row[index]);

	Form Open(string part) => site.Open($"{part}/DataGrid/DataGrid.aspx");

	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void SortingAColumnTwiceReversesTheOrder(string part)
	{
		var form = Open(part);
		form = form.Callback(form.Argument("Last Name"));
		Assert.Equal(["Berg", "Dahl", "Falk", "Holm"], Column(form, 1));
		// Sorting the same column again must reverse the order, and because only one page is
		// shown, the descending names differ from the ascending ones.
		form = form.Callback(form.Argument("Last Name"));
		Assert.Equal(["Strand", "Persson", "Nord", "Lind"], Column(form, 1));
	}

	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void UpdateShowsTheEncodedTextAndUpdateOrCancelLeavesEditMode(string part)
	{
		var form = Open(part);
		form = form.Callback(form.Argument("Edit"));
		// The text box's field name carries a prefix from its container, so it is found by its
		// suffix.
		string firstName = form.Fields().Single(f => f.Key.EndsWith("txtFirstName")).Key;
		var updated = form.Callback(form.Argument("Update"), (firstName, "Ann & \"Bo\""));
		// The status message must be HTML-encoded, so the ampersand and quotes come back as
		// entities.
		Assert.Contains("updated to \"Ann &amp; &quot;Bo&quot; Lind 19\"", updated.Html);
		Assert.DoesNotContain("txtFirstName", updated.Html);
		Assert.DoesNotContain("txtFirstName", form.Callback(form.Argument("Cancel")).Html);
	}

	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void PagingForwardAndDeletingTheLastPagesOnlyRowGoesBackOnePage(string part)
	{
		var form = Open(part);
		form = form.Callback(form.Argument(">"));
		Assert.Equal(["Maria", "Gustav", "Carl", "Ida"], Column(form, 0));
		form = form.Callback(form.Argument(">"));
		Assert.Equal(["Olof"], Column(form, 0));
		// The last page holds only Olof; after the delete the grid falls back to the previous
		// page, and the status explains that no row was removed.
		form = form.Callback(form.Argument("Delete"));
		Assert.Equal("\"Olof Persson 73\" would be deleted if the data source wasn't read-only.", form.Text("lblStatus"));
		Assert.Equal(["Maria", "Gustav", "Carl", "Ida"], Column(form, 0));
	}
}
