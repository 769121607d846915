using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ImageMagick;
using PhotoSauce.MagicScaler;
using PMLite.Properties;
using Xunit;

/// <summary>
/// The program's main window joined with the image viewer host as Startup joins them, driven
/// through its menu items and keys, and the rules of the host's loading and file tools.
/// </summary>
public class MainFormTests : IDisposable
{
	private readonly string dir = Path.Combine(Path.GetTempPath(), "MainFormTests" + Guid.NewGuid().ToString("N"));

	private static ImageViewerHost Host => ImageViewerHost.GetInstance();

	public MainFormTests()
	{
		MagickNative.Load();
		Directory.CreateDirectory(dir);
	}

	public void Dispose()
	{
		Directory.Delete(dir, true);
	}

	/// <summary>
	/// Builds the window as Startup.Main does after its gates (the memory cap, then the form, whose
	/// constructor joins it with the host), shows it and runs job on an STA thread, so that modal
	/// boxes get a message loop; the form is disposed after.
	/// </summary>
	private static void OnForm(Action<MainForm> job)
	{
		Exception failure = null;
		Thread ui = new Thread(() =>
		{
			MainForm form = null;
			try
			{
				ResourceLimits.LimitMemory(new Percentage(85));
				form = new MainForm();
				form.Show();
				Application.DoEvents();
				job(form);
			}
			catch (Exception e)
			{
				failure = e;
			}
			finally
			{
				form?.Dispose();
			}
		});
		// A background thread, so that a modal box left open cannot keep the test host alive.
		ui.IsBackground = true;
		ui.SetApartmentState(ApartmentState.STA);
		ui.Start();
		Assert.True(ui.Join(60000));
		if (failure != null)
		{
			ExceptionDispatchInfo.Capture(failure).Throw();
		}
	}

	/// <summary>
	/// Closes the first T to open on this thread with its cancel (else accept) button, after read
	/// took what the test checks; the returned function hands that back (null while none opened).
	/// </summary>
	private static Func<string> Answer<T>(Func<T, string> read) where T : Form
	{
		string seen = null;
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
		timer.Tick += (sender, e) =>
		{
			T box = Application.OpenForms.OfType<T>().FirstOrDefault();
			if (box == null)
			{
				return;
			}
			timer.Stop();
			seen = read(box);
			(box.CancelButton ?? box.AcceptButton).PerformClick();
		};
		timer.Start();
		return () => seen;
	}

	private static string WarningText(MessageBoxForm box)
	{
		return box.Controls.OfType<WrappingLabel>().Single().Text;
	}

