/*
 * The 34 colour slots a theme fills (ThemeDefinition sets them in this order), each getter returning
 * what its setter stored, plus the sizes and the named colours that controls read:
 * p control background, E window background, T text, X disabled text, g secondary text,
 * J and l hover border and dot, y and I pressed border and dot, K borders and grid lines,
 * L heading lines, O list headers and scroll bars, c list rows, f and q active and inactive
 * selection. Slot A's colour has no getter of its own: A() is the radio buttons' circle size.
 */
using System.Drawing;

public sealed class ColorPalette
{
	private readonly Color[] colors = new Color[34];

	private int circleSize = 14;

	private int scrollBarSize = 14;

	public Color p()
	{
		return colors[0];
	}

	public void p(Color value)
	{
		colors[0] = value;
	}

	public Color x()
	{
		return colors[1];
	}

	public void x(Color value)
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

	public Color c()
	{
		return colors[5];
	}

	public void c(Color value)
	{
		colors[5] = value;
	}

	public Color E()
	{
		return colors[6];
	}

	public void E(Color value)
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

	public Color O()
	{
		return colors[8];
	}

	public void O(Color value)
	{
		colors[8] = value;
	}

	public Color K()
	{
		return colors[9];
	}

	public void K(Color value)
	{
		colors[9] = value;
	}

	public Color L()
	{
		return colors[10];
	}

	public void L(Color value)
	{
		colors[10] = value;
	}

	public Color f()
	{
		return colors[11];
	}

	public void f(Color value)
	{
		colors[11] = value;
	}

	public Color q()
	{
		return colors[12];
	}

	public void q(Color value)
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

	public Color W()
	{
		return colors[16];
	}

	public void W(Color value)
	{
		colors[16] = value;
	}

	public Color T()
	{
		return colors[17];
	}

	public void T(Color value)
	{
		colors[17] = value;
	}

	public Color X()
	{
		return colors[18];
	}

	public void X(Color value)
	{
		colors[18] = value;
	}

	public Color J()
	{
		return colors[19];
	}

	public void J(Color value)
	{
		colors[19] = value;
	}

	public Color l()
	{
		return colors[20];
	}

	public void l(Color value)
	{
		colors[20] = value;
	}

	public Color y()
	{
		return colors[21];
	}

	public void y(Color value)
	{
		colors[21] = value;
	}

	public Color I()
	{
		return colors[22];
	}

	public void I(Color value)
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

	public Color g()
	{
		return colors[31];
	}

	public void g(Color value)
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

	public int A()
	{
		return circleSize;
	}

	public int GetScrollBarSize()
	{
		return scrollBarSize;
	}

	public Color GetControlBackColor()
	{
		return p();
	}

	public Color GetBackgroundColor()
	{
		return E();
	}

	public Color BackColor()
	{
		return E();
	}

	public Color GetTextColor()
	{
		return T();
	}

	public Color ForeColor()
	{
		return T();
	}

	public Color GetBorderColor()
	{
		return K();
	}

	public Color GetGridLineColor()
	{
		return K();
	}

	public Color LineColor()
	{
		return L();
	}

	public Color GetHeaderColor()
	{
		return O();
	}

	public Color GetRowColor()
	{
		return c();
	}

	public Color GetActiveSelectionColor()
	{
		return f();
	}

	public Color GetInactiveSelectionColor()
	{
		return q();
	}
}
