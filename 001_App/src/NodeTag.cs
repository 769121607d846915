/*
 * What a tree node stands for: a file or a folder, and its full path.
 */
public enum NodeKind
{
	File,
	Folder
}

public enum NodeStatus
{
	Ready,
	Error
}

public sealed class NodeTag
{
	public NodeKind ExplorerItemType { get; set; }

	public string ItemPath { get; set; }
}
