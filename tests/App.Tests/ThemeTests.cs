using System.Drawing;
using Xunit;

public class ThemeTests
{
	[Fact]
	public void SwitchingThemeCallsEveryHandlerAndRecoloursEveryPaletteName()
	{
		int calls = 0;
		ThemeManager.p(new ThemeManager.ThemeChangedHandler(() => calls++));
		ThemeManager.AddThemeChangedHandler(() => calls++);
		ThemeManager.p(new LightTheme());
		Color light = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
		calls = 0;
		ThemeManager.p(new DarkTheme());
		Assert.Equal(2, calls);
		Color dark = ThemeManager.p().omV3fp().GetBackgroundColor();
		Assert.NotEqual(light, dark);
		Assert.Equal(dark, ThemeManager.GetInstance().GetPalette().GetBackgroundColor());
		Assert.Equal(dark, ThemeManager.Current().Colors().GetBackgroundColor());
		Assert.Equal(dark, ThemeManager.GetTheme().GetListColors().GetBackgroundColor());
		Assert.True(ThemeManager.p().omV3fp().GetTextColor().GetBrightness() > ThemeManager.p().omV3fp().GetBackgroundColor().GetBrightness());
		ThemeManager.p(new LightTheme());
	}
}
