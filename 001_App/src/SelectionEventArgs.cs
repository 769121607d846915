/*
 * The panel a DockLayout selected, opened or closed.
 */
using System;

public sealed class SelectionEventArgs : EventArgs
{
	private readonly DockContent content;

	public SelectionEventArgs(DockContent content)
	{
		this.content = content;
	}

	public DockContent Content()
	{
		return content;
	}
}
