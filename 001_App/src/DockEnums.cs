/*
 * The edge of its container a DockSplitter lies on, and where DockContainer.InsertContent puts a
 * new slot relative to a given one.
 */
public enum SplitterAlignment
{
	Left,
	Right,
	Top
}

public enum InsertPlacement
{
	Before,
	After
}
