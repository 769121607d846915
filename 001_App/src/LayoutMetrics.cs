/// <summary>
/// Holds the menu spacing values a theme uses: padding, item height, icon size, text offset,
/// separator height, arrow offset, minimum width, shadow size and extra space. Each value has a
/// plain getter and setter with no range check, so zero or negative values are stored unchanged.
/// Where both classes define a value, the starting values match DefaultLayoutMetrics, and
/// ThemeDefinition overwrites all nine after measuring its font.
/// </summary>
public sealed class LayoutMetrics
{
	private int menuPadding = 10;

	private int itemHeight = 15;

	private int iconSize = 15;

	private int textOffset = 11;

	private int separatorHeight = 12;

	private int arrowOffset = 12;

	private int minWidth = 25;

	private int shadowSize = 24;

	private int extraSpace = 21;

	public int GetMenuPadding()
	{
		return menuPadding;
	}

	public void SetMenuPadding(int value)
	{
		menuPadding = value;
	}

	public int GetItemHeight()
	{
		return itemHeight;
	}

	public void SetItemHeight(int value)
	{
		itemHeight = value;
	}

	public int GetIconSize()
	{
		return iconSize;
	}

	public void SetIconSize(int value)
	{
		iconSize = value;
	}

	public int GetTextOffset()
	{
		return textOffset;
	}

	public void SetTextOffset(int value)
	{
		textOffset = value;
	}

	public int GetSeparatorHeight()
	{
		return separatorHeight;
	}

	public void SetSeparatorHeight(int value)
	{
		separatorHeight = value;
	}

	public int GetArrowOffset()
	{
		return arrowOffset;
	}

	public void SetArrowOffset(int value)
	{
		arrowOffset = value;
	}

	public int GetMinWidth()
	{
		return minWidth;
	}

	public void SetMinWidth(int value)
	{
		minWidth = value;
	}

	public int GetShadowSize()
	{
		return shadowSize;
	}

	public void SetShadowSize(int value)
	{
		shadowSize = value;
	}

	public int GetExtraSpace()
	{
		return extraSpace;
	}

	public void SetExtraSpace(int value)
	{
		extraSpace = value;
	}
}
