/*
 * A side panel of the main window: DockSide is the side the layout docks it to, Caption
 * the caption its slot header shows.
 */
public class BaseForm : DockContent
{
	public AutoScaleBehavior DockSide { get; set; }

	public string Caption
	{
		get
		{
			return Text;
		}
		set
		{
			Text = value;
		}
	}
}
