/*
 * The start's update query. CheckAsync() fetches the release list from the update feed and parses
 * it: one release a line, its version and its release date (ISO 8601) separated by white space, as
 * in "1.4.0 2025-03-01"; blank lines are skipped. Succeeded() tells whether the fetch and the parse
 * succeeded, Releases() lists the releases newest first and HasNewerVersion() tells whether one of
 * them is newer than the running version. Any failure leaves Succeeded() false and is not thrown out
 * of CheckAsync(). The start uses the program's own update address (hidden); a feed address can be
 * handed in instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

public sealed class UpdateChecker : IDisposable
{
	private readonly HttpClient client = new HttpClient();

	private readonly string feedAddress;

	private readonly List<UpdateRelease> releases = new List<UpdateRelease>();

	private bool succeeded;

	public UpdateChecker() : this(StringResources.p(722677230))
	{
	}

	public UpdateChecker(string feedAddress)
	{
		this.feedAddress = feedAddress;
	}

	public async Task CheckAsync()
	{
		try
		{
			string text = await this.client.GetStringAsync(this.feedAddress).ConfigureAwait(false);
			foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (fields.Length == 0)
				{
					continue;
				}
				this.releases.Add(new UpdateRelease(new Version(fields[0]), DateTimeOffset.Parse(fields[1], CultureInfo.InvariantCulture)));
			}
			this.releases.Sort((a, b) => b.Date().Value().CompareTo(a.Date().Value()));
			this.succeeded = true;
		}
		catch (Exception)
		{
			this.releases.Clear();
			this.succeeded = false;
		}
	}

	public bool Succeeded()
	{
		return this.succeeded;
	}

	public List<UpdateRelease> Releases()
	{
		return this.releases;
	}

	public bool HasNewerVersion()
	{
		Version current = new Version(Application.ProductVersion);
		return this.releases.Exists(release => release.Version > current);
	}

	public void Dispose()
	{
		this.client.Dispose();
	}
}

/// <summary>
/// One release of the update feed: its version, and its date record.
/// </summary>
public sealed class UpdateRelease
{
	public readonly Version Version;

	private readonly UpdateReleaseDate date;

	public UpdateRelease(Version version, DateTimeOffset date)
	{
		this.Version = version;
		this.date = new UpdateReleaseDate(date);
	}

	public UpdateReleaseDate Date()
	{
		return this.date;
	}
}

public sealed class UpdateReleaseDate
{
	private readonly DateTimeOffset value;

	public UpdateReleaseDate(DateTimeOffset value)
	{
		this.value = value;
	}

	public DateTimeOffset Value()
	{
		return this.value;
	}
}
