/*
 * A side panel of the main window: ScaleBehavior is the side the layout docks it to, HeaderImage
 * the caption its slot header shows.
 */
public class BaseForm : DockContent
{
	public AutoScaleBehavior ScaleBehavior { get; set; }

	public string HeaderImage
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
