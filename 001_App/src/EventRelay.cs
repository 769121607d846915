/*
 * The side panel under the folder tree that lists the nodes handed to it through ShowNodes, the
 * children of the folder picked in the tree. Each node becomes an ItemDescriptor (the node's text
 * as label, its image as icon, its fore colour as tint, the node itself as payload) and then one
 * row of a DataGridEventBridge: the icon, the label in the tint, the node's coloured label as a
 * PaintedText, its description and a button that opens the item: a file is loaded into the
 * viewer, a folder is selected in the tree. Null empties the list. ApplyTheme() re-applies the
 * theme: the panel's colour and the tints, which the folder tree renews on a theme change.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class EventRelay : BaseForm
{
	private readonly DataGridEventBridge grid;

	public EventRelay()
	{
		grid = new DataGridEventBridge();
		grid.BeginInit();
		grid.Dock = DockStyle.Fill;
		grid.AllowUserToAddRows = false;
		grid.AllowUserToDeleteRows = false;
		DataGridViewImageColumn icon = new DataGridViewImageColumn { Name = "icon", HeaderText = string.Empty, Width = 24 };
		icon.DefaultCellStyle.NullValue = null;
		grid.Columns.Add(icon);
		grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "name", HeaderText = "Name", Width = 160 });
		grid.Columns.Add(new DataGridViewColumn(new PaintedTextCell()) { Name = "label", HeaderText = "Label", Width = 70 });
		grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "description", HeaderText = "Description", Width = 200 });
		grid.Columns.Add(new TemplateButtonColumn { Name = "open", HeaderText = string.Empty, Text = "Open", Width = 50 });
		grid.AddCellContentClick(OpenClickedItem);
		grid.EndInit();
		Controls.Add(grid);
		DockSide = AutoScaleBehavior.Left;
		Caption = StringResources.p(722681110);
		ApplyTheme();
	}

	public void ShowNodes(INodeCollection<ExplorerNode> nodes)
	{
		grid.GetRows().Clear();
		if (nodes == null)
		{
			return;
		}
		foreach (ExplorerNode node in nodes)
		{
			ItemDescriptor item = new ItemDescriptor(node.GetText(), node.GetImage());
			item.SetTint(node.GetForeColor());
			item.SetPayload(node);
			AddRow(item);
		}
	}

	public void ApplyTheme()
	{
		BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
		foreach (DataGridViewRow row in grid.GetRows())
		{
			ItemDescriptor item = (ItemDescriptor)row.Tag;
			item.SetTint(((ExplorerNode)item.GetPayload()).GetForeColor());
			row.Cells["name"].Style.ForeColor = item.GetTint();
		}
	}

	private void AddRow(ItemDescriptor item)
	{
		ExplorerNode node = (ExplorerNode)item.GetPayload();
		PaintedText label = new PaintedText();
		if (!string.IsNullOrEmpty(node.GetLabel().Text))
		{
			label.Add(node.GetLabel().Text, node.GetLabel().ForeColor, node.GetLabel().BackColor);
		}
		DataGridViewRow row = grid.GetRows()[grid.GetRows().Add(item.GetIcon(), item.GetLabel(), label, node.GetDescription().GetText())];
		row.Tag = item;
		row.Cells["name"].Style.ForeColor = item.GetTint();
	}

	private void OpenClickedItem(object sender, DataGridViewCellEventArgs e)
	{
		if (e.RowIndex >= 0 && grid.Columns[e.ColumnIndex] is TemplateButtonColumn)
		{
			OpenItem((ExplorerNode)((ItemDescriptor)grid.GetRows()[e.RowIndex].Tag).GetPayload());
		}
	}

	/// <summary>
	/// Opens a file node in the viewer or selects a folder node in the tree.
	/// </summary>
	private void OpenItem(ExplorerNode node)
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
