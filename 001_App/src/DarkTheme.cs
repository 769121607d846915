/*
 * Dark theme: light text on near-black greys, blue accents. The colours are set in code over the ones that
 * ThemeDefinition reads, in the palette's slot order.
 */
using System.Drawing;

public sealed class DarkTheme : ThemeDefinition
{
	public DarkTheme()
	{
		ColorPalette palette = GetPalette();
		palette.SetControlBackColor(Color.FromArgb(37, 37, 38));
		palette.SetPanelBackColor(Color.FromArgb(45, 45, 48));
		palette.m(Color.FromArgb(51, 51, 55));
		palette.z(Color.FromArgb(62, 62, 66));
		palette.A(Color.FromArgb(80, 80, 80));
		palette.SetRowColor(Color.FromArgb(43, 43, 43));
		palette.SetBackgroundColor(Color.FromArgb(30, 30, 30));
		palette.n(Color.FromArgb(40, 40, 40));
		palette.SetHeaderColor(Color.FromArgb(51, 51, 55));
		palette.SetBorderColor(Color.FromArgb(67, 67, 70));
		palette.SetLineColor(Color.FromArgb(110, 110, 110));
		palette.SetActiveSelectionColor(Color.FromArgb(0, 122, 204));
		palette.SetInactiveSelectionColor(Color.FromArgb(63, 63, 70));
		palette.v(Color.FromArgb(62, 62, 64));
		palette.U(Color.FromArgb(0, 90, 158));
		palette.V(Color.FromArgb(0, 122, 204));
		palette.SetSelectedTextColor(Color.FromArgb(45, 45, 48));
		palette.SetTextColor(Color.FromArgb(241, 241, 241));
		palette.SetDisabledTextColor(Color.FromArgb(109, 109, 109));
		palette.SetHoverBorderColor(Color.FromArgb(51, 153, 255));
		palette.SetHoverDotColor(Color.FromArgb(51, 153, 255));
		palette.SetPressedBorderColor(Color.FromArgb(28, 151, 234));
		palette.SetPressedDotColor(Color.FromArgb(28, 151, 234));
		palette.B(Color.FromArgb(37, 37, 38));
		palette.b(Color.FromArgb(63, 63, 70));
		palette.w(Color.FromArgb(45, 45, 48));
		palette.Y(Color.FromArgb(220, 220, 220));
		palette.H(Color.FromArgb(86, 156, 214));
		palette.d(Color.FromArgb(85, 85, 85));
		palette.G(Color.FromArgb(28, 151, 234));
		palette.r(Color.FromArgb(232, 17, 35));
		palette.SetSecondaryTextColor(Color.FromArgb(153, 153, 153));
		palette.s(Color.FromArgb(78, 201, 78));
		palette.u(Color.FromArgb(0, 192, 0));
	}
}
