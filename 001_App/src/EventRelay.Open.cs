/*
 * The relay's open button: a file is loaded into the viewer, a folder is selected in the tree.
 * Joins the build with ImageViewerHost.
 */
public sealed partial class EventRelay
{
	partial void OpenItem(ExplorerNode node)
	{
		NodeTag tag = node.GetTag() as NodeTag;
		if (tag == null)
		{
			return;
		}
		if (tag.ExplorerItemType == NodeKind.Folder)
		{
			ImageViewerHost.GetInstance().NavigateTo(tag.ItemPath);
		}
		else
		{
			ImageViewerHost.GetInstance().TryLoadImage(tag.ItemPath);
		}
	}
}
