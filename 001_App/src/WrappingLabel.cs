/*
 * Label for a message that either sizes itself to its text on one line (SetAutoSize) or, with
 * WrapText set, keeps the width it is given and grows or shrinks in height to fit the wrapped text.
 */
using System.Drawing;
using System.Windows.Forms;

public class WrappingLabel : Label
{
	private bool wrapText;

	public bool WrapText
	{
		get
		{
			return this.wrapText;
		}
		set
		{
			this.wrapText = value;
			if (value)
			{
				this.AutoSize = false;
				this.Height = this.WrappedHeight(this.Width);
			}
		}
	}

	/// <summary>
	/// Sizing to the text on one line ends wrapping.
	/// </summary>
	public void SetAutoSize(bool value)
	{
		if (value)
		{
			this.wrapText = false;
		}
		this.AutoSize = value;
	}

	private int WrappedHeight(int width)
	{
		Size text = TextRenderer.MeasureText(this.Text, this.Font, new Size(width - this.Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
		return text.Height + this.Padding.Vertical;
	}

	protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
	{
		if (this.wrapText)
		{
			height = this.WrappedHeight(width);
		}
		base.SetBoundsCore(x, y, width, height, specified);
	}
}
