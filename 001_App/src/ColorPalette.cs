/*
 * The 34 colour slots a theme fills (ThemeDefinition sets them in this order), each getter returning
 * what its setter stored, plus the sizes that controls read. The slots that controls read are named
 * by their use: control and panel backgrounds, the window background, the text (plain, disabled,
 * secondary, selected), the selections, borders and lines, list headers and rows, and the radio
 * buttons' hover and pressed border and dot; the slots no control reads keep their letters. Slot
 * A's colour has no getter of its own.
 */
using System.Drawing;

public sealed class ColorPalette
{
	private readonly Color[] colors = new Color[34];

	private int circleSize = 14;

	private int scrollBarSize = 14;

	public Color GetControlBackColor()
	{
		return colors[0];
	}

	public void SetControlBackColor(Color value)
	{
		colors[0] = value;
	}

	public Color GetPanelBackColor()
	{
		return colors[1];
	}

	public void SetPanelBackColor(Color value)
	{
		colors[1] = value;
	}

	public Color m()
	{
		return colors[2];
	}

	public void m(Color value)
	{
		colors[2] = value;
	}

	public Color z()
	{
		return colors[3];
	}

	public void z(Color value)
	{
		colors[3] = value;
	}

	public void A(Color value)
	{
		colors[4] = value;
	}

	public Color GetRowColor()
	{
		return colors[5];
	}

	public void SetRowColor(Color value)
	{
		colors[5] = value;
	}

	public Color GetBackgroundColor()
	{
		return colors[6];
	}

	public void SetBackgroundColor(Color value)
	{
		colors[6] = value;
	}

	public Color n()
	{
		return colors[7];
	}

	public void n(Color value)
	{
		colors[7] = value;
	}

	public Color GetHeaderColor()
	{
		return colors[8];
	}

	public void SetHeaderColor(Color value)
	{
		colors[8] = value;
	}

	public Color GetBorderColor()
	{
		return colors[9];
	}

	public void SetBorderColor(Color value)
	{
		colors[9] = value;
	}

	public Color GetLineColor()
	{
		return colors[10];
	}

	public void SetLineColor(Color value)
	{
		colors[10] = value;
	}

	public Color GetActiveSelectionColor()
	{
		return colors[11];
	}

	public void SetActiveSelectionColor(Color value)
	{
		colors[11] = value;
	}

	public Color GetInactiveSelectionColor()
	{
		return colors[12];
	}

	public void SetInactiveSelectionColor(Color value)
	{
		colors[12] = value;
	}

	public Color v()
	{
		return colors[13];
	}

	public void v(Color value)
	{
		colors[13] = value;
	}

	public Color U()
	{
		return colors[14];
	}

	public void U(Color value)
	{
		colors[14] = value;
	}

	public Color V()
	{
		return colors[15];
	}

	public void V(Color value)
	{
		colors[15] = value;
	}

	public Color GetSelectedTextColor()
	{
		return colors[16];
	}

	public void SetSelectedTextColor(Color value)
	{
		colors[16] = value;
	}

	public Color GetTextColor()
	{
		return colors[17];
	}

	public void SetTextColor(Color value)
	{
		colors[17] = value;
	}

	public Color GetDisabledTextColor()
	{
		return colors[18];
	}

	public void SetDisabledTextColor(Color value)
	{
		colors[18] = value;
	}

	public Color GetHoverBorderColor()
	{
		return colors[19];
	}

	public void SetHoverBorderColor(Color value)
	{
		colors[19] = value;
	}

	public Color GetHoverDotColor()
	{
		return colors[20];
	}

	public void SetHoverDotColor(Color value)
	{
		colors[20] = value;
	}

	public Color GetPressedBorderColor()
	{
		return colors[21];
	}

	public void SetPressedBorderColor(Color value)
	{
		colors[21] = value;
	}

	public Color GetPressedDotColor()
	{
		return colors[22];
	}

	public void SetPressedDotColor(Color value)
	{
		colors[22] = value;
	}

	public Color B()
	{
		return colors[23];
	}

	public void B(Color value)
	{
		colors[23] = value;
	}

	public Color b()
	{
		return colors[24];
	}

	public void b(Color value)
	{
		colors[24] = value;
	}

	public Color w()
	{
		return colors[25];
	}

	public void w(Color value)
	{
		colors[25] = value;
	}

	public Color Y()
	{
		return colors[26];
	}

	public void Y(Color value)
	{
		colors[26] = value;
	}

	public Color H()
	{
		return colors[27];
	}

	public void H(Color value)
	{
		colors[27] = value;
	}

	public Color d()
	{
		return colors[28];
	}

	public void d(Color value)
	{
		colors[28] = value;
	}

	public Color G()
	{
		return colors[29];
	}

	public void G(Color value)
	{
		colors[29] = value;
	}

	public Color r()
	{
		return colors[30];
	}

	public void r(Color value)
	{
		colors[30] = value;
	}

	public Color GetSecondaryTextColor()
	{
		return colors[31];
	}

	public void SetSecondaryTextColor(Color value)
	{
		colors[31] = value;
	}

	public Color s()
	{
		return colors[32];
	}

	public void s(Color value)
	{
		colors[32] = value;
	}

	public Color u()
	{
		return colors[33];
	}

	public void u(Color value)
	{
		colors[33] = value;
	}

	public int GetCircleSize()
	{
		return circleSize;
	}

	public int GetScrollBarSize()
	{
		return scrollBarSize;
	}

	public Color GetGridLineColor()
	{
		return GetBorderColor();
	}
}
