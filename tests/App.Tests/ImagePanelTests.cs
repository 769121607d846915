using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageGlass.Base;
using ImageGlass.Base.PhotoBox;
using ImageInfo_Sharp;
using ImageMagick;
using PhotoSauce.MagicScaler;
using PMLite.Properties;
using Xunit;

public class ImagePanelTests : IDisposable
{
	private readonly string dir = Path.Combine(Path.GetTempPath(), "ImagePanelTests" + Guid.NewGuid().ToString("N"));

	public ImagePanelTests()
	{
		MagickNative.Load();
		Directory.CreateDirectory(dir);
	}

	public void Dispose()
	{
		Directory.Delete(dir, true);
	}

	/// <summary>
	/// A 200 x 100 image, red on its left half and blue on its right, written as name.
	/// </summary>
	private string Write(string name)
	{
		string path = Path.Combine(dir, name);
		using (MagickImage image = new MagickImage(MagickColors.Blue, 200, 100))
		{
			image.Draw(new ImageMagick.Drawing.Drawables().FillColor(MagickColors.Red).Rectangle(0, 0, 99, 99));
			image.Write(path);
		}
		return path;
	}

	/// <summary>
	/// The colour the image panel paints at x, y (Mono draws no child into a parent's bitmap, so
	/// the panel's drawing child is asked).
	/// </summary>
	private static Color Pixel(Control item, int x, int y)
	{
		using (Bitmap shot = new Bitmap(item.Width, item.Height))
		{
			item.Controls[0].DrawToBitmap(shot, new Rectangle(0, 0, item.Width, item.Height));
			return shot.GetPixel(x, y);
		}
	}

	/// <summary>
	/// Red or blue when the colour is near it (JPEG shifts colours a little), else the colour itself.
	/// </summary>
	private static Color Pure(Color color)
	{
		return color.R > 200 && color.B < 60 ? Color.Red : color.B > 200 && color.R < 60 ? Color.Blue : color;
	}

	[Fact]
	public void ImageItemDrawsPngAndJpegAtEachZoomModeAndClearsWithNulls()
	{
		ImageItem item = new ImageItem { Size = new Size(400, 300), BackColor = Color.FromArgb(50, 60, 70) };
		foreach (string path in new[] { Write("a.png"), Write("a.jpg") })
		{
			item.ShowImage(path, new MagickImage(path), new ImageDetailInfo());
			Assert.Equal(path, item.FullPath());
			float[] expected = { 2f, 3f, 2f, 3f };
			foreach (ZoomMode mode in Enum.GetValues(typeof(ZoomMode)))
			{
				item.SetZoomMode(mode);
				Assert.Equal(expected[(int)mode], item.GetPanelZoom(0).Value, 3);
			}
			// ScaleToHeight: 600 x 300 from its left edge, red up to x 300; ScaleToFit: 400 x 200
			// from y 50, the back colour above.
			Assert.Equal(new[] { Color.Red, Color.Blue }, new[] { Pixel(item, 290, 150), Pixel(item, 310, 150) }.Select(Pure));
			item.SetZoomMode(ZoomMode.ScaleToFit);
			Assert.Equal(new[] { Color.Red, Color.Blue, item.BackColor }, new[] { Pixel(item, 190, 150), Pixel(item, 210, 150), Pixel(item, 200, 40) }.Select(Pure));
		}
		item.ShowImage(null, null, null);
		Assert.Null(item.FullPath());
		Assert.Null(item.GetPanelZoom(0));
		Assert.Equal(item.BackColor, Pixel(item, 200, 150));
	}

	[Fact]
	public void ImageItemStepsThroughTheFramesOfAGif()
	{
		string path = Path.Combine(dir, "two.gif");
		using (MagickImageCollection frames = new MagickImageCollection())
		{
			frames.Add(new MagickImage(MagickColors.Orange, 120, 80));
			frames.Add(new MagickImage(MagickColors.Purple, 60, 80));
			frames.Write(path);
		}
		ImageItem item = new ImageItem { Size = new Size(240, 160) };
		item.ShowImage(path, new MagickImage(path), new ImageDetailInfo());
		Assert.Equal(2f, item.GetPanelZoom(1).Value, 3);
		Assert.Null(item.GetPanelZoom(2));
		Color first = Pixel(item, 60, 80);
		item.NextPage();
		Assert.True(Pixel(item, 60, 80).G < first.G - 50);
		item.NextPage();
		item.PreviousPage();
		Assert.Equal(first, Pixel(item, 60, 80));
		item.PreviousPage();
		Assert.Equal(first, Pixel(item, 60, 80));
	}

