/*
 * Light theme: dark text on light greys, blue accents. The colours are set in code over the ones that
 * ThemeDefinition reads, in the palette's slot order.
 */
using System.Drawing;

public sealed class LightTheme : ThemeDefinition
{
	public LightTheme()
	{
		ColorPalette palette = GetPalette();
		palette.SetControlBackColor(Color.FromArgb(255, 255, 255));
		palette.SetPanelBackColor(Color.FromArgb(240, 240, 240));
		palette.m(Color.FromArgb(230, 230, 230));
		palette.z(Color.FromArgb(220, 220, 220));
		palette.A(Color.FromArgb(200, 200, 200));
		palette.SetRowColor(Color.FromArgb(250, 250, 250));
		palette.SetBackgroundColor(Color.FromArgb(243, 243, 243));
		palette.n(Color.FromArgb(235, 235, 235));
		palette.SetHeaderColor(Color.FromArgb(225, 228, 232));
		palette.SetBorderColor(Color.FromArgb(204, 206, 219));
		palette.SetLineColor(Color.FromArgb(160, 160, 160));
		palette.SetActiveSelectionColor(Color.FromArgb(0, 120, 215));
		palette.SetInactiveSelectionColor(Color.FromArgb(205, 220, 240));
		palette.v(Color.FromArgb(229, 241, 251));
		palette.U(Color.FromArgb(204, 232, 255));
		palette.V(Color.FromArgb(153, 209, 255));
		palette.SetSelectedTextColor(Color.FromArgb(255, 255, 255));
		palette.SetTextColor(Color.FromArgb(30, 30, 30));
		palette.SetDisabledTextColor(Color.FromArgb(160, 160, 160));
		palette.SetHoverBorderColor(Color.FromArgb(0, 120, 215));
		palette.SetHoverDotColor(Color.FromArgb(0, 120, 215));
		palette.SetPressedBorderColor(Color.FromArgb(0, 84, 153));
		palette.SetPressedDotColor(Color.FromArgb(0, 84, 153));
		palette.B(Color.FromArgb(245, 245, 245));
		palette.b(Color.FromArgb(214, 214, 214));
		palette.w(Color.FromArgb(255, 255, 255));
		palette.Y(Color.FromArgb(60, 60, 60));
		palette.H(Color.FromArgb(0, 102, 204));
		palette.d(Color.FromArgb(190, 190, 190));
		palette.G(Color.FromArgb(0, 84, 153));
		palette.r(Color.FromArgb(232, 17, 35));
		palette.SetSecondaryTextColor(Color.FromArgb(128, 128, 128));
		palette.s(Color.FromArgb(34, 139, 34));
		palette.u(Color.FromArgb(0, 192, 0));
	}
}
