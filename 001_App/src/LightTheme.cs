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
		palette.p(Color.FromArgb(255, 255, 255));
		palette.x(Color.FromArgb(240, 240, 240));
		palette.m(Color.FromArgb(230, 230, 230));
		palette.z(Color.FromArgb(220, 220, 220));
		palette.A(Color.FromArgb(200, 200, 200));
		palette.c(Color.FromArgb(250, 250, 250));
		palette.E(Color.FromArgb(243, 243, 243));
		palette.n(Color.FromArgb(235, 235, 235));
		palette.O(Color.FromArgb(225, 228, 232));
		palette.K(Color.FromArgb(204, 206, 219));
		palette.L(Color.FromArgb(160, 160, 160));
		palette.f(Color.FromArgb(0, 120, 215));
		palette.q(Color.FromArgb(205, 220, 240));
		palette.v(Color.FromArgb(229, 241, 251));
		palette.U(Color.FromArgb(204, 232, 255));
		palette.V(Color.FromArgb(153, 209, 255));
		palette.W(Color.FromArgb(255, 255, 255));
		palette.T(Color.FromArgb(30, 30, 30));
		palette.X(Color.FromArgb(160, 160, 160));
		palette.J(Color.FromArgb(0, 120, 215));
		palette.l(Color.FromArgb(0, 120, 215));
		palette.y(Color.FromArgb(0, 84, 153));
		palette.I(Color.FromArgb(0, 84, 153));
		palette.B(Color.FromArgb(245, 245, 245));
		palette.b(Color.FromArgb(214, 214, 214));
		palette.w(Color.FromArgb(255, 255, 255));
		palette.Y(Color.FromArgb(60, 60, 60));
		palette.H(Color.FromArgb(0, 102, 204));
		palette.d(Color.FromArgb(190, 190, 190));
		palette.G(Color.FromArgb(0, 84, 153));
		palette.r(Color.FromArgb(232, 17, 35));
		palette.g(Color.FromArgb(128, 128, 128));
		palette.s(Color.FromArgb(34, 139, 34));
		palette.u(Color.FromArgb(0, 192, 0));
	}
}
