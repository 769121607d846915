/*
 * Modal window that shows the metadata text of the current image (one block per metadata
 * directory, as the main window builds it) in a read-only box that scrolls both ways, in the
 * current theme's colours. Its title is the caption of the menu item that opens it.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class MetadataDialog : Form
{
	private readonly TextBox textBox;

	public MetadataDialog()
	{
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		textBox = new TextBox
		{
			Multiline = true,
			ReadOnly = true,
			WordWrap = false,
			ScrollBars = ScrollBars.Both,
			Dock = DockStyle.Fill,
			BorderStyle = BorderStyle.None,
			BackColor = palette.GetControlBackColor(),
			ForeColor = palette.GetTextColor()
		};
		Button closeButton = new Button
		{
			Text = "OK",
			Dock = DockStyle.Bottom,
			DialogResult = DialogResult.OK,
			FlatStyle = FlatStyle.Flat,
			BackColor = palette.GetBackgroundColor(),
			ForeColor = palette.GetTextColor()
		};
		Text = StringResources.p(722673769);
		ClientSize = new Size(560, 420);
		MinimizeBox = false;
		ShowInTaskbar = false;
		BackColor = palette.GetBackgroundColor();
		AcceptButton = closeButton;
		CancelButton = closeButton;
		Controls.Add(textBox);
		Controls.Add(closeButton);
	}

	/// <summary>
	/// Shows text, scrolled to its start with nothing selected.
	/// </summary>
	public void ShowText(string text)
	{
		textBox.Text = text;
		textBox.Select(0, 0);
	}
}