	private static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}

	private static void Click(MainForm form, string item)
	{
		Field<ToolStripMenuItem>(form, item + "ToolStripMenuItem").PerformClick();
	}

	private static string Status(MainForm form, string label = "sslblStatus")
	{
		return Field<ToolStripStatusLabel>(form, label).Text;
	}

	private static DockLayout Layout(MainForm form)
	{
		return form.Controls.OfType<DockLayout>().Single();
	}

	private static T Docked<T>(MainForm form)
	{
		return Layout(form).GetAllContents().OfType<T>().Single();
	}

	/// <summary>
	/// The active image panel's information line: name, size, zoom and frame of what it shows.
	/// </summary>
	private static string Shown(MainForm form)
	{
		return ((ImageItem)Layout(form).ActiveContent).Controls[0].Controls.OfType<Label>().Single().Text;
	}

	private string Write(string name, int width = 200, int height = 100)
	{
		string path = Path.Combine(dir, name);
		using (MagickImage image = new MagickImage(MagickColors.Blue, (uint)width, (uint)height))
		{
			image.Draw(new ImageMagick.Drawing.Drawables().FillColor(MagickColors.Red).Rectangle(0, 0, width / 2, height - 1));
			image.Write(path);
		}
		return path;
	}

	/// <summary>
	/// Runs an async handler's continuations on the form's thread: Mono's WinForms context posts them
	/// to a control made on the first thread that used it, which may be another test's.
	/// </summary>
	private sealed class FormContext : SynchronizationContext
	{
		private readonly Control form;

		public FormContext(Control form)
		{
			this.form = form;
		}

		public override void Post(SendOrPostCallback callback, object state)
		{
			form.BeginInvoke(callback, state);
		}
	}

	private static void Until(Func<bool> done)
	{
		for (int i = 0; i < 200 && !done(); i++)
		{
			Thread.Sleep(50);
			Application.DoEvents();
		}
	}

	[Fact]
	public void OpenShowsAPngAJpegAndATiffsNextPageAndANonImageWarnsAndClears()
	{
		string png = Write("a.png"), jpeg = Write("b.jpg"), tiff = Path.Combine(dir, "c.tif"), text = Path.Combine(dir, "d.png");
		using (MagickImageCollection frames = new MagickImageCollection())
		{
			frames.Add(new MagickImage(MagickColors.Orange, 120, 80) { Density = new Density(300, 300, DensityUnit.PixelsPerInch) });
			frames.Add(new MagickImage(MagickColors.Purple, 60, 80));
			frames.Write(tiff);
		}
		File.WriteAllText(text, "not an image");
		OnForm(form =>
		{
			PhotoBoxControl box = Docked<PhotoBoxControl>(form);
			Assert.True(Host.LoadImageFile(png));
			Assert.Equal("a.png", Layout(form).ActiveContent.Text);
			Assert.Equal(png, Host.GetImagePath());
			Assert.Contains("Size: 200 x 100", box.Metadata.ToString());
			Assert.StartsWith(StringResources.p(722670780), Status(form));
			Assert.True(Host.LoadImageFile(jpeg));
			Assert.Equal("b.jpg", Layout(form).ActiveContent.Text);
			Assert.Contains("Format: Jpeg", box.Metadata.ToString());

			Assert.True(Host.LoadImageFile(tiff));
			Assert.StartsWith("c.tif   120 x 80", Shown(form));
			Assert.EndsWith("1/2", Shown(form));
			Assert.Contains("Density: 300 x 300", box.Metadata.ToString());
			Click(form, "nextPage");
			Assert.StartsWith("c.tif   60 x 80", Shown(form));
			Assert.EndsWith("2/2", Shown(form));

			Func<string> warning = Answer<MessageBoxForm>(WarningText);
			Assert.False(Host.LoadImageFile(text));
			Assert.StartsWith(StringResources.p(722670641), warning());
			Assert.Null(Host.GetImagePath());
			Assert.Null(box.Metadata);
		});
	}

	[Fact]
	public void AnEffectItemChangesTheShownImage()
	{
		string png = Write("a.png");
		OnForm(form =>
		{
			Host.LoadImageFile(png);
			Assert.StartsWith("a.png   200 x 100", Shown(form));
			Click(form, "rotate90");
			Assert.StartsWith("a.png   100 x 200", Shown(form));
		});
	}

	[Fact]
	public void ViewDetailsListsTheMetadataAndCompressShrinksAPngAndSaysBy()
	{
		string png = Path.Combine(dir, "loose.png");
		using (MagickImage image = new MagickImage("gradient:red-blue", 300, 300))
		{
			image.Settings.SetDefine(MagickFormat.Png, "compression-level", "0");
			image.Write(png);
		}
		long before = new FileInfo(png).Length;
		OnForm(form =>
		{
			Host.LoadImageFile(png);
			Func<string> details = Answer<MetadataDialog>(box => box.Controls.OfType<TextBox>().Single().Text);
			Click(form, "viewDetails");
			Assert.Contains("PNG-IHDR", details());
			Assert.Contains("300", details());

			SynchronizationContext.SetSynchronizationContext(new FormContext(form));
			Click(form, "compressImage");
			Until(() => Status(form) != StringResources.p(722676804));
			long after = new FileInfo(png).Length;
			Assert.True(after < before);
			Assert.Equal(StringResources.p(722677653) + "loose.png" + StringResources.p(722677636) + Host.FormatFileSize(before - after) + StringResources.p(722677669), Status(form));
		});
	}

	[Fact]
	public void ViewWindowAndHelpItemsSwitchTheThemeTheInfoPanelTheDockedPanelsAndOpenSettings()
	{
		string png = Write("a.png");
		OnForm(form =>
		{
			Label hint = form.Controls.OfType<Label>().Single();
			Click(form, "darkTheme");
			Assert.IsType<DarkTheme>(ThemeManager.GetCurrent());
			Assert.Equal(ThemeManager.GetCurrent().GetPalette().GetBackgroundColor(), hint.BackColor);
			Click(form, "darkTheme");
			Assert.IsType<LightTheme>(ThemeManager.GetCurrent());
			Assert.Equal(ThemeManager.GetCurrent().GetPalette().GetBackgroundColor(), hint.BackColor);

			Host.LoadImageFile(png);
			Click(form, "panelVisible");
			Assert.True(Host.IsPanelVisible());
			Click(form, "panelVisible");
			Assert.False(Host.IsPanelVisible());

			foreach (var (item, panel) in new (string, DockContent)[] { ("folderBrowser", Docked<FolderBrowserForm>(form)), ("photoBox", Docked<PhotoBoxControl>(form)), ("eventRelay", Docked<EventRelay>(form)) })
			{
				Click(form, item);
				Assert.Null(panel.ParentContainer);
				Click(form, item);
				Assert.NotNull(panel.ParentContainer);
			}

			Func<string> settings = Answer<SettingsDialog>(box => box.Text);
			Click(form, "settings");
			Assert.Equal(StringResources.p(722681197), settings());
		});
	}

	[Fact]
	public void KeysStepFitModeAndSortOrderUndoAndSelectTheDetails()
	{
		Settings settings = Settings.GetInstance();
		FitMode fit = settings.FitMode;
		DisplayModel sort = settings.SortOrder;
		try
		{
			OnForm(form =>
			{
				MethodInfo key = typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
				Action<Keys> press = keys => key.Invoke(form, new object[] { Message.Create(form.Handle, 0x0100, IntPtr.Zero, IntPtr.Zero), keys });
				FitMode[] fits = (FitMode[])Enum.GetValues(typeof(FitMode));
				DisplayModel[] sorts = (DisplayModel[])Enum.GetValues(typeof(DisplayModel));
				press(Keys.F6);
				Assert.Equal(fits[(Array.IndexOf(fits, fit) + 1) % fits.Length], Host.GetFitMode());
				press(Keys.F7);
				Assert.Equal(sorts[(Array.IndexOf(sorts, sort) + 1) % sorts.Length], Host.GetDisplayModel());
				press(Keys.Control | Keys.Z);
				Assert.Equal(sort, Host.GetDisplayModel());
				press(Keys.Control | Keys.A);
				TextBox details = Docked<PhotoBoxControl>(form).Controls.OfType<TextBox>().Single();
				// Mono counts a line break twice in SelectionLength, so the selected text is compared.
				Assert.True(details.TextLength > 0);
				Assert.Equal(details.Text, details.SelectedText);
			});
		}
		finally
		{
			settings.FitMode = fit;
			settings.SortOrder = sort;
			settings.Save();
		}
	}

	[Fact]
	public void ClosingTheLastImagePanelBringsTheDropHintBack()
	{
		string png = Write("a.png");
		OnForm(form =>
		{
			Label hint = form.Controls.OfType<Label>().Single();
			Assert.True(hint.Visible);
			Host.LoadImageFile(png);
			Assert.False(hint.Visible);
			Layout(form).Close(Layout(form).ActiveContent);
			Assert.True(hint.Visible);
			Assert.Null(Host.GetImagePath());
			Assert.Equal(StringResources.p(Host.IsScaled() ? 722675857 : 722675788), Status(form));
		});
	}

	[Fact]
	public void ExitClosesTheFormOnceItHasFadedOut()
	{
		OnForm(form =>
		{
			Click(form, "exit");
			Assert.False(form.IsDisposed);
			Until(() => form.IsDisposed);
			Assert.True(form.IsDisposed);
		});
	}

	[Fact]
	public void NavigatingFillsTheTreeAFolderListsItsChildrenInTheRelayAndRefreshReloads()
	{
		Directory.CreateDirectory(Path.Combine(dir, "one"));
		Directory.CreateDirectory(Path.Combine(dir, "two"));
		OnForm(form =>
		{
			ExplorerTree tree = Docked<FolderBrowserForm>(form).Controls.OfType<ExplorerTree>().Single();
			DataGridEventBridge grid = Docked<EventRelay>(form).Controls.OfType<DataGridEventBridge>().Single();
			Func<object[]> listed = () => grid.GetRows().Cast<DataGridViewRow>().Select(row => row.Cells[1].Value).ToArray();
			Host.NavigateTo(dir);
			ExplorerNode root = tree.Nodes.Single();
			Assert.Equal(new DirectoryInfo(dir).Name, root.GetText());
			Assert.Equal(new[] { "one", "two" }, root.GetChildren().Select(node => node.GetText()));
			tree.SelectNode(root);
			Assert.Equal(new object[] { "one", "two" }, listed());

			Directory.CreateDirectory(Path.Combine(dir, "three"));
			Click(form, "refresh");
			Assert.Equal(new[] { "one", "three", "two" }, tree.Nodes.Single().GetChildren().Select(node => node.GetText()));
			Assert.Equal(new object[] { "one", "three", "two" }, listed());
		});
	}

	[Fact]
	public void AFileOver16384PixelsInItsHeaderOrOnceDecodedIsRefusedAndThePanelCleared()
	{
		string small = Write("a.png"), wide = Write("wide.png", 16385, 1), bmp = Write("wide.bmp", 16385, 1);
		// A wrong file size in the BMP header: the header reader refuses it, the decoder (told to
		// ignore the size) reads it.
		byte[] bytes = File.ReadAllBytes(bmp);
		bytes[2] ^= 0x10;
		File.WriteAllBytes(bmp, bytes);
		Assert.NotEqual(0, ImageInfo_Sharp.ImageInfoWrapper.ParseFile(bmp).Error);
		string size = StringResources.p(722672302) + 16385 + StringResources.p(722672343) + 1 + StringResources.p(722672335);
		OnForm(form =>
		{
			foreach (string path in new[] { wide, bmp })
			{
				Assert.True(Host.LoadImageFile(small));
				Assert.False(Host.LoadImageFile(path));
				Assert.Null(Host.GetImagePath());
				Assert.StartsWith(StringResources.p(722672423), Status(form));
				Assert.Equal(size, Status(form, "sslblInfo"));
			}
		});
	}

	[Fact]
	public void AMissingFileWarnsAndIsNotLoaded()
	{
		OnForm(form =>
		{
			Func<string> warning = Answer<MessageBoxForm>(WarningText);
			Assert.False(Host.LoadImageFile(Path.Combine(dir, "gone.png")));
			Assert.Equal(StringResources.p(722672376), warning());
			Assert.Null(Host.GetImagePath());
		});
	}

	[Fact]
	public void ALoadStartedMeanwhileSupersedesTheOneUnderWay()
	{
		string first = Write("a.png"), second = Write("b.png", 60, 40);
		OnForm(form =>
		{
			// The first load's "reading" status starts the second load before the first decodes.
			ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "sslblStatus");
			bool? secondLoaded = null;
			status.TextChanged += (sender, e) =>
			{
				if (secondLoaded == null && status.Text == StringResources.p(722670866))
				{
					secondLoaded = false;
					secondLoaded = Host.LoadImageFile(second);
				}
			};
			Assert.True(Host.LoadImageFile(first));
			Assert.True(secondLoaded);
			Assert.Equal(second, Host.GetImagePath());
			Assert.Equal("b.png", Layout(form).ActiveContent.Text);
			Assert.StartsWith("b.png   60 x 40", Shown(form));
		});
	}

	[Fact]
	public void FileSizesReadInBinaryUnits()
	{
		Assert.Equal("1023 B", Host.FormatFileSize(1023));
		Assert.Equal(1.5.ToString("0.00") + " KB", Host.FormatFileSize(1536));
		Assert.Equal(5.0.ToString("0.00") + " MB", Host.FormatFileSize(5L << 20));
		Assert.Equal(3.0.ToString("0.00") + " GB", Host.FormatFileSize(3L << 30));
		Assert.Equal(2.0.ToString("0.00") + " TB", Host.FormatFileSize(2L << 40));
	}

	[Fact]
	public async System.Threading.Tasks.Task CompressLeavesAnUnsupportedFileAlone()
	{
		string text = Path.Combine(dir, "notes.txt");
		File.WriteAllText(text, "plain text");
		Assert.Equal((false, string.Empty), await Host.TryLosslessCompressAsync(text));
		Assert.Equal("plain text", File.ReadAllText(text));
	}

	[Fact]
	public async System.Threading.Tasks.Task ResizeWritesTheScaledCopyBesideTheSource()
	{
		string png = Write("big.png", 800, 600);
		Assert.NotNull(await Host.ProcessImageAsync(png, 400, 0, CropScaleMode.Max));
		using (MagickImage copy = new MagickImage(Path.Combine(dir, "big.tmp.png")))
		{
			Assert.Equal(new[] { 400u, 300u }, new[] { copy.Width, copy.Height });
		}
	}
}
