/*
 * Base of every panel a DockLayout holds. The container and slot set ParentContainer, Slot,
 * DockPosition and SlotOrder (the panel's order in its slot's list) while it is docked; ParentContainer is
 * null while it is not. The slot header shows the panel's Text as its caption.
 */
using System.Windows.Forms;

public class DockContent : UserControl
{
	public DockContainer ParentContainer { get; set; }

	public DockSlot Slot { get; set; }

	public AutoScaleBehavior DockPosition { get; set; }

	public int SlotOrder { get; set; }
}
