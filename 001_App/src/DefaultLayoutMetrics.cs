/// <summary>
/// Static defaults for six menu spacing values, matching LayoutMetrics' starting values.
/// </summary>
public sealed class DefaultLayoutMetrics
{
	public static int MenuPadding = 10;

	public static int ItemHeight = 15;

	public static int IconSize = 15;

	public static int TextOffset = 11;

	public static int SeparatorHeight = 12;

	public static int ArrowOffset = 12;
}
