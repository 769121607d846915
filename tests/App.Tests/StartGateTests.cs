using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class StartGateTests
{
	[Fact]
	public async Task UpdateCheckerReadsTheFeedNewestFirstAndFailsQuietlyWhenUnreachable()
	{
		Version current = new Version(Application.ProductVersion);
		string older = new Version(current.Major, current.Minor, Math.Max(current.Build, 0)) + " 2024-01-05";
		string newer = new Version(current.Major + 1, 0, 0) + " 2025-06-30T10:00:00Z";
		string address = ServeOnce(older + "\n\n" + newer + "\n");
		using (UpdateChecker checker = new UpdateChecker(address))
		{
			await checker.CheckAsync();
			Assert.True(checker.Succeeded());
			Assert.Equal(2, checker.Releases().Count);
			Assert.Equal(new DateTimeOffset(2025, 6, 30, 10, 0, 0, TimeSpan.Zero), checker.Releases()[0].Date().Value());
			Assert.True(checker.HasNewerVersion());
		}
		using (UpdateChecker checker = new UpdateChecker(ServeOnce(older)))
		{
			await checker.CheckAsync();
			Assert.True(checker.Succeeded());
			Assert.False(checker.HasNewerVersion());
		}
		using (UpdateChecker checker = new UpdateChecker(ServeOnce("not a version\n")))
		{
			await checker.CheckAsync();
			Assert.False(checker.Succeeded());
		}
		using (UpdateChecker checker = new UpdateChecker("http://127.0.0.1:" + FreePort() + "/"))
		{
			await checker.CheckAsync();
			Assert.False(checker.Succeeded());
			Assert.Empty(checker.Releases());
		}
		using (UpdateChecker checker = new UpdateChecker())
		{
			await checker.CheckAsync();
			Assert.False(checker.Succeeded());
		}
	}

	[Fact]
	public void NoLicenceIsFoundWhereNoneIsInstalled()
	{
		Assert.Empty(LicenseManager.p("no product " + Guid.NewGuid()));
		Assert.False(LicenseManager.akt());
	}

	[Fact]
	public void SingleInstanceCheckRefusesASecondHolder()
	{
		Assert.True(SingleInstance.TryAcquire());
		Assert.False(SingleInstance.TryAcquire());
	}

	[Fact]
	public void DpiFiguresGoToTheLogThatTraceWritesTo()
	{
		Assert.Equal(DpiScaler.DpiX() / 96f, DpiScaler.ScaleFactor());
		using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
		{
			Assert.Equal(graphics.DpiY, DpiScaler.DpiY());
		}
		string traced = Guid.NewGuid().ToString();
		Reporter.WriteDisplayScale(1.5f, 144f, 120f);
		ProgramLog.Start();
		Trace.WriteLine(traced);
		string[] lines = File.ReadAllLines(ProgramLog.FilePath());
		Assert.Contains("1.5 144 120", lines);
		Assert.Equal(traced, lines[lines.Length - 1]);
	}

	[Fact]
	public void WheelGoesToTheControlUnderThePointer()
	{
		using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(200, 100) })
		{
			TextBox focused = new TextBox { Location = new Point(0, 0), Width = 90 };
			Panel hovered = new Panel { Location = new Point(100, 0), Size = new Size(100, 100) };
			int wheels = 0;
			hovered.MouseWheel += (sender, e) => wheels += e.Delta;
			form.Controls.Add(focused);
			form.Controls.Add(hovered);
			form.Show();
			focused.Focus();
			Application.DoEvents();
			MessageFilter filter = new MessageFilter();
			Cursor.Position = hovered.PointToScreen(new Point(50, 50));
			Message click = Message.Create(focused.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
			Assert.False(filter.PreFilterMessage(ref click));
			Message wheel = Message.Create(focused.Handle, 0x020A, new IntPtr(120 << 16), IntPtr.Zero);
			Assert.True(filter.PreFilterMessage(ref wheel));
			Assert.Equal(120, wheels);
			Cursor.Position = focused.PointToScreen(new Point(5, 5));
			Assert.False(filter.PreFilterMessage(ref wheel));
			Cursor.Position = form.PointToScreen(new Point(300, 300));
			Assert.False(filter.PreFilterMessage(ref wheel));
			Assert.Equal(120, wheels);
		}
	}

	[Fact]
	public void BuildDateIsTheProgramsWhenTheFeedGaveNone()
	{
		BuildInfo.ReleaseDate = default(DateTime);
		BuildInfo.SetBuildDate();
		Assert.Equal(File.GetLastWriteTime(typeof(BuildInfo).Assembly.Location), BuildInfo.ReleaseDate);
		BuildInfo.ReleaseDate = new DateTime(2025, 3, 1);
		BuildInfo.SetBuildDate();
		Assert.Equal(new DateTime(2025, 3, 1), BuildInfo.ReleaseDate);
	}

	private static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>
	/// Serves the text to one request on 127.0.0.1, then stops.
	/// </summary>
	private static string ServeOnce(string text)
	{
		// A plain socket on its own thread: Mono's HttpListener now and then leaves a request unanswered.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		new Thread(() =>
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			{
				string request = "";
				byte[] buffer = new byte[1024];
				int read = 1;
				while (read > 0 && !request.Contains("\r\n\r\n"))
				{
					read = stream.Read(buffer, 0, buffer.Length);
					request += Encoding.ASCII.GetString(buffer, 0, read);
				}
				byte[] body = Encoding.UTF8.GetBytes(text);
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(body, 0, body.Length);
			}
			listener.Stop();
		}) { IsBackground = true }.Start();
		return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/releases.txt";
	}
}