	[Fact]
	public void TheReleaseWaitEndsOnceReleasedAndTheReplacedImageIsDisposed()
	{
		ImageItem item = new ImageItem { Size = new Size(100, 100) };
		MagickImage old = new MagickImage(MagickColors.Red, 1500, 1500);
		item.ShowImage(null, old, null);
		item.ShowImage(null, null, null);
		ImageItem.ReleaseNow();
		Assert.False(ImageItem.IsReleasing());
		Assert.Throws<ObjectDisposedException>(() => old.Width);
	}

	private static MagickImage Image(int width, int height, IMagickColor<byte> color)
	{
		return new MagickImage(color, (uint)width, (uint)height);
	}

	private static IMagickColor<byte> At(MagickImage image, int x, int y)
	{
		return image.GetPixels().GetPixel(x, y).ToColor();
	}

	private static MagickImage Applied(ImageEffect.EffectType effect, MagickImage image)
	{
		ImageEffect.Apply(image, effect, new Size(100, 100));
		return image;
	}

	/// <summary>
	/// A 40 x 20 image, gray 64 left of x 20 and 192 from there on.
	/// </summary>
	private static MagickImage Edge()
	{
		MagickImage image = Image(40, 20, new MagickColor(192, 192, 192));
		image.Draw(new ImageMagick.Drawing.Drawables().FillColor(new MagickColor(64, 64, 64)).Rectangle(0, 0, 19, 19));
		return image;
	}

	[Fact]
	public void EachEffectMakesItsNamedChange()
	{
		MagickImage corner = Image(4, 2, MagickColors.White);
		corner.GetPixels().SetPixel(0, 0, new byte[] { 255, 0, 0 });
		Assert.Equal(MagickColors.Red, At(Applied(ImageEffect.EffectType.FlipHorizontal, corner.Clone() as MagickImage), 3, 0));
		Assert.Equal(MagickColors.Red, At(Applied(ImageEffect.EffectType.FlipVertical, corner.Clone() as MagickImage), 0, 1));
		MagickImage turned = Applied(ImageEffect.EffectType.Rotate90, corner.Clone() as MagickImage);
		Assert.Equal(new[] { 2u, 4u }, new[] { turned.Width, turned.Height });
		Assert.Equal(MagickColors.Red, At(turned, 1, 0));
		Assert.Equal(MagickColors.Red, At(Applied(ImageEffect.EffectType.Rotate90CCW, corner.Clone() as MagickImage), 0, 3));

		var lumas = new[] { (ImageEffect.EffectType.GrayscaleBT601, 76), (ImageEffect.EffectType.GrayscaleBT709, 54), (ImageEffect.EffectType.GrayscaleBT2100, 67) };
		foreach (var (effect, luma) in lumas)
		{
			IMagickColor<byte> gray = At(Applied(effect, Image(2, 2, MagickColors.Red)), 0, 0);
			Assert.True(gray.R == gray.G && gray.G == gray.B && Math.Abs(gray.R - luma) <= 2, effect + " " + gray);
		}
		Assert.Equal(new MagickColor(245, 235, 225), At(Applied(ImageEffect.EffectType.Invert, Image(2, 2, new MagickColor(10, 20, 30))), 0, 0));

		Assert.True(At(Applied(ImageEffect.EffectType.GaussianBlur, Edge()), 19, 10).R > 80);
		Assert.True(At(Applied(ImageEffect.EffectType.DirectionalBlur, Edge()), 19, 10).R > 80);
		MagickImage sharp = Applied(ImageEffect.EffectType.Sharpen, Edge());
		Assert.True(At(sharp, 19, 10).R < 64 && At(sharp, 20, 10).R > 192);
		MagickImage edges = Applied(ImageEffect.EffectType.EdgeDetect, Edge());
		Assert.True(At(edges, 5, 10).R == 0 && At(edges, 20, 10).R > 0);

		MagickImage framed = Image(40, 30, MagickColors.White);
		framed.Draw(new ImageMagick.Drawing.Drawables().FillColor(MagickColors.Red).Rectangle(5, 7, 14, 12));
		MagickImage cropped = Applied(ImageEffect.EffectType.Crop, framed);
		Assert.Equal(new[] { 10u, 6u }, new[] { cropped.Width, cropped.Height });
		MagickImage filled = Applied(ImageEffect.EffectType.CropAndFill, Image(40, 20, MagickColors.Red));
		Assert.Equal(new[] { 20u, 20u }, new[] { filled.Width, filled.Height });
	}

