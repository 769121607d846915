using System.Drawing;
using Xunit;

public class ThemeTests
{
	[Fact]
	public void SwitchingThemeCallsEveryHandlerAndRecoloursThePalette()
	{
		int calls = 0;
		ThemeManager.AddThemeChangedHandler(() => calls++);
		ThemeManager.AddThemeChangedHandler(() => calls++);
		ThemeManager.SetTheme(new LightTheme());
		Color light = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
		calls = 0;
		ThemeManager.SetTheme(new DarkTheme());
		Assert.Equal(2, calls);
		Color dark = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
		Assert.NotEqual(light, dark);
		Assert.True(ThemeManager.GetCurrent().GetPalette().GetTextColor().GetBrightness() > ThemeManager.GetCurrent().GetPalette().GetBackgroundColor().GetBrightness());
		ThemeManager.SetTheme(new LightTheme());
	}
}
