/*
 * Carries the new Value of a ScrollBarControl to the handlers added with AddValueChanged.
 */
using System;

public sealed class ScrollPositionEventArgs : EventArgs
{
	private readonly int position;

	public ScrollPositionEventArgs(int position)
	{
		this.position = position;
	}

	public int GetPosition()
	{
		return position;
	}
}
