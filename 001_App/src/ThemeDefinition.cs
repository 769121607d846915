/*
 * Sets up a default theme in three steps. It measures sample text in a 10.5-point font, fills a
 * colour palette from resource strings written as HTML colour codes, and sizes the menu spacing
 * from the measured text height. The palette and metrics objects are created once and returned by
 * their getters, so callers can adjust them afterward. The other string, int and flag fields are
 * plain stored values with no defaults set here.
 */
using System.Drawing;
using System.Windows.Forms;

public abstract class ThemeDefinition : Theme
{
	private readonly LayoutMetrics metrics;

	private readonly ColorPalette palette;

	private bool isInitialized;

	private string fontFamily;

	private string caption;

	private string title;

	private int padding;

	public ThemeDefinition()
	{
		SizeF sizeF = default(SizeF);
		// A temporary form supplies a Graphics for measuring. It is disposed once the size has
		// been read.
		Form form = new Form();
		Font font = new Font(StringResources.p(722667040), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
		using (Graphics graphics = form.CreateGraphics())
		{
			sizeF = graphics.MeasureString(StringResources.p(722667081), font);
		}
		form.Dispose();
		font.Dispose();
		// The palette and metrics must exist before the GetPalette and GetMetrics calls below,
		// which would otherwise return null.
		palette = new ColorPalette();
		metrics = new LayoutMetrics();
		// Each entry is parsed with ColorTranslator.FromHtml, so a malformed resource string
		// throws here and stops construction. Some resource ids repeat, so those palette slots
		// share one colour.
		GetPalette().SetControlBackColor(ColorTranslator.FromHtml(StringResources.p(722667132)));
		GetPalette().SetPanelBackColor(ColorTranslator.FromHtml(StringResources.p(722667118)));
		GetPalette().m(ColorTranslator.FromHtml(StringResources.p(722667104)));
		GetPalette().z(ColorTranslator.FromHtml(StringResources.p(722665874)));
		GetPalette().A(ColorTranslator.FromHtml(StringResources.p(722665860)));
		GetPalette().SetRowColor(ColorTranslator.FromHtml(StringResources.p(722665910)));
		GetPalette().SetBackgroundColor(ColorTranslator.FromHtml(StringResources.p(722665896)));
		GetPalette().n(ColorTranslator.FromHtml(StringResources.p(722665910)));
		GetPalette().SetHeaderColor(ColorTranslator.FromHtml(StringResources.p(722665860)));
		GetPalette().SetBorderColor(ColorTranslator.FromHtml(StringResources.p(722665946)));
		GetPalette().SetLineColor(ColorTranslator.FromHtml(StringResources.p(722665932)));
		GetPalette().SetActiveSelectionColor(ColorTranslator.FromHtml(StringResources.p(722665982)));
		GetPalette().SetInactiveSelectionColor(ColorTranslator.FromHtml(StringResources.p(722665968)));
		GetPalette().v(ColorTranslator.FromHtml(StringResources.p(722665954)));
		GetPalette().U(ColorTranslator.FromHtml(StringResources.p(722665748)));
		GetPalette().V(ColorTranslator.FromHtml(StringResources.p(722665734)));
		GetPalette().SetSelectedTextColor(ColorTranslator.FromHtml(StringResources.p(722665784)));
		GetPalette().SetTextColor(ColorTranslator.FromHtml(StringResources.p(722666892)));
		GetPalette().SetDisabledTextColor(ColorTranslator.FromHtml(StringResources.p(722665770)));
		GetPalette().SetHoverBorderColor(ColorTranslator.FromHtml(StringResources.p(722665820)));
		GetPalette().SetHoverDotColor(ColorTranslator.FromHtml(StringResources.p(722665874)));
		GetPalette().SetPressedBorderColor(ColorTranslator.FromHtml(StringResources.p(722665806)));
		GetPalette().SetPressedDotColor(ColorTranslator.FromHtml(StringResources.p(722665792)));
		GetPalette().B(ColorTranslator.FromHtml(StringResources.p(722665842)));
		GetPalette().b(ColorTranslator.FromHtml(StringResources.p(722665828)));
		GetPalette().w(ColorTranslator.FromHtml(StringResources.p(722665622)));
		GetPalette().Y(ColorTranslator.FromHtml(StringResources.p(722665608)));
		GetPalette().H(ColorTranslator.FromHtml(StringResources.p(722665658)));
		GetPalette().d(ColorTranslator.FromHtml(StringResources.p(722665644)));
		GetPalette().G(ColorTranslator.FromHtml(StringResources.p(722665806)));
		GetPalette().r(ColorTranslator.FromHtml(StringResources.p(722665694)));
		// The last three colours are fixed in code and not read from resources.
		GetPalette().SetSecondaryTextColor(Color.Gray);
		GetPalette().s(Color.ForestGreen);
		GetPalette().u(Color.FromArgb(0, 192, 0));
		// The first four metrics take the DefaultLayoutMetrics values. The rest scale with the
		// measured text height and are truncated to int. With a height of 20, the separator height
		// and arrow offset become 12 and the other three values become 24.
		GetMetrics().SetMenuPadding(DefaultLayoutMetrics.MenuPadding);
		GetMetrics().SetItemHeight(DefaultLayoutMetrics.ItemHeight);
		GetMetrics().SetIconSize(DefaultLayoutMetrics.IconSize);
		GetMetrics().SetTextOffset(DefaultLayoutMetrics.TextOffset);
		GetMetrics().SetSeparatorHeight((int)(sizeF.Height * 0.6));
		GetMetrics().SetArrowOffset((int)(sizeF.Height * 0.6));
		GetMetrics().SetMinWidth((int)(sizeF.Height + 4f));
		GetMetrics().SetShadowSize((int)(sizeF.Height + 4f));
		GetMetrics().SetExtraSpace((int)(sizeF.Height + 4f));
	}

	public LayoutMetrics GetMetrics()
	{
		return metrics;
	}

	public ColorPalette GetPalette()
	{
		return palette;
	}

	public FillMode GetFillMode()
	{
		// Always returns the enum's default value; no field backs it.
		return default(FillMode);
	}

	public bool GetIsInitialized()
	{
		return isInitialized;
	}

	public void SetIsInitialized(bool value)
	{
		isInitialized = value;
	}

	public string GetFontFamily()
	{
		return fontFamily;
	}

	public void SetFontFamily(string value)
	{
		fontFamily = value;
	}

	public string GetCaption()
	{
		return caption;
	}

	public void SetCaption(string value)
	{
		caption = value;
	}

	public string GetTitle()
	{
		return title;
	}

	public void SetTitle(string value)
	{
		title = value;
	}

	public int GetPadding()
	{
		return padding;
	}

	public void SetPadding(int value)
	{
		padding = value;
	}
}