	[Fact]
	public void PhotoBoxListsTheShownImagesDetails()
	{
		string path = Write("b.png");
		PhotoBoxControl box = new PhotoBoxControl();
		MagickImage image = new MagickImage(path);
		box.ShowDetails(new ImageDetailInfo { OriFormat = image.Format, OriWidth = image.Width, OriHeight = image.Height, Filesize = new FileInfo(path).Length });
		string text = box.Metadata.ToString();
		Assert.Contains("Png", text);
		Assert.Contains("200 x 100", text);
		Assert.Contains(new FileInfo(path).Length.ToString("N0"), text);
		box.ShowDetails(null);
		Assert.Null(box.Metadata);
	}

	[Fact]
	public void SettingsDialogOkAndTheKeysChangeWhatThePhotoBoxHandsOutAndANewStartKeepsIt()
	{
		Settings.GetInstance().Reset();
		PhotoBoxControl box = new PhotoBoxControl();
		try
		{
			using (SettingsDialog dialog = new SettingsDialog())
			{
				foreach (RadioButton radio in dialog.Controls.OfType<Panel>().SelectMany(group => group.Controls.OfType<RadioButton>()))
				{
					radio.Checked = radio.Text == "CreatedDescending" || radio.Text == "Height" || radio.Checked && radio.Text == "Fill";
				}
				dialog.Show();
				((Button)dialog.AcceptButton).PerformClick();
			}
			Assert.Equal(DisplayModel.CreatedDescending, box.SortOrder);
			Assert.Equal(FitMode.Height, box.FitMode);
			Assert.Equal(DisplayModel.CreatedDescending, new Settings().SortOrder);

			box.StepFitMode();
			box.StepSortOrder();
			Assert.Equal(FitMode.Fit, box.FitMode);
			Assert.Equal(DisplayModel.ModifiedAscending, new Settings().SortOrder);
			box.StepFitMode();
			Assert.Equal(FitMode.Fill, box.FitMode);
			box.UndoStep();
			box.UndoStep();
			Assert.Equal(DisplayModel.CreatedDescending, box.SortOrder);
			Assert.Equal(FitMode.Fit, new Settings().FitMode);
		}
		finally
		{
			Settings.GetInstance().Reset();
		}
	}

	[Fact]
	public void MetadataDialogShowsItsTextReadOnly()
	{
		using (MetadataDialog dialog = new MetadataDialog())
		{
			dialog.ShowText("Exif\r\nMake: x\r\n");
			TextBox box = dialog.Controls.OfType<TextBox>().Single();
			Assert.Equal("Exif\r\nMake: x\r\n", box.Text);
			Assert.True(box.ReadOnly && box.Multiline);
		}
	}

	[Fact]
	public void ProcessImageWritesTheAskedSizeAndParseFileReadsTheHeader()
	{
		string path = Write("c.png");
		string copy = Path.Combine(dir, "c.tmp.png");
		Assert.NotNull(MagicImageProcessor.ProcessImage(path, copy, new ProcessImageSettings { Width = 100, Height = 100, ResizeMode = CropScaleMode.Max }));
		using (ImageInfo info = ImageInfoWrapper.ParseFile(copy))
		{
			Assert.Equal(new long[] { 0, 100, 50 }, new[] { info.Error, info.Width, info.Height });
		}
		File.WriteAllText(copy, "not an image");
		Assert.NotEqual(0, ImageInfoWrapper.ParseFile(copy).Error);
	}
}
