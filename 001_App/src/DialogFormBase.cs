/*
 * Themed dialog form under the message box. A button row docked at the bottom holds four controls
 * anchored left and two anchored right, at the places a derived form's designer gives them; Options
 * chooses which of them show (None: firstRightControl, the OK button, alone). ButtonAreaWidth is the
 * width the shown controls need side by side, and ApplyTheme takes the colours of the current theme.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class DialogFormBase : Form
{
	protected Control firstLeftControl;
	protected Control secondLeftControl;
	protected Control thirdLeftControl;
	protected Control fourthLeftControl;
	protected Control firstRightControl;
	protected Control secondRightControl;

	private readonly Panel buttonPanel;

	private readonly List<Control> shownControls = new List<Control>();

	private MessageOptions options;

	public DialogFormBase()
	{
		this.buttonPanel = new Panel();
		this.buttonPanel.Dock = DockStyle.Bottom;
		this.buttonPanel.Height = 49;
		this.firstLeftControl = this.AddButton(AnchorStyles.Top | AnchorStyles.Left);
		this.secondLeftControl = this.AddButton(AnchorStyles.Top | AnchorStyles.Left);
		this.thirdLeftControl = this.AddButton(AnchorStyles.Top | AnchorStyles.Left);
		this.fourthLeftControl = this.AddButton(AnchorStyles.Top | AnchorStyles.Left);
		this.firstRightControl = this.AddButton(AnchorStyles.Top | AnchorStyles.Right);
		this.secondRightControl = this.AddButton(AnchorStyles.Top | AnchorStyles.Right);
		Button okButton = (Button)this.firstRightControl;
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		this.AcceptButton = okButton;
		// The width at which the derived designers place the right controls 12 pixels from the edge.
		this.ClientSize = new Size(544, 111);
		this.Controls.Add(this.buttonPanel);
		this.Options = MessageOptions.None;
	}

	public MessageOptions Options
	{
		get
		{
			return this.options;
		}
		set
		{
			this.options = value;
			this.shownControls.Clear();
			if (value == MessageOptions.None)
			{
				this.shownControls.Add(this.firstRightControl);
			}
			foreach (Control control in this.buttonPanel.Controls)
			{
				control.Visible = this.shownControls.Contains(control);
			}
		}
	}

	/// <summary>
	/// The shown controls side by side with a 12-pixel margin before, between and after them.
	/// </summary>
	public int ButtonAreaWidth
	{
		get
		{
			int width = 12;
			foreach (Control control in this.shownControls)
			{
				width += control.Width + 12;
			}
			return width;
		}
	}

	public void ApplyTheme()
	{
		ColorPalette colors = ThemeManager.GetCurrent().GetPalette();
		this.BackColor = colors.GetBackgroundColor();
		this.ForeColor = colors.GetTextColor();
		foreach (Control control in this.Controls)
		{
			control.ForeColor = colors.GetTextColor();
		}
		this.buttonPanel.BackColor = colors.GetPanelBackColor();
		foreach (Button button in this.buttonPanel.Controls)
		{
			button.FlatStyle = FlatStyle.Flat;
			button.FlatAppearance.BorderColor = colors.GetBorderColor();
			button.BackColor = colors.GetControlBackColor();
		}
	}

	private Button AddButton(AnchorStyles anchor)
	{
		Button button = new Button();
		button.Anchor = anchor;
		button.Size = new Size(80, 25);
		this.buttonPanel.Controls.Add(button);
		return button;
	}
}
