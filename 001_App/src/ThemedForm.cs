/*
 * A form in the current theme's window colours, recoloured and repainted when the theme changes.
 */
using System.Windows.Forms;

public class ThemedForm : Form
{
	public ThemedForm()
	{
		ApplyTheme();
		ThemeManager.AddThemeChangedHandler(ApplyTheme);
	}

	private void ApplyTheme()
	{
		base.BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
		base.ForeColor = ThemeManager.GetCurrent().GetPalette().GetTextColor();
		Invalidate(true);
	}
}
