using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace BackEnd.Tests;

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>The site started with the start script on a free loopback port.</summary>
public sealed class Site : IDisposable
{
	readonly Process process;
	readonly HttpClient http;
	public string Root { get; }

	public Site()
	{
		var root = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "start.sh")))
			root = Path.GetDirectoryName(root)!;
		Root = root;
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		process = Process.Start(new ProcessStartInfo("bash", $"start.sh {port}") { WorkingDirectory = root })!;
		http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
		for (var until = DateTime.Now.AddMinutes(2); DateTime.Now < until; Thread.Sleep(500))
		{
			try
			{
				if (http.GetAsync("web.config").Result.StatusCode != HttpStatusCode.BadGateway)
					return;
			}
			catch (AggregateException) { }
		}
		throw new TimeoutException("The site did not start.");
	}

	public Form Open(string path) => new Form(this, path, http.GetAsync(path).Result);

	internal Form Post(string path, IEnumerable<KeyValuePair<string, string>> fields) =>
		new Form(this, path, http.PostAsync(path, new FormUrlEncodedContent(fields)).Result);

	public void Dispose()
	{
		Process.Start("kill", process.Id.ToString())!.WaitForExit();
		process.WaitForExit();
	}
}

/// <summary>A page's answer, whose form is posted back as DoUltimateCallback posts it.</summary>
public sealed class Form
{
	readonly Site site;
	readonly string path;
	public HttpStatusCode Status { get; }
	public string Html { get; }

	internal Form(Site site, string path, HttpResponseMessage response)
	{
		this.site = site;
		this.path = path;
		Status = response.StatusCode;
		Html = response.Content.ReadAsStringAsync().Result;
	}

	/// <summary>The text of the element with this id.</summary>
	public string Text(string id) =>
		WebUtility.HtmlDecode(Regex.Match(Html, $"id=\"{id}\"[^>]*>([^<]*)<").Groups[1].Value);

	/// <summary>The src of the element with this id.</summary>
	public string Src(string id) => Attribute(Regex.Match(Html, $"<[^>]* id=\"{id}\"[^>]*>").Value, "src");

	/// <summary>The options' text of the list with this id.</summary>
	public List<string> Options(string id) =>
		Regex.Matches(Regex.Match(Html, $"<select[^>]* id=\"{id}\".*?</select>", RegexOptions.Singleline).Value, "<option[^>]*>([^<]*)<")
		.Select(option => WebUtility.HtmlDecode(option.Groups[1].Value)).ToList();

	/// <summary>The cells' text of each row of the table with this id.</summary>
	public List<string[]> Rows(string id) =>
		Regex.Matches(Regex.Match(Html, $"<table[^>]* id=\"{id}\".*?</table>", RegexOptions.Singleline).Value,
			"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline)
		.Select(row => Regex.Matches(row.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
			.Select(cell => WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]*>", "").Trim())).ToArray())
		.ToList();

	/// <summary>The argument that the link with this text sends through DoUltimateCallback.</summary>
	public string Argument(string linkText) => Regex.Match(WebUtility.HtmlDecode(Html),
		$"DoUltimateCallback\\('UltimateAjax1','([^']*)'\\);return false;\"[^>]*>{Regex.Escape(linkText)}</a>").Groups[1].Value;

	/// <summary>The fields a browser posts: inputs with their values, checked boxes, selected options.</summary>
	public List<KeyValuePair<string, string>> Fields()
	{
		var fields = new List<KeyValuePair<string, string>>();
		foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
		{
			string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type");
			if (name != "" && type is "hidden" or "text" || type is "checkbox" or "radio" && input.Value.Contains("checked"))
				fields.Add(new(name, Attribute(input.Value, "value")));
		}
		foreach (Match select in Regex.Matches(Html, "<select [^>]*>(.*?)</select>", RegexOptions.Singleline))
		{
			var options = Regex.Matches(select.Groups[1].Value, "<option [^>]*>").Select(o => o.Value).ToList();
			var chosen = options.Where(o => o.Contains("selected")).ToList();
			if (chosen.Count == 0 && !select.Value.Contains("multiple") && options.Count > 0)
				chosen.Add(options[0]);
			chosen.ForEach(o => fields.Add(new(Attribute(select.Value, "name"), Attribute(o, "value"))));
		}
		return fields;
	}

	/// <summary>Posts the form with the given fields changed, naming UltimateAjax1 and the argument.</summary>
	public Form Callback(string argument, params (string Name, string? Value)[] changes)
	{
		var fields = Fields().Where(f => f.Key is not "__EVENTTARGET" and not "__EVENTARGUMENT"
			&& !changes.Any(c => c.Name == f.Key)).ToList();
		fields.AddRange(changes.Where(c => c.Value != null).Select(c => new KeyValuePair<string, string>(c.Name, c.Value!)));
		fields.Add(new("__EVENTTARGET", "UltimateAjax1"));
		fields.Add(new("__EVENTARGUMENT", argument));
		return site.Post(path, fields);
	}

	static string Attribute(string tag, string name) =>
		WebUtility.HtmlDecode(Regex.Match(tag, $" {name}=\"([^\"]*)\"").Groups[1].Value);
}
