using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MessageBoxTests
{
	[Fact]
	public void WarningShowsItsMessageAndIconWrappedAtMaxWidthAndClosesWithOk()
	{
		string message = string.Join(" ", Enumerable.Repeat("a long message that wraps", 8));
		string text = null;
		Image icon = null;
		int width = 0, labelHeight = 0, oneLine = 0;
		DialogResult result = DialogResult.None;
		Thread ui = new Thread(() =>
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += (sender, e) =>
			{
				Form box = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault();
				if (box == null)
				{
					return;
				}
				timer.Stop();
				WrappingLabel label = box.Controls.OfType<WrappingLabel>().Single();
				text = label.Text;
				labelHeight = label.Height;
				oneLine = TextRenderer.MeasureText("a", label.Font).Height;
				icon = box.Controls.OfType<PictureBox>().Single().Image;
				width = box.Width;
				AllControls(box).OfType<Button>().Single(b => b.Visible && b.DialogResult == DialogResult.OK).PerformClick();
			};
			timer.Start();
			result = MessageBoxForm.ShowWarning(message, "title", MessageOptions.None);
		});
		ui.SetApartmentState(ApartmentState.STA);
		ui.Start();
		Assert.True(ui.Join(20000));
		Assert.Equal(DialogResult.OK, result);
		Assert.Equal(message, text);
		Assert.Equal(ImageResources.WarningIcon().Size, icon.Size);
		Assert.Equal(350, width);
		Assert.True(labelHeight > 2 * oneLine);
	}

	[Fact]
	public void WrappingLabelKeepsItsWidthAndGrowsUntilAutoSizeAgain()
	{
		using (WrappingLabel label = new WrappingLabel())
		{
			label.Text = string.Join(" ", Enumerable.Repeat("word", 40));
			label.SetAutoSize(true);
			int oneLine = label.PreferredHeight;
			label.WrapText = true;
			label.Width = 120;
			Assert.Equal(120, label.Width);
			Assert.True(label.Height > 3 * oneLine);
			label.SetAutoSize(true);
			Assert.False(label.WrapText);
			Assert.True(label.Width > 120);
		}
	}

	[Fact]
	public void DialogShowsOnlyOkForNoneAndItsButtonAreaFitsIt()
	{
		using (MessageBoxForm form = new MessageBoxForm("m", "t", MessageIcon.None, MessageOptions.None))
		{
			form.Show();
			Button[] shown = AllControls(form).OfType<Button>().Where(b => b.Visible).ToArray();
			Assert.Equal(DialogResult.OK, Assert.Single(shown).DialogResult);
			Assert.Equal(shown[0].Width + 24, form.ButtonAreaWidth);
			Assert.Equal(System.Math.Max(260, form.ButtonAreaWidth + 15), form.Width);
			Assert.Same(shown[0], form.AcceptButton);
			Assert.False(form.Controls.OfType<PictureBox>().Single().Visible);
			Assert.Equal(10, form.Controls.OfType<WrappingLabel>().Single().Left);
			Assert.Equal(ThemeManager.GetCurrent().GetPalette().GetTextColor(), form.Controls.OfType<WrappingLabel>().Single().ForeColor);
		}
	}

	private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
	{
		foreach (Control child in parent.Controls)
		{
			yield return child;
			foreach (Control inner in AllControls(child))
			{
				yield return inner;
			}
		}
	}
}
