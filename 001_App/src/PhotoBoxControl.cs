/*
 * The side panel on the right that holds the view settings the viewer reads and lists the details
 * of the shown image. SortOrder (the folder tree's sort order) and FitMode (the fit mode) come from
 * the saved settings at start and again whenever a setting changes. F6 steps the fit mode and F7 the sort
 * order to the next value, saving it; Ctrl+Z undoes those steps one by one, and Ctrl+A selects the
 * whole text of the panel. The other members hold what the viewer stores and reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ImageGlass.Base;
using PMLite.Properties;

public sealed class PhotoBoxControl : BaseForm
{
	public DisplayModel SortOrder;

	public FitMode FitMode;

	/// <summary>
	/// The rows listed for the shown image; null when no image is shown.
	/// </summary>
	public PhotoMetadata Metadata;

	public int CurrentIndex;
	public int TotalCount;
	public int PageIndex;

	public float OffsetX;
	public float OffsetY;
	public float ScaleFactor = 1f;
	public float MinScale = 1f;
	public float MaxScale = 1f;
	public float Rotation;
	public float ZoomStep;
	public float PanX;
	public float PanY;
	public float RenderedWidth;
	public float RenderedHeight;
	public float Brightness;
	public float Contrast;
	public float Saturation;
	public float Gamma;
	public float Opacity = 1f;

	/// <summary>
	/// The panel's text, back and border colours, as ApplyTheme() last applied them.
	/// </summary>
	public Color TextColor;
	public Color BackgroundColor;
	public Color BorderColor;

	private bool scaled;
	private bool centred;
	private bool interpolated;
	private bool smoothed;
	private bool imageOpen;
	private bool autoFit;
	private bool firstViewFlag;
	private bool secondViewFlag;
	private bool flipHorizontal;
	private bool flipVertical;
	private int zoomLevel;

	/// <summary>
	/// The name and former value of each setting that F6 or F7 stepped, the latest on top.
	/// </summary>
	private readonly Stack<KeyValuePair<string, object>> undoSteps = new Stack<KeyValuePair<string, object>>();

	private readonly TextBox detailsBox;

	public PhotoBoxControl()
	{
		detailsBox = new TextBox
		{
			Multiline = true,
			ReadOnly = true,
			WordWrap = false,
			ScrollBars = ScrollBars.Vertical,
			BorderStyle = BorderStyle.None,
			Dock = DockStyle.Fill
		};
		Controls.Add(detailsBox);
		DockSide = AutoScaleBehavior.Right;
		Caption = StringResources.p(722681285);
		Settings.GetInstance().PropertyChanged += Settings_PropertyChanged;
		TakeSettings();
		ApplyTheme();
	}

	private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		TakeSettings();
	}

	private void TakeSettings()
	{
		SortOrder = Settings.GetInstance().SortOrder;
		FitMode = Settings.GetInstance().FitMode;
		ShowText();
	}

	private void ShowText()
	{
		// Trimmed: after a closing line break Mono's SelectAll selects nothing.
		detailsBox.Text = ("Sort order: " + SortOrder + Environment.NewLine + "Fit mode: " + FitMode + Environment.NewLine + Environment.NewLine + Metadata).TrimEnd();
	}

	/// <summary>
	/// Lists the details of the shown image; null lists none.
	/// </summary>
	public void ShowDetails(ImageDetailInfo details)
	{
		Metadata = details == null ? null : new PhotoMetadata(details);
		ShowText();
	}

	/// <summary>
	/// The width that shows a details row of about 40 characters in the panel's font.
	/// </summary>
	public int PreferredWidth()
	{
		return TextRenderer.MeasureText(new string('0', 40), Font).Width + Padding.Horizontal;
	}

	public void ApplyTheme()
	{
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		TextColor = palette.GetTextColor();
		BackgroundColor = palette.GetBackgroundColor();
		BorderColor = palette.GetBorderColor();
		BackColor = BackgroundColor;
		ForeColor = TextColor;
		detailsBox.BackColor = BackgroundColor;
		detailsBox.ForeColor = TextColor;
	}

	/// <summary>
	/// The panel's display scale: its screen's dots per inch over 96.
	/// </summary>
	public float DisplayScale()
	{
		using (Graphics graphics = CreateGraphics())
		{
			return graphics.DpiX / 96f;
		}
	}

	public void StepFitMode()
	{
		StepSetting("FitMode");
	}

	public void StepSortOrder()
	{
		StepSetting("SortOrder");
	}

	public void UndoStep()
	{
		if (undoSteps.Count > 0)
		{
			KeyValuePair<string, object> step = undoSteps.Pop();
			Settings.GetInstance()[step.Key] = step.Value;
			Settings.GetInstance().Save();
		}
	}

	public void SelectAllText()
	{
		detailsBox.Focus();
		detailsBox.SelectAll();
	}

	/// <summary>
	/// Sets the named setting to its enum's next value, the last wrapping to the first, and saves.
	/// </summary>
	private void StepSetting(string name)
	{
		object value = Settings.GetInstance()[name];
		Array values = Enum.GetValues(value.GetType());
		undoSteps.Push(new KeyValuePair<string, object>(name, value));
		Settings.GetInstance()[name] = values.GetValue((Array.IndexOf(values, value) + 1) % values.Length);
		Settings.GetInstance().Save();
	}

	public bool Scaled()
	{
		return scaled;
	}

	public void Scaled(bool value)
	{
		scaled = value;
	}

	public bool Centred()
	{
		return centred;
	}

	public void Centred(bool value)
	{
		centred = value;
	}

	public bool Interpolated()
	{
		return interpolated;
	}

	public void Interpolated(bool value)
	{
		interpolated = value;
	}

	public bool Smoothed()
	{
		return smoothed;
	}

	public void Smoothed(bool value)
	{
		smoothed = value;
	}

	/// <summary>
	/// True while an image panel is open.
	/// </summary>
	public bool ImageOpen()
	{
		return imageOpen;
	}

	public void ImageOpen(bool value)
	{
		imageOpen = value;
	}

	public bool AutoFit()
	{
		return autoFit;
	}

	public void AutoFit(bool value)
	{
		autoFit = value;
	}

	/// <summary>
	/// True when ScaleFactor is at either end of its range, MinScale to MaxScale.
	/// </summary>
	public bool IsAtScaleLimit()
	{
		return ScaleFactor <= MinScale || ScaleFactor >= MaxScale;
	}

	public void SetZoomLevel(int level, float? factor)
	{
		zoomLevel = level;
		if (factor.HasValue)
		{
			ScaleFactor = factor.Value;
		}
	}

	public void SetViewFlags(bool first, bool second)
	{
		firstViewFlag = first;
		secondViewFlag = second;
	}

	public void SetFlipMode(bool horizontal, bool vertical)
	{
		flipHorizontal = horizontal;
		flipVertical = vertical;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			Settings.GetInstance().PropertyChanged -= Settings_PropertyChanged;
		}
		base.Dispose(disposing);
	}
}
