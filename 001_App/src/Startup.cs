/*
 * Runs the startup sequence on the STA thread, with a fixed order of gates before the main window
 * opens. The gates are an early check that can end startup, an update query that sets nested
 * BuildInfo flags, a marker-file exit, a licence prompt, a minimum kernel version and a second
 * licence prompt. Process-wide networking and ImageMagick memory settings are applied after the
 * gates. DisplayVersion starts with a resource prefix and the product version, and each step
 * appends a suffix, so its final text records which checks passed. Declined licence prompts, the
 * marker file and an old kernel end the process with a non-zero exit code. Failures in the
 * assembly scan are swallowed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

internal static class Startup
{
	/// <summary>
	/// The static initializer runs before Main, so Main only appends to this value.
	/// </summary>
	public static string DisplayVersion = StringResources.p(722681612) + global::System.Windows.Forms.Application.ProductVersion;

	[global::System.STAThread]
	private static void Main(string[] args)
	{
		// When SingleInstance.TryAcquire() returns false, Main returns before any other step and no
		// window opens.
		if (!SingleInstance.TryAcquire())
		{
			return;
		}
		// Sets at least 25 worker and 25 I/O threads, so bursts of parallel work do not wait for
		// the pool to add threads gradually.
		global::System.Threading.ThreadPool.SetMinThreads(25, 25);
		using (UpdateChecker updateChecker = new UpdateChecker())
		{
			updateChecker.CheckAsync().Wait();
			if (updateChecker.Succeeded())
			{
				// The flags are nested: NewerVersion can only be set when Succeeded() is true, and
				// NewerVersionOnline only when HasNewerVersion() is also true and a ping succeeds.
				BuildInfo.FeedAnswered = true;
				// The Count check keeps an empty Releases() result from being indexed; only the first
				// element is read.
				if (updateChecker.Releases().Count > 0)
				{
					DateTimeOffset releaseDate = updateChecker.Releases()[0].Date().Value();
					BuildInfo.ReleaseDate = releaseDate.DateTime;
				}
				if (updateChecker.HasNewerVersion())
				{
					BuildInfo.NewerVersion = true;
					// The second host is pinged only if the first fails, and each ping waits up to
					// 1000 ms, so this step can add about two seconds.
					if (TryPing(StringResources.p(722681675), out _, 1000) || TryPing(StringResources.p(722681717), out _, 1000))
					{
						BuildInfo.NewerVersionOnline = true;
					}
				}
			}
		}
		if (BuildInfo.FeedAnswered)
		{
			DisplayVersion += StringResources.p(722681501);
		}
		if (BuildInfo.NewerVersion)
		{
			DisplayVersion += StringResources.p(722681490);
		}
		if (BuildInfo.NewerVersionOnline)
		{
			DisplayVersion += StringResources.p(722681482);
		}
		string fileName = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
		// Removes the last four characters when the name ends with that suffix, so the marker name
		// below is built from the shortened base name.
		if (fileName.EndsWith(StringResources.p(722681474), StringComparison.InvariantCultureIgnoreCase))
		{
			fileName = fileName.Remove(fileName.Length - 4, 4);
		}
		string markerFileName = fileName + StringResources.p(722681529);
		// Finding a file named after the executable plus a resource suffix in the base directory
		// ends the process with -1, before any licence check.
		if (File.Exists(Path.Combine(AppContext.BaseDirectory, markerFileName)))
		{
			Environment.Exit(-1);
		}
		try
		{
			int assemblyCount = 0;
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly assembly in assemblies)
			{
				string assemblyName = string.Empty;
				// If GetName throws, assemblyName stays empty and the IsNullOrEmpty check below
				// skips the assembly.
				try
				{
					assemblyName = assembly.GetName().Name;
					if (assemblyName == StringResources.p(722681596))
					{
						continue;
					}
					if (assemblyName == StringResources.p(722681357))
					{
						continue;
					}
					if (assemblyName == StringResources.p(722681439))
					{
						continue;
					}
					if (assemblyName == StringResources.p(722681449))
					{
						continue;
					}
					if (assemblyName == StringResources.p(722680254))
					{
						continue;
					}
					if (assemblyName == StringResources.p(722680262))
					{
						continue;
					}
				}
				catch
				{
				}
				if (string.IsNullOrEmpty(assemblyName))
				{
					continue;
				}
				string location = assembly.Location;
				string fullName = assembly.FullName;
				// An assembly counts when it has a Location and either its FullName contains the
				// resource text or its Location does not start with the resource prefix, compared
				// case-insensitively. Assemblies with an empty Location never count.
				if ((!string.IsNullOrEmpty(fullName) && fullName.Contains(StringResources.p(722680091)) && !string.IsNullOrEmpty(location)) || (!string.IsNullOrEmpty(location) && !location.StartsWith(StringResources.p(722680065), StringComparison.OrdinalIgnoreCase)))
				{
					assemblyCount++;
				}
			}
			// If anything in the scan throws, this line is skipped and DisplayVersion gets no
			// count.
			DisplayVersion = $"{DisplayVersion}{StringResources.p(722680155)}{assemblyCount}";
		}
		catch (Exception)
		{
		}
		// With an empty result, Yes opens a page chosen by pointer size (8 means a 64-bit process)
		// and exits with -1. Cancel also exits with -1, while No lets startup continue.
		if (LicenseManager.p(StringResources.p(722680144)).Count <= 0)
		{
			DialogResult dialogResult = MessageBox.Show(StringResources.p(722680135), StringResources.p(722676965), MessageBoxButtons.YesNoCancel);
			string url = StringResources.p(722680056);
			if (dialogResult == DialogResult.Yes)
			{
				url = ((IntPtr.Size != 8) ? StringResources.p(722679927) : StringResources.p(722679850));
				Process.Start(new ProcessStartInfo(url)
				{
					UseShellExecute = true
				});
				MessageBox.Show(StringResources.p(722680704), StringResources.p(722680811));
				Environment.Exit(-1);
			}
			if (dialogResult == DialogResult.Cancel)
			{
				MessageBox.Show(StringResources.p(722680606), StringResources.p(722680811));
				Environment.Exit(-1);
			}
		}
		Version kernelVersion = DirectN.WindowsVersionUtilities.KernelVersion;
		// Requires kernel 10 build 17763 or later. For example, 10.0.17134 exits with -2,
		// 10.0.19045 passes, and any major version above 10 passes whatever its build.
		if (!(kernelVersion.Major > 10 || (kernelVersion.Major == 10 && kernelVersion.Build >= 17763)))
		{
			MessageBox.Show(StringResources.p(722680589), StringResources.p(722676965));
			Environment.Exit(-2);
		}
		// This prompt never exits the process: Yes opens one URL, No opens another, Cancel opens
		// nothing, and startup continues in every case.
		if (!LicenseManager.akt())
		{
			DialogResult dialogResult2 = MessageBox.Show(StringResources.p(722680650), StringResources.p(722676965), MessageBoxButtons.YesNoCancel);
			string url2 = StringResources.p(722680489);
			if (dialogResult2 == DialogResult.Yes)
			{
				url2 = StringResources.p(722680558);
			}
			if (dialogResult2 != DialogResult.Cancel)
			{
				// The page addresses are hidden strings; one that no handler opens must not end the
				// start.
				try
				{
					Process.Start(new ProcessStartInfo(url2)
					{
						UseShellExecute = true
					});
				}
				catch (global::System.ComponentModel.Win32Exception)
				{
				}
			}
		}
		Reporter.WriteDisplayScale(DpiScaler.ScaleFactor(), DpiScaler.DpiX(), DpiScaler.DpiY());
		if (IsAdministrator())
		{
			DisplayVersion += StringResources.p(722680392);
		}
		else
		{
			DisplayVersion += StringResources.p(722680384);
		}
		// These settings are process-wide and apply to ServicePoint objects created afterwards. A
		// MaxServicePoints value of 0 means there is no limit on their number.
		ServicePointManager.UseNagleAlgorithm = true;
		ServicePointManager.DefaultConnectionLimit = 128;
		ServicePointManager.Expect100Continue = false;
		ServicePointManager.CheckCertificateRevocationList = false;
		ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
		// Mono does not implement DNS round robin and throws here, which would end the start.
		if (Type.GetType("Mono.Runtime") == null)
		{
			ServicePointManager.EnableDnsRoundRobin = true;
		}
		ServicePointManager.DnsRefreshTimeout = 15000;
		ServicePointManager.MaxServicePoints = 0;
		ServicePointManager.MaxServicePointIdleTime = 300000;
		ProgramLog.Start();
		// WPF is absent under Mono (even Dispatcher.Invoke(Action) is missing from its WindowsBase),
		// so this call would end the start there.
		if (Type.GetType("Mono.Runtime") == null)
		{
			MessageBoxHelper.InvokeOnUiThread();
		}
		// Caps ImageMagick's memory use at 85 percent of total system memory before any image work
		// starts.
		ImageMagick.ResourceLimits.LimitMemory(new ImageMagick.Percentage(85));
		// Blocks until MainForm closes, after which Main returns and the process ends.
		global::System.Windows.Forms.Application.Run(new MainForm());
	}

	private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		// Accepts a certificate only when the platform reports no policy errors, so a name
		// mismatch, a chain error or a missing certificate all reject the connection.
		return sslPolicyErrors == SslPolicyErrors.None;
	}

	private static bool IsAdministrator()
	{
		// Returns false on non-NT platforms or on versions below major 6 without querying the
		// identity.
		if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6)
		{
			return false;
		}
		using global::System.Security.Principal.WindowsIdentity windowsIdentity = global::System.Security.Principal.WindowsIdentity.GetCurrent();
		if (windowsIdentity == null)
		{
			return false;
		}
		// Checks the current token, so under UAC a non-elevated administrator account gets false.
		return new global::System.Security.Principal.WindowsPrincipal(windowsIdentity).IsInRole(global::System.Security.Principal.WindowsBuiltInRole.Administrator);
	}

	/// <summary>
	/// Returns true only on IPStatus.Success. The status output is assigned on every path, holding
	/// the round-trip time, a timeout text, the status name, the socket error code or an exception
	/// message.
	/// </summary>
	private static bool TryPing(string host, out string status, int timeout)
	{
		bool result = false;
		Ping ping = new Ping();
		// A TTL of 128 with the don't-fragment flag set, and an empty payload.
		PingOptions pingOptions = new PingOptions(128, true);
		byte[] buffer = new byte[0];
		try
		{
			PingReply reply = ping.Send(host, timeout, buffer, pingOptions);
			if (reply.Status == IPStatus.Success)
			{
				status = $"{StringResources.p(722680440)}{reply.RoundtripTime}";
				result = true;
			}
			else if (reply.Status == IPStatus.TimedOut)
			{
				status = StringResources.p(722680431);
			}
			else
			{
				status = $"{StringResources.p(722679196)}{reply.Status}";
			}
		}
		catch (PingException pingException)
		{
			if (pingException.InnerException is SocketException socketException)
			{
				status = $"{socketException.SocketErrorCode}";
			}
			else
			{
				status = pingException.Message ?? string.Empty;
			}
		}
		catch (Exception ex)
		{
			status = ex.Message ?? string.Empty;
		}
		finally
		{
			ping.Dispose();
		}
		return result;
	}
}
