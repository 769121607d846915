/*
 * Loads image files into a docked viewer panel and gives the rest of the tool one shared instance
 * through which to read the photo box state. A load first reads width and height from the file
 * header and rejects anything wider or taller than 16384 pixels. It then builds Magick.NET read
 * settings chosen by file extension, decodes the file, checks its memory size and orientation,
 * reads metadata and hands the image to the active panel with a fit and zoom mode. Status text, a
 * message line, a progress value and parse, decode and render timings are reported through the
 * main form as it goes. Separate async helpers resize a file to a sibling file with MagicScaler
 * and compress a file losslessly in place with Magick.NET.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ImageGlass.Base;
using ImageGlass.Base.PhotoBox;
using ImageInfo_Sharp;
using ImageMagick;
using ImageMagick.Formats;
using PhotoSauce.MagicScaler;

/// <summary>
/// Handle all image-related tasks: load, processing, effect, etc
/// </summary>
internal sealed class ImageViewerHost
{
    // singleton instance
    static readonly ImageViewerHost instance;

    /// <summary>
    /// Initialize sets these references and they stay null until then. The getters below
    /// dereference photoBox without a null check and so throw if called first, while the members
    /// that use ?. do nothing.
    /// </summary>
    private MainForm mainForm;
    private DockLayout dockLayout;
    private FolderBrowserForm folderBrowser;
    private PhotoBoxControl photoBox;
    private EventRelay eventRelay;
    public string Caption = string.Empty;
    public Color BackdropColor = Color.White;
    /// <summary>
    /// Holds the path of the most recent load request. LoadImageFile compares it with its own path
    /// after each slow step, so an older call stops once a newer one has started.
    /// </summary>
    private string BackupFilePath = string.Empty;

    // private constructor
    private ImageViewerHost() { }

    // static constructor
    static ImageViewerHost() { instance = new ImageViewerHost(); }


    #region Public methods
    /// <summary>
    /// Get the image panel that is currently active
    /// </summary>
    /// <returns></returns>
    private ImageItem GetImageItem()
    {
        // The value of dockLayout.ActiveContent is cast with as, so anything that is not an ImageItem,
        // or null, comes back as null, which callers treat as no active panel.
        return dockLayout.ActiveContent as ImageItem;
    }

    /// <summary>
    /// Get the full path of the file shown in the active image panel
    /// </summary>
    /// <returns></returns>
    public string GetImagePath()
    {
        ImageItem item = GetImageItem();

        // Returns null rather than an empty path when no image panel is active.
        if (null == item)
            return null;
        else
            return item.FullPath();
    }

    /// <summary>
    /// These accessors pass photo box state through unchanged and need Initialize to have set
    /// photoBox.
    /// </summary>
    public DisplayModel GetDisplayModel()
    {
        return photoBox.SortOrder;
    }

    public FitMode GetFitMode()
    {
        return photoBox.FitMode;
    }

    public bool IsScaled()
    {
        return photoBox.Scaled();
    }


    public bool IsInterpolated()
    {
        return photoBox.Interpolated();
    }

    public bool IsCentred()
    {
        return photoBox.Centred();
    }

    public bool IsImageOpen()
    {
        return photoBox.ImageOpen();
    }

    public bool IsSmoothed()
    {
        return photoBox.Smoothed();
    }

    public float GetOffsetX()
    {
        return photoBox.OffsetX;
    }

    public float GetOffsetY()
    {
        return photoBox.OffsetY;
    }

    public float GetScale()
    {
        return photoBox.ScaleFactor;
    }

    public float GetMinScale()
    {
        return photoBox.MinScale;
    }

    public float GetMaxScale()
    {
        return photoBox.MaxScale;
    }

    public float GetRotation()
    {
        return photoBox.Rotation;
    }

    public float GetZoomStep()
    {
        return photoBox.ZoomStep;
    }

    public float GetPanX()
    {
        return photoBox.PanX;
    }

    public float GetPanY()
    {
        return photoBox.PanY;
    }

    public bool IsAtScaleLimit()
    {
        return photoBox.IsAtScaleLimit();
    }

    public float GetRenderedWidth()
    {
        return photoBox.RenderedWidth;
    }

    public float GetRenderedHeight()
    {
        return photoBox.RenderedHeight;
    }

    public float GetBrightness()
    {
        return photoBox.Brightness;
    }

    public float GetContrast()
    {
        return photoBox.Contrast;
    }

    public float GetSaturation()
    {
        return photoBox.Saturation;
    }

    public float GetGamma()
    {
        return photoBox.Gamma;
    }

    public PhotoMetadata GetMetadata()
    {
        return photoBox.Metadata;
    }

    public float GetDisplayScale()
    {
        return photoBox.DisplayScale();
    }

    public bool IsAutoFit()
    {
        return photoBox.AutoFit();
    }

    public int GetCurrentIndex()
    {
        return photoBox.CurrentIndex;
    }

    public int GetTotalCount()
    {
        return photoBox.TotalCount;
    }

    public int GetPageIndex()
    {
        return photoBox.PageIndex;
    }

    public float GetOpacity()
    {
        return photoBox.Opacity;
    }

    public Color GetForeColor()
    {
        return photoBox.TextColor;
    }

    public Color GetBackColor()
    {
        return photoBox.BackgroundColor;
    }

    public Color GetBorderColor()
    {
        return photoBox.BorderColor;
    }

    /// <summary>
    /// The static constructor creates the instance before first use, so every caller gets the same
    /// object.
    /// </summary>
    public static ImageViewerHost GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Nothing is validated here, so a null argument only shows up later, when the members that use
    /// it fail or skip their work.
    /// </summary>
    public void Initialize(MainForm form, DockLayout layout, FolderBrowserForm browser, PhotoBoxControl box, EventRelay relay)
    {
        mainForm = form;
        dockLayout = layout;
        folderBrowser = browser;
        photoBox = box;
        eventRelay = relay;
    }


    /// <summary>
    /// Process key pressed
    /// </summary>
    /// <param name="keyData"></param>
    public void HandleKey(Keys keyData)
    {
        // Modifier flags live in the high bits of Keys, so Control+Z and Control+A compare greater
        // than F7 and land here. Any other key above F7, modified or not, returns without action.
        if (keyData > Keys.F7)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.Z:
                    photoBox.UndoStep();
                    return;
                case Keys.Control | Keys.A:
                    photoBox.SelectAllText();
                    return;
            }

            return;
        }

        // F6 and F7 are tested only after larger values are filtered out, and keys below F6 fall
        // through with no effect.
        if (keyData == Keys.F6)
        {
            photoBox.StepFitMode();
            return;
        }

        if (keyData == Keys.F7)
        {
            photoBox.StepSortOrder();
        }
    }

    public void ShowStatus(string text)
    {
        mainForm.SetStatusText(text);
    }

    public void ShowMessage(string text)
    {
        mainForm.SetStatusInfoText(text);
    }

    public void ShowProgress(int value)
    {
        mainForm.SetProgress(value);
    }

    /// <summary>
    /// Alias of LoadImageFile that returns its result unchanged.
    /// </summary>
    public bool TryLoadImage(string path)
    {
        return LoadImageFile(path);
    }

    public void NavigateTo(string path)
    {
        folderBrowser.NavigateTo(path);
    }

    public void RefreshNavigation()
    {
        folderBrowser.ReloadTree();
    }


    /// <summary>
    /// This is the MAIN action that user chose to view a file.
    /// We need to do: load -> validate -> staging -> show
    /// </summary>
    /// <param name="path"></param>
    public bool LoadImageFile(string path)
    {
        // Width and height start at zero, so a failed or throwing header parse leaves them at 0.
        // That passes the 16384 check below and leaves size limits to the checks after decoding.
        float parseTime = 0f;
        int width = 0;
        int height = 0;
        var stopwatch = new Stopwatch();

        // read the dimensions from the file header first
        try
        {
            stopwatch.Restart();
            // The parse result is disposed once width and height are copied. A nonzero Error keeps
            // the size and the parse time at 0.
            using (var info = ImageInfoWrapper.ParseFile(path))
            {
                stopwatch.Stop();
                if (info.Error == 0)
                {
                    width = (int)info.Width;
                    height = (int)info.Height;
                    parseTime = ElapsedMs(stopwatch);
                }
                else
                {
                    parseTime = 0f;
                }
            }
        }
        catch
        {
            parseTime = 0f;
        }

        // Either side over 16384 rejects the file: the panel is cleared and the status reports the
        // parse time and header size. For example, 20000 x 3000 fails on width alone.
        if (width > 16384 || height > 16384)
        {
            ShowImage(null, null, null);
            ReportOversize(StringResources.p(722672423), parseTime, width, height);
            return false;
        }

        // A panel is created on demand so that later calls through GetImageItem have a target. It
        // gets a default title and the theme background before being passed to dockLayout.Open.
        if (GetImageItem() == null)
        {
            var item = new ImageItem();
            item.Caption = StringResources.p(722672327);
            item.BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
            dockLayout.Open(item);
        }

        // This check comes after panel creation, so a panel exists and is cleared back to its
        // default title. The header parse above has already run on the empty path, and its failure
        // was absorbed.
        if (string.IsNullOrEmpty(path))
        {
            GetImageItem().ShowImage(null, null, null);
            GetImageItem().Caption = StringResources.p(722672327);
            return false;
        }

        // file does not exist
        if (!File.Exists(path))
        {
            MessageBoxForm.ShowWarning(StringResources.p(722672376), StringResources.p(722672143), MessageOptions.None);
            ShowImage(null, null, null);
            return false;
        }

        // Recorded before decoding, so a later call for another file overwrites it and this call
        // can tell that it has been superseded.
        BackupFilePath = path;

        // correct ext
        var ext = Path.GetExtension(path);

        // These flags keep the decoded image's properties in step with its EXIF profile and TIFF
        // properties before AutoOrient runs below.
        var settings = new MagickReadSettings
        {
            SyncImageWithExifProfile = true,
            SyncImageWithTiffProperties = true
        };

        // Extensions are compared without regard to case, and at most one of these format branches
        // applies.
        if (ext.Equals(StringResources.p(722672130), StringComparison.OrdinalIgnoreCase))
        {
            settings.BackgroundColor = MagickColors.Transparent;
            settings.SetDefine(StringResources.p(722672185), StringResources.p(722672222));
        }
        else if (ext.Equals(StringResources.p(722672213), StringComparison.OrdinalIgnoreCase)
            || ext.Equals(StringResources.p(722672201), StringComparison.OrdinalIgnoreCase))
        {
            settings.SetDefines(new HeicReadDefines
            {
                PreserveOrientation = false,
                DepthImage = true
            });
        }
        else if (ext.Equals(StringResources.p(722672253), StringComparison.OrdinalIgnoreCase))
        {
            settings.SetDefines(new Jp2ReadDefines
            {
                QualityLayers = 100
            });
        }
        else if (ext.Equals(StringResources.p(722672240), StringComparison.OrdinalIgnoreCase)
            || ext.Equals(StringResources.p(722672231), StringComparison.OrdinalIgnoreCase))
        {
            settings.SetDefines(new TiffReadDefines
            {
                IgnoreTags = new[]
                {
                    StringResources.p(722671003),
                    StringResources.p(722670991),
                    StringResources.p(722670979),
                    StringResources.p(722671031),
                    StringResources.p(722671019),
                    StringResources.p(722671071),
                    StringResources.p(722671059)
                }
            });
        }

        // The BMP and DNG defines are added for every file, whatever its extension. Magick.NET
        // scopes defines to their format, so they only matter when that coder reads the file.
        settings.SetDefines(new BmpReadDefines
        {
            IgnoreFileSize = true
        });
        settings.SetDefines(new DngReadDefines
        {
            UseCameraWhiteBalance = true,
            OutputColor = DngOutputColor.SRGB,
            ReadThumbnail = true
        });

        // Stays false on every error path. The early returns for superseded requests return true
        // instead.
        var loaded = false;

        try
        {
            // wait for the previous image to be released
            var waitCount = 0;
            // This loop blocks the calling thread, polling every 50 ms while ImageItem.IsReleasing()
            // is true. The status shows waitCount / 4, so after 12 polls it shows 3. Once waitCount
            // passes 500, about 25 seconds of sleeping, ImageItem.ReleaseNow() is called on each
            // further poll until the loop ends.
            while (ImageItem.IsReleasing())
            {
                ShowStatus(StringResources.p(722671047) + (waitCount / 4));
                Thread.Sleep(50);
                if (waitCount++ > 500)
                {
                    ImageItem.ReleaseNow();
                }
            }

            // a newer file was requested meanwhile
            if (BackupFilePath != path)
            {
                // A newer call owns the panel, so this one neither shows an image nor reports an
                // error.
                return true;
            }

            ShowStatus(StringResources.p(722670866));
            var fileName = Path.GetFileName(path);
            ShowMessage(StringResources.p(722670907) + fileName);
            ShowProgress(10);

            stopwatch.Restart();
            var image = new MagickImage();
            image.Read(path, settings);

            // Estimates four bytes per pixel from the stored size. The 0.98 factor puts the limit
            // at about 2,104,533,975 bytes, so 30000 x 20000 (2,400,000,000) is refused while
            // 16384 x 16384 (1,073,741,824) passes.
            if ((long)image.BaseWidth * image.BaseHeight * 4L > int.MaxValue * 0.98)
            {
                image.Dispose();
                ShowImage(null, null, null);
                ReportOversize(StringResources.p(722670890), parseTime, (int)image.BaseWidth, (int)image.BaseHeight);
                return false;
            }

            // Orientation is applied before the details are read, so the recorded size and the
            // 16384 check below describe the image as displayed. For example, a 3000 x 4000 image
            // with a quarter-turn orientation is recorded as 4000 x 3000.
            image.AutoOrient();
            ShowProgress(40);

            // Checked again after the decode, the slowest step, so a stale image is never shown.
            if (BackupFilePath != path)
            {
                image.Dispose();
                return true;
            }

            // Thumbnail generation is off here, so only the format, size, density, colour,
            // compression and profile fields are filled. The file size is added from the file
            // system afterwards.
            ReadImageDetails(image, false, out var details);
            // The density is overwritten after ReadImageDetails runs, so the details keep the
            // file's density and the image is shown at 96.
            image.Density = new Density(96, 96);
            stopwatch.Stop();
            var decodeTime = ElapsedMs(stopwatch);
            details.Filesize = new FileInfo(path).Length;
            ShowProgress(50);

            // Repeats the 16384 limit on the decoded, oriented size. This catches files whose
            // header could not be parsed and whose size was left at 0.
            if (details.OriWidth > 16384 || details.OriHeight > 16384)
            {
                image.Dispose();
                ShowImage(null, null, null);
                ReportOversize(StringResources.p(722672423), parseTime, (int)details.OriWidth, (int)details.OriHeight);
                return false;
            }

            if (BackupFilePath != path)
            {
                image.Dispose();
                return true;
            }

            // Render time covers showing the image and applying the zoom modes. ApplyFitMode(true)
            // already ends on ScaleToWidth, so the next call sets the same mode again.
            ShowStatus(StringResources.p(722670953));
            stopwatch.Restart();
            ShowImage(path, image, details);
            ApplyFitMode(true);
            SetZoomMode(ZoomMode.ScaleToWidth);
            var renderTime = ElapsedMs(stopwatch);

            // The three timings share one format string and are joined with fixed resource
            // fragments in the order parse, decode, render.
            var timeFormat = StringResources.p(722672256);
            ShowStatus(StringResources.p(722670780) + parseTime.ToString(timeFormat)
                + StringResources.p(722670759) + decodeTime.ToString(timeFormat)
                + StringResources.p(722670804) + renderTime.ToString(timeFormat)
                + StringResources.p(722670789));

            // The panel title switches to the file name only after a successful show; the error
            // paths leave the title as it was.
            GetImageItem().Caption = fileName;
            loaded = true;
        }
        catch (MagickDelegateErrorException ex)
        {
            // For a Magick.NET delegate error, only the first word of the message is shown.
            // Status, message and progress are reset and the panel is cleared.
            ShowStatus(StringResources.p(722670836));
            ShowMessage(string.Empty);
            ShowProgress(0);
            MessageBoxForm.ShowWarning(StringResources.p(722670817) + ex.Message.Split(' ')[0], StringResources.p(722672143), MessageOptions.None);
            ShowImage(null, null, null);
        }
        catch (Exception ex)
        {
            // Any other failure shows the full exception message, with the same reset and clear,
            // and loaded stays false.
            ShowStatus(StringResources.p(722670602));
            ShowMessage(string.Empty);
            ShowProgress(0);
            MessageBoxForm.ShowWarning(StringResources.p(722670641) + ex.Message, StringResources.p(722672143), MessageOptions.None);
            ShowImage(null, null, null);
        }

        return loaded;
    }

    private static float ElapsedMs(Stopwatch stopwatch)
    {
        // Converts raw ticks to milliseconds. With a Frequency of 10,000,000 ticks per second,
        // 25,000 ticks gives 2.5 ms.
        return stopwatch.ElapsedTicks * 1000f / Stopwatch.Frequency;
    }

    private void ReportOversize(string prefix, float elapsed, int width, int height)
    {
        // The status carries the prefix and the parse time, the message line carries width and
        // height, and progress resets to 0. Both the header check and the post-decode checks use
        // this.
        ShowStatus(prefix + elapsed.ToString(StringResources.p(722672256)) + StringResources.p(722672313));
        ShowMessage(StringResources.p(722672302) + width + StringResources.p(722672343) + height + StringResources.p(722672335));
        ShowProgress(0);
    }

    public void Broadcast(INodeCollection<ExplorerNode> nodes)
    {
        // Forwards to eventRelay.ShowNodes only when a relay was supplied; otherwise the call does
        // nothing.
        eventRelay?.ShowNodes(nodes);
    }

    public void SetImageDetails(ImageDetailInfo details)
    {
        photoBox.ShowDetails(details);
    }

    private static void ReadImageDetails(MagickImage image, bool withThumbnail, out ImageDetailInfo details)
    {
        // Normalises density to pixels per inch on the image passed in. This lets the Ori density
        // fields share one unit and OriDensityUnits be set to PixelsPerInch unconditionally.
        if (image.Density.Units != DensityUnit.PixelsPerInch)
        {
            image.Density = image.Density.ChangeUnits(DensityUnit.PixelsPerInch);
        }

        details = new ImageDetailInfo
        {
            OriFormat = image.Format,
            OriWidth = image.Width,
            OriHeight = image.Height,
            OriDensityX = image.Density.X,
            OriDensityY = image.Density.Y,
            OriDensityUnits = DensityUnit.PixelsPerInch,
            OriHasAlpha = image.HasAlpha,
            OriChannelCount = image.ChannelCount,
            OriColorType = image.ColorType,
            OriColorDepth = image.Depth,
            OriColorSpace = image.ColorSpace,
            OriQuality = image.Quality
        };

        // Each axis is defaulted on its own, so X 0 and Y 72 becomes 96 and 72.
        if (details.OriDensityX == 0)
        {
            details.OriDensityX = 96;
        }
        if (details.OriDensityY == 0)
        {
            details.OriDensityY = 96;
        }

        // Undefined compression is recorded as NoCompression so the field always holds a concrete
        // method.
        if (image.Compression != CompressionMethod.Undefined)
        {
            details.OriCompress = image.Compression;
        }
        else
        {
            details.OriCompress = CompressionMethod.NoCompression;
        }

        // For WebP, quality replaces the result above: quality 100 is recorded as NoCompression,
        // and any other quality, such as 80, as WebP.
        if (details.OriFormat == MagickFormat.WebP)
        {
            details.OriCompress = image.Quality == 100
                ? CompressionMethod.NoCompression
                : CompressionMethod.WebP;
        }

        // A failure reading either profile is swallowed and leaves that field at its default, so
        // an unreadable profile does not stop loading.
        try
        {
            details.OriColorProfile = image.GetColorProfile();
        }
        catch
        {
        }

        try
        {
            details.OriExifProfile = image.GetExifProfile();
        }
        catch
        {
        }

        // An embedded EXIF thumbnail is kept only when both sides exceed 2 pixels. A smaller one
        // is disposed and cleared so that the fallback below runs.
        if (withThumbnail && details.OriExifProfile != null)
        {
            details.OriThumbnail = details.OriExifProfile.ThumbnailLength > 0 ? new MagickImage(details.OriExifProfile.ToByteArray(), (uint)details.OriExifProfile.ThumbnailOffset, (uint)details.OriExifProfile.ThumbnailLength) : null;
            if (details.OriThumbnail != null && details.OriThumbnail.Width > 2 && details.OriThumbnail.Height > 2)
            {
                details.OriThumbnail.AutoOrient();
                details.hasEmbeddedThumbnail = true;
            }
            else
            {
                details.OriThumbnail?.Dispose();
                details.OriThumbnail = null;
            }
        }

        // The fallback clones the full image and shrinks the clone to fit within 150 x 150, so
        // 3000 x 2000 becomes 150 x 100; the source image is not resized.
        if (withThumbnail && details.OriThumbnail == null)
        {
            details.OriThumbnail = image.Clone();
            details.OriThumbnail.Quality = 100;
            details.OriThumbnail.Thumbnail(150, 150);
            details.OriThumbnail.AutoOrient();
        }
    }

    public void ShowImage(string path, MagickImage image, ImageDetailInfo details)
    {
        // Passing nulls clears the panel; with no active panel the call is skipped. The photo box
        // shows the same details, or none.
        GetImageItem()?.ShowImage(path, image, details);
        SetImageDetails(details);
    }

    /// <summary>
    /// Returns null when no panel is active; otherwise returns what item.GetPanelZoom gives for the index.
    /// </summary>
    public float? GetPanelZoom(int index)
    {
        var item = GetImageItem();
        if (item == null)
            return null;

        return item.GetPanelZoom(index);
    }

    /// <summary>
    /// Maps the fit mode to a zoom mode and treats any unmatched value as Fill. When fitWidth is
    /// true, ScaleToWidth replaces the mapped mode, so the switch only has a lasting effect when
    /// fitWidth is false.
    /// </summary>
    public void ApplyFitMode(bool fitWidth)
    {
        switch (GetFitMode())
        {
            case FitMode.Fill:
                SetZoomMode(ZoomMode.ScaleToFill);
                break;
            case FitMode.Height:
                SetZoomMode(ZoomMode.ScaleToHeight);
                break;
            case FitMode.Fit:
                SetZoomMode(ZoomMode.ScaleToFit);
                break;
            default:
                SetZoomMode(ZoomMode.ScaleToFill);
                break;
        }

        if (fitWidth)
        {
            SetZoomMode(ZoomMode.ScaleToWidth);
        }
    }

    public void SetZoomMode(ZoomMode mode)
    {
        GetImageItem()?.SetZoomMode(mode);
    }

    /// <summary>
    /// From here on, members that use ?. do nothing before Initialize or when no panel is active.
    /// </summary>
    public void SetZoomLevel(int level, float? factor)
    {
        photoBox?.SetZoomLevel(level, factor);
    }

    public void PreviousPage()
    {
        GetImageItem()?.PreviousPage();
    }

    public void NextPage()
    {
        GetImageItem()?.NextPage();
    }

    public void SetPageIndex(int index)
    {
        GetImageItem()?.SetPageIndex(index);
    }

    public void SetPanelText(string text)
    {
        GetImageItem()?.SetPanelText(text);
    }

    public void SetViewFlags(bool first, bool second)
    {
        photoBox?.SetViewFlags(first, second);
    }

    public void SetSmoothing(bool value)
    {
        photoBox?.Smoothed(value);
    }

    public void SetAutoFit(bool value)
    {
        photoBox?.AutoFit(value);
    }

    public void SetCenter(bool value)
    {
        photoBox?.Centred(value);
    }

    public void SetFlipMode(bool horizontal, bool vertical)
    {
        photoBox?.SetFlipMode(horizontal, vertical);
    }

    public void SetInterpolation(bool value)
    {
        photoBox?.Interpolated(value);
    }

    public void SetImageOpen(bool value)
    {
        photoBox?.ImageOpen(value);
    }

    public void ShowPanelText(string text, bool visible)
    {
        GetImageItem()?.ShowPanelText(text, visible);
    }

    public void ResetStatus()
    {
        mainForm.UpdateStatusText();
    }

    public void SetScaled(bool value)
    {
        photoBox?.Scaled(value);
    }

    public void ShowPanel()
    {
        GetImageItem()?.ShowPanel();
    }

    public void HidePanel()
    {
        GetImageItem()?.HidePanel();
    }

    public bool IsPanelVisible()
    {
        if (GetImageItem() == null)
            return false;

        // Returns false instead of throwing when no panel is active.
        return GetImageItem().IsPanelVisible();
    }

    public void ClosePanel()
    {
        GetImageItem()?.ClosePanel();
    }

    public void ApplyEffect(ImageEffect.EffectType effect)
    {
        GetImageItem()?.ApplyEffect(effect);
    }

    internal void SetPanelVisible(bool visible)
    {
        GetImageItem()?.SetPanelVisible(visible);
    }


    /// <summary>
    /// Get a text for image size
    /// </summary>
    /// <param name="size"></param>
    /// <returns></returns>
    public string FormatFileSize(long size)
    {
        // Uses binary units: 1536 becomes "1.50 KB" and 5,242,880 becomes "5.00 MB". Values under
        // 1024, including 0 and negatives, print as plain bytes.
        double kb = 1024;
        // 0 - 1023 Bytes
        if (size < kb)
        { return size.ToString() + " B"; }
        // 1kb - 1023 KB
        else if (size < Math.Pow(kb, 2))
        { return (size / kb).ToString("0.00") + " KB"; }
        // 1mb - 1023 MB
        else if (size < Math.Pow(kb, 3))
        { return (size / Math.Pow(kb, 2)).ToString("0.00") + " MB"; }
        // 1gb - 1023 GB
        else if (size < Math.Pow(kb, 4))
        { return (size / Math.Pow(kb, 3)).ToString("0.00") + " GB"; }
        // >= 1Tb ~ 1024 GB
        else
            return (size / Math.Pow(kb, 4)).ToString("0.00") + " TB";
    }
    #endregion //Public methods



    #region Generate thumbnail from file
    /// <summary>
    /// Proccess image file to make a thumbnail
    /// </summary>
    /// <param name="srcFile"></param>
    /// <param name="w"></param>
    /// <param name="h"></param>
    /// <param name="csMode"></param>
    /// <returns></returns>
    public async Task<ProcessImageResult> ProcessImageAsync(string srcFile, int w, int h, CropScaleMode csMode)
    {
        // Runs on the thread pool so that resizing stays off the UI thread. A blank source path,
        // or any exception, yields null instead of a result.
        return await Task.Run(()=> {
            if (string.IsNullOrWhiteSpace(srcFile)) return null;

            // get dest filename
            var dir = Path.GetDirectoryName(srcFile);
            var fileName = Path.GetFileNameWithoutExtension(srcFile);
            var fileExt = Path.GetExtension(srcFile);
            // The output goes beside the source with .tmp inserted before the extension, so
            // photo.jpg becomes photo.tmp.jpg in the same folder.
            var dstFileName = fileName + ".tmp";
            var dstFile = $"{dir}{Path.DirectorySeparatorChar}{dstFileName}{fileExt}";

            try {
                // new process image setting object
                var setting = new ProcessImageSettings
                {
                    ColorProfileMode = ColorProfileMode.Preserve,
                    OrientationMode = OrientationMode.Preserve,
                    ResizeMode = csMode,
                    Width = w,
                    Height = h,
                    HybridMode = HybridScaleMode.Turbo
                };

                return MagicImageProcessor.ProcessImage(srcFile, dstFile, setting);
            }
            catch
            {
            }

            return null;
        });
    }
    #endregion Generate thumbnail from file




    #region Optimize lossless
    /// <summary>
    /// Checks whether the file can be compressed losslessly.
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public bool IsLosslessSupported(string filePath)
    {
        // Blank paths are rejected before any optimizer is built; otherwise the answer comes from
        // ImageOptimizer.IsSupported for that path.
        if (string.IsNullOrWhiteSpace(filePath))
            return false;

        var optimizer = new ImageOptimizer
        {
            OptimalCompression = true
        };

        return optimizer.IsSupported(filePath);
    }


    /// <summary>
    /// Saves an optimized version of the current image.
    /// </summary>
    /// <returns></returns>
    public async Task<(bool, string)> TryLosslessCompressAsync(string filePath)
    {
        // get image info
        var file = new FileInfo(filePath);
        // The length is read before compression so that the saving can be measured afterwards.
        var fileLength = file.Length;

        // create a new instance of Optimizer
        var optimizer = new ImageOptimizer
        {
            OptimalCompression = true
        };


        // no need to optimize
        if (!optimizer.IsSupported(file))
        {
            // Unsupported formats return at once with no saving text and no background task.
            return (false, string.Empty);
        }


        // create a task to reduce load for the GUI thread
        var (result, _) = await Task.Run(() =>
        {
            // An exception is caught here and leaves compressed false, so a failure comes back as
            // a false result.
            var compressed = false;
            var error = string.Empty;

            try
            {
                compressed = optimizer.LosslessCompress(file);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return (compressed, error);
        });

        // The saving text stays empty unless compression succeeded and the file got smaller. For
        // example, 2,097,152 bytes shrinking to 1,572,864 reports "512.00 KB".
        var savedValue = string.Empty;

        // get the optimized file size
        if (result)
        {
            var optimizedLength = file.Length;

            if (optimizedLength < fileLength)
            {
                // save the text information
                savedValue = FormatFileSize(fileLength - optimizedLength);
            }
        }

        // Returns whether compression ran, plus either the formatted saving or an empty string.
        return (result, savedValue);
    }
    #endregion //Optimize lossless
}
