/*
 * Checks samples whose callback changes visible content: a brand's picture and description, the
 * same thing behind a delay, and a grid of stock prices compared with the stored Stock.xml. Image
 * sources are also fetched to prove the picture is served.
 */
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Xml.Linq;
using Xunit;

namespace BackEnd.Tests;

/// <summary>The pages whose callback swaps a picture and its text, or moves the stock prices.</summary>
[Collection("site")]
public class ContentTests(Site site)
{
	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void BasicContentShowsTheChosenBrandAndKeepsItForAnUnknownOne(string part)
	{
		var form = site.Open($"{part}/BasicContent/BasicContent.aspx").Callback("Samsung");
		Assert.Equal("Samsung - 204TBLACK", form.Text("lblDesc3"));
		Assert.Equal("Samsung.jpg", form.Src("imgItem"));
		// The image source is relative to the page, so it is fetched from the page's own folder.
		Assert.Equal(HttpStatusCode.OK, site.Open($"{part}/BasicContent/Samsung.jpg").Status);
		// An unknown brand leaves the brand shown before in place rather than clearing it.
		var unknown = form.Callback("Acme");
		Assert.Equal("Samsung - 204TBLACK", unknown.Text("lblDesc3"));
		Assert.Equal("Samsung.jpg", unknown.Src("imgItem"));
	}

	[Fact]
	public void DisableInitiatorShowsTheChosenBrandAfterItsPause()
	{
		var form = site.Open("001_UltimateAjaxCS/DisableInitiator/DisableInitiator.aspx");
		var clock = Stopwatch.StartNew();
		form = form.Callback("", ("rblItem", "ViewSonic"));
		// The callback answers only after at least two seconds, so the elapsed time is checked
		// against that floor.
		Assert.True(clock.Elapsed >= TimeSpan.FromSeconds(2));
		Assert.Equal("ViewSonic - VA1912WB", form.Text("lblDesc3"));
		Assert.Equal("../BasicContent/ViewSonic.jpg", form.Src("imgItem"));
		Assert.Equal(HttpStatusCode.OK, site.Open("001_UltimateAjaxCS/DisableInitiator/../BasicContent/ViewSonic.jpg").Status);
	}

	[Theory]
	[InlineData("001_UltimateAjaxCS")]
	[InlineData("002_UltimateAjaxVB")]
	public void AutoCallbackMovesEveryStockByLessThanOne(string part)
	{
		// Reads each symbol and price straight from the sample's XML file under the site root, in
		// document order, for comparison with the grid.
		var stored = XDocument.Load(Path.Combine(site.Root, part, "AutoCallback", "Stock.xml")).Root!.Elements("Stock")
			.Select(s => (Symbol: (string)s.Element("Symbol")!, Price: (double)s.Element("Price")!)).ToList();
		// Skip(1) drops the grid's header row.
		var rows = site.Open($"{part}/AutoCallback/AutoCallback.aspx").Callback("").Rows("DataGrid1").Skip(1).ToList();
		Assert.Equal(stored.Select(s => s.Symbol), rows.Select(r => r[0]));
		foreach (var (stock, row) in stored.Zip(rows))
		{
			double price = double.Parse(row[1], CultureInfo.InvariantCulture), change = double.Parse(row[2], CultureInfo.InvariantCulture);
			Assert.InRange(price - stock.Price, -1, 1);
			// The shown change must account for the move from the stored price within 0.011, which
			// leaves room for rounding in the printed values; for example, a stored 10.00 with a
			// change of 0.35 needs a shown price between 10.339 and 10.361.
			Assert.Equal(stock.Price + change, price, 0.011);
			// The change always begins with an explicit sign, and the fourth column begins with
			// the same sign.
			Assert.Contains(row[2][0], "+-");
			Assert.Equal(row[2][0], row[3][0]);
		}
	}
}
