/*
 * Hands the mouse wheel to the control under the pointer rather than the focused one, so that a
 * panel or list of the window scrolls when the pointer is over it, without a click first.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class MessageFilter : IMessageFilter
{
	private const int WM_MOUSEWHEEL = 0x020A;

	public bool PreFilterMessage(ref Message m)
	{
		Control focused = m.Msg == WM_MOUSEWHEEL ? Control.FromHandle(m.HWnd) : null;
		Control target = focused?.TopLevelControl;
		Point position = Control.MousePosition;
		if (target == null || !target.RectangleToScreen(target.ClientRectangle).Contains(position))
		{
			return false;
		}
		Control child;
		while ((child = target.GetChildAtPoint(target.PointToClient(position), GetChildAtPointSkip.Invisible)) != null)
		{
			target = child;
		}
		if (target == focused)
		{
			return false;
		}
		Message wheel = Message.Create(target.Handle, m.Msg, m.WParam, m.LParam);
		target.WindowTarget.OnMessage(ref wheel);
		return true;
	}
}
