/*
 * The image panel docked in the centre: it owns the Magick.NET image it is given, draws it scaled
 * by the zoom mode (dragging with the left button or the mouse wheel pans the part that does not
 * fit), steps through the frames of a multi-frame file, applies the Effects menu's effects and
 * shows an information panel over the image's foot that closes by itself after a few seconds.
 * Images and bitmaps it no longer shows are disposed on a background task; the static IsReleasing()
 * tells whether any is still being released and ReleaseNow() releases them at once.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ImageGlass.Base;
using ImageGlass.Base.PhotoBox;
using ImageMagick;

public sealed class ImageItem : DockContent
{
	private static readonly ConcurrentQueue<IDisposable> released = new ConcurrentQueue<IDisposable>();

	/// <summary>
	/// Objects queued or being disposed; IsReleasing() is true while it is above 0.
	/// </summary>
	private static int releasing;

	private readonly Canvas canvas;

	private readonly Label infoPanel;

	/// <summary>
	/// Hides the information panel this long after it was shown.
	/// </summary>
	private readonly System.Windows.Forms.Timer infoTimer = new System.Windows.Forms.Timer { Interval = 3000 };

	private bool infoShown;

	/// <summary>
	/// Text set through SetPanelText; null shows the image's name, size, zoom and frame.
	/// </summary>
	private string infoText;

	private string filePath;

	private MagickImage image;

	private Bitmap bitmap;

	private ZoomMode zoomMode = ZoomMode.ScaleToFit;

	/// <summary>
	/// The size of each frame of the file: one, the shown image's, unless the file has several.
	/// </summary>
	private Size[] frameSizes = new Size[0];

	/// <summary>
	/// The file's frames, read when it has more than one; null otherwise.
	/// </summary>
	private MagickImageCollection frames;

	private int frameIndex;

	public ImageItem()
	{
		canvas = new Canvas(this) { Dock = DockStyle.Fill };
		infoPanel = new Label
		{
			Dock = DockStyle.Bottom,
			Height = 24,
			TextAlign = ContentAlignment.MiddleLeft,
			Visible = false
		};
		canvas.Controls.Add(infoPanel);
		Controls.Add(canvas);
		infoTimer.Tick += (sender, e) => HidePanel();
	}

	/// <summary>
	/// The caption: a default title or the shown file's name.
	/// </summary>
	public string Caption
	{
		get
		{
			return Text;
		}
		set
		{
			Text = value;
		}
	}

	/// <summary>
	/// The full path of the shown file, or null when the panel is empty.
	/// </summary>
	public string FullPath()
	{
		return filePath;
	}

	public static bool IsReleasing()
	{
		return Volatile.Read(ref releasing) > 0;
	}

	/// <summary>
	/// Disposes every queued object on the calling thread and waits for those another thread is
	/// disposing, so IsReleasing() is false when it returns unless more were queued meanwhile.
	/// </summary>
	public static void ReleaseNow()
	{
		while (released.TryDequeue(out IDisposable item))
		{
			try
			{
				item.Dispose();
			}
			finally
			{
				Interlocked.Decrement(ref releasing);
			}
		}
		SpinWait.SpinUntil(() => !released.IsEmpty || Volatile.Read(ref releasing) == 0);
		if (!released.IsEmpty)
		{
			ReleaseNow();
		}
	}

	private static void Release(IDisposable item)
	{
		if (item == null)
		{
			return;
		}
		Interlocked.Increment(ref releasing);
		released.Enqueue(item);
		Task.Run(new Action(ReleaseNow));
	}

	/// <summary>
	/// Shows image, read from path; the panel owns image from now on and releases the one it
	/// replaces. Three nulls empty the panel. The details are for the photo box to list.
	/// </summary>
	public void ShowImage(string path, MagickImage image, ImageDetailInfo details)
	{
		Release(frames);
		frames = null;
		frameIndex = 0;
		filePath = path;
		frameSizes = image == null ? new Size[0] : new[] { new Size((int)image.Width, (int)image.Height) };
		if (image != null && File.Exists(path))
		{
			try
			{
				using (MagickImageCollection header = new MagickImageCollection())
				{
					header.Ping(path);
					if (header.Count > 1)
					{
						frames = new MagickImageCollection(path);
						// GIF frames may hold only what changed since the previous frame; Coalesce
						// makes each a whole picture.
						if (frames[0].Format == MagickFormat.Gif)
						{
							frames.Coalesce();
						}
						frameSizes = frames.Select(frame => new Size((int)frame.Width, (int)frame.Height)).ToArray();
					}
				}
			}
			catch (MagickException)
			{
			}
		}
		infoText = null;
		ShowFrame(image);
	}

	private void ShowFrame(MagickImage frame)
	{
		Release(image);
		image = frame;
		Render();
	}

	/// <summary>
	/// Rebuilds the bitmap drawn from the shown image and repaints from the top left.
	/// </summary>
	private void Render()
	{
		Release(bitmap);
		bitmap = image == null ? null : ToBitmap(image);
		canvas.Pan = PointF.Empty;
		canvas.Invalidate();
		UpdateInfoPanel();
	}

	private static Bitmap ToBitmap(IMagickImage<byte> image)
	{
		int width = (int)image.Width;
		int height = (int)image.Height;
		Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
		BitmapData data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
		try
		{
			using (IPixelCollection<byte> pixels = image.GetPixelsUnsafe())
			{
				byte[] bytes = pixels.ToByteArray(PixelMapping.BGRA);
				for (int y = 0; y < height; y++)
				{
					Marshal.Copy(bytes, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
				}
			}
		}
		finally
		{
			result.UnlockBits(data);
		}
		return result;
	}

	public void SetZoomMode(ZoomMode mode)
	{
		zoomMode = mode;
		canvas.Pan = PointF.Empty;
		canvas.Invalidate();
		UpdateInfoPanel();
	}

	/// <summary>
	/// The factor the zoom mode gives an image of this size in a view of that size.
	/// </summary>
	internal static float ZoomFactor(ZoomMode mode, Size image, Size view)
	{
		float x = (float)view.Width / image.Width;
		float y = (float)view.Height / image.Height;
		switch (mode)
		{
		case ZoomMode.ScaleToFill:
			return Math.Max(x, y);
		case ZoomMode.ScaleToWidth:
			return x;
		case ZoomMode.ScaleToHeight:
			return y;
		default:
			return Math.Min(x, y);
		}
	}

	/// <summary>
	/// The zoom factor the frame at index is drawn with in this panel, or null when there is no
	/// such frame.
	/// </summary>
	public float? GetPanelZoom(int index)
	{
		if (index < 0 || index >= frameSizes.Length)
		{
			return null;
		}
		Size size = index == frameIndex && image != null ? new Size((int)image.Width, (int)image.Height) : frameSizes[index];
		return ZoomFactor(zoomMode, size, canvas.ClientSize);
	}

	public void PreviousPage()
	{
		SetPageIndex(frameIndex - 1);
	}

	public void NextPage()
	{
		SetPageIndex(frameIndex + 1);
	}

	/// <summary>
	/// Shows the frame at index; an index outside the file's frames does nothing.
	/// </summary>
	public void SetPageIndex(int index)
	{
		if (frames == null || index < 0 || index >= frames.Count || index == frameIndex)
		{
			return;
		}
		MagickImage frame = (MagickImage)frames[index].Clone();
		frame.AutoOrient();
		frameIndex = index;
		ShowFrame(frame);
	}

	public void ApplyEffect(ImageEffect.EffectType effect)
	{
		if (image == null)
		{
			return;
		}
		ImageEffect.Apply(image, effect, canvas.ClientSize);
		Render();
	}

	/// <summary>
	/// Shows the information panel; it hides itself when the timer next ticks.
	/// </summary>
	public void ShowPanel()
	{
		infoShown = true;
		UpdateInfoPanel();
		infoPanel.BackColor = ThemeManager.GetCurrent().GetPalette().GetHeaderColor();
		infoPanel.ForeColor = ThemeManager.GetCurrent().GetPalette().GetTextColor();
		infoPanel.Visible = true;
		infoTimer.Stop();
		infoTimer.Start();
	}

	public void HidePanel()
	{
		infoTimer.Stop();
		infoShown = false;
		infoPanel.Visible = false;
	}

	public bool IsPanelVisible()
	{
		return infoShown;
	}

	public void SetPanelVisible(bool visible)
	{
		if (visible)
		{
			ShowPanel();
		}
		else
		{
			HidePanel();
		}
	}

	/// <summary>
	/// Hides the information panel and drops the text set for it.
	/// </summary>
	public void ClosePanel()
	{
		HidePanel();
		infoText = null;
		UpdateInfoPanel();
	}

	public void SetPanelText(string text)
	{
		infoText = text;
		UpdateInfoPanel();
	}

	public void ShowPanelText(string text, bool visible)
	{
		SetPanelText(text);
		SetPanelVisible(visible);
	}

	private void UpdateInfoPanel()
	{
		if (infoText != null || image == null)
		{
			infoPanel.Text = infoText ?? string.Empty;
			return;
		}
		infoPanel.Text = string.Format("{0}   {1} x {2}   {3:0}%   {4}/{5}", Path.GetFileName(filePath), image.Width, image.Height, GetPanelZoom(frameIndex) * 100f, frameIndex + 1, frameSizes.Length);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			infoTimer.Dispose();
			Release(frames);
			Release(image);
			Release(bitmap);
			frames = null;
			image = null;
			bitmap = null;
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Draws the owner's bitmap at the zoom mode's factor, centred on each side where it is smaller
	/// than the view and moved by Pan where it is larger.
	/// </summary>
	private sealed class Canvas : Control
	{
		private readonly ImageItem owner;

		private Point dragStart;

		public PointF Pan;

		public Canvas(ImageItem owner)
		{
			this.owner = owner;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		private RectangleF ImageBounds()
		{
			float zoom = ZoomFactor(owner.zoomMode, owner.bitmap.Size, ClientSize);
			SizeF size = new SizeF(owner.bitmap.Width * zoom, owner.bitmap.Height * zoom);
			Pan = new PointF(Math.Max(0f, Math.Min(Pan.X, size.Width - ClientSize.Width)), Math.Max(0f, Math.Min(Pan.Y, size.Height - ClientSize.Height)));
			float x = size.Width <= ClientSize.Width ? (ClientSize.Width - size.Width) / 2f : -Pan.X;
			float y = size.Height <= ClientSize.Height ? (ClientSize.Height - size.Height) / 2f : -Pan.Y;
			return new RectangleF(new PointF(x, y), size);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (owner.bitmap == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
			{
				return;
			}
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
			e.Graphics.DrawImage(owner.bitmap, ImageBounds());
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			dragStart = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
			{
				PanBy(dragStart.X - e.X, dragStart.Y - e.Y);
				dragStart = e.Location;
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			PanBy(0, -e.Delta);
		}

		private void PanBy(float dx, float dy)
		{
			if (owner.bitmap != null)
			{
				Pan = new PointF(Pan.X + dx, Pan.Y + dy);
				ImageBounds();
				Invalidate();
			}
		}
	}
}
