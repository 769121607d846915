/*
 * The side panel on the right that holds the view settings the viewer reads and lists the details
 * of the shown image. lt (the folder tree's sort order) and lu (the fit mode) come from the saved
 * settings at start and again whenever a setting changes. F6 steps the fit mode and F7 the sort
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
	public DisplayModel lt;

	public FitMode lu;

	/// <summary>
	/// The rows listed for the shown image; null when no image is shown.
	/// </summary>
	public PhotoMetadata lw;

	public int lx;
	public int ly;
	public int lz;

	public float mf;
	public float mg;
	public float mh = 1f;
	public float mj = 1f;
	public float ml = 1f;
	public float mo;
	public float mp;
	public float mq;
	public float mr;
	public float ms;
	public float mt;
	public float mu;
	public float mx;
	public float mv;
	public float mw;
	public float mb = 1f;

	/// <summary>
	/// The panel's text, back and border colours, as agh() last applied them.
	/// </summary>
	public Color mc;
	public Color md;
	public Color me;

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
		ScaleBehavior = AutoScaleBehavior.Right;
		HeaderImage = StringResources.p(722681285);
		Settings.GetInstance().PropertyChanged += Settings_PropertyChanged;
		TakeSettings();
		agh();
	}

	private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		TakeSettings();
	}

	private void TakeSettings()
	{
		lt = Settings.GetInstance().SortOrder;
		lu = Settings.GetInstance().FitMode;
		ShowText();
	}

	private void ShowText()
	{
		// Trimmed: after a closing line break Mono's SelectAll selects nothing.
		detailsBox.Text = ("Sort order: " + lt + Environment.NewLine + "Fit mode: " + lu + Environment.NewLine + Environment.NewLine + lw).TrimEnd();
	}

	/// <summary>
	/// Lists the details of the shown image; null lists none.
	/// </summary>
	public void p(ImageDetailInfo details)
	{
		lw = details == null ? null : new PhotoMetadata(details);
		ShowText();
	}

	/// <summary>
	/// The width that shows a details row of about 40 characters in the panel's font.
	/// </summary>
	public int age()
	{
		return TextRenderer.MeasureText(new string('0', 40), Font).Width + Padding.Horizontal;
	}

	public void agh()
	{
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		mc = palette.GetTextColor();
		md = palette.GetBackgroundColor();
		me = palette.GetBorderColor();
		BackColor = md;
		ForeColor = mc;
		detailsBox.BackColor = md;
		detailsBox.ForeColor = mc;
	}

	/// <summary>
	/// The panel's display scale: its screen's dots per inch over 96.
	/// </summary>
	public float agd()
	{
		using (Graphics graphics = CreateGraphics())
		{
			return graphics.DpiX / 96f;
		}
	}

	public void agf()
	{
		StepSetting("FitMode");
	}

	public void agg()
	{
		StepSetting("SortOrder");
	}

	public void agi()
	{
		if (undoSteps.Count > 0)
		{
			KeyValuePair<string, object> step = undoSteps.Pop();
			Settings.GetInstance()[step.Key] = step.Value;
			Settings.GetInstance().Save();
		}
	}

	public void agj()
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

	public bool p()
	{
		return scaled;
	}

	public void p(bool value)
	{
		scaled = value;
	}

	public bool x()
	{
		return centred;
	}

	public void x(bool value)
	{
		centred = value;
	}

	public bool m()
	{
		return interpolated;
	}

	public void m(bool value)
	{
		interpolated = value;
	}

	public bool z()
	{
		return smoothed;
	}

	public void z(bool value)
	{
		smoothed = value;
	}

	/// <summary>
	/// True while an image panel is open.
	/// </summary>
	public bool A()
	{
		return imageOpen;
	}

	public void A(bool value)
	{
		imageOpen = value;
	}

	public bool c()
	{
		return autoFit;
	}

	public void c(bool value)
	{
		autoFit = value;
	}

	/// <summary>
	/// True when the scale mh is at either end of its range, mj to ml.
	/// </summary>
	public bool E()
	{
		return mh <= mj || mh >= ml;
	}

	public void p(int level, float? factor)
	{
		zoomLevel = level;
		if (factor.HasValue)
		{
			mh = factor.Value;
		}
	}

	public void p(bool first, bool second)
	{
		firstViewFlag = first;
		secondViewFlag = second;
	}

	public void m(bool horizontal, bool vertical)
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
