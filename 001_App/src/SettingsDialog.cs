/*
 * Modal window for the view settings a user can change: the folder tree's sort order and how a
 * newly shown image fits its panel, each a group of StateRadioButtons (one per value) under an
 * UnderlinedLabel heading. OK writes the checked values to the settings and saves them, so the
 * photo box and the next start take them; Cancel closes without touching them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMLite.Properties;

public sealed class SettingsDialog : Form
{
	private readonly Panel sortGroup;
	private readonly Panel fitGroup;

	public SettingsDialog()
	{
		ColorPalette palette = ThemeManager.GetCurrent().GetPalette();
		Settings settings = Settings.GetInstance();
		Text = StringResources.p(722681197);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		BackColor = palette.GetBackgroundColor();
		ForeColor = palette.GetTextColor();
		sortGroup = AddGroup("Sort order", typeof(DisplayModel), settings.SortOrder, 12);
		fitGroup = AddGroup("Fit mode", typeof(FitMode), settings.FitMode, sortGroup.Bottom + 12);
		Button okButton = AddButton("OK", DialogResult.OK, 92, fitGroup.Bottom + 12);
		Button cancelButton = AddButton("Cancel", DialogResult.Cancel, 176, fitGroup.Bottom + 12);
		okButton.Click += OkButton_Click;
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new Size(260, okButton.Bottom + 12);
	}

	/// <summary>
	/// One panel holds one group, so its radio buttons exclude each other and not the other group's.
	/// </summary>
	private Panel AddGroup(string heading, Type values, object current, int top)
	{
		Panel group = new Panel { Location = new Point(12, top), Width = 236 };
		group.Controls.Add(new UnderlinedLabel { Text = heading, Location = new Point(0, 0), Size = new Size(236, 20) });
		int y = 24;
		foreach (object value in Enum.GetValues(values))
		{
			group.Controls.Add(new StateRadioButton
			{
				Text = value.ToString(),
				Tag = value,
				Checked = value.Equals(current),
				Location = new Point(8, y),
				Size = new Size(228, 22)
			});
			y += 24;
		}
		group.Height = y;
		Controls.Add(group);
		return group;
	}

	private Button AddButton(string text, DialogResult result, int left, int top)
	{
		Button button = new Button
		{
			Text = text,
			DialogResult = result,
			FlatStyle = FlatStyle.Flat,
			Location = new Point(left, top),
			Size = new Size(72, 26)
		};
		Controls.Add(button);
		return button;
	}

	private static object CheckedValue(Panel group)
	{
		foreach (Control control in group.Controls)
		{
			if (control is StateRadioButton button && button.Checked)
			{
				return button.Tag;
			}
		}
		return null;
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		Settings settings = Settings.GetInstance();
		settings.SortOrder = (DisplayModel)CheckedValue(sortGroup);
		settings.FitMode = (FitMode)CheckedValue(fitGroup);
		settings.Save();
	}
}
