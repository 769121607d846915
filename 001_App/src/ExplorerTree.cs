/*
 * An owner-drawn tree of ExplorerNodes in the current theme's colours. Each visible node takes one
 * row: its indent, an expand button when it has children, its image (the expanded image while it
 * is expanded), its text in its fore colour, its label badge and its description. A click selects
 * a node (Ctrl adds or removes one, Shift selects the range from the last clicked), a click on
 * empty space clears the selection, the expand button or a double click expands and collapses, the
 * arrow keys move and expand, and a scroll bar appears when the rows outgrow the control.
 * The handlers are registered by method calls: NodeExpanded (sender: the node), SelectionChanged
 * and SelectionCleared (sender: the tree).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class ExplorerTree : Control
{
	private readonly NodeCollection nodes;

	private readonly NodeCollection selectedNodes;

	/// <summary>
	/// The visible nodes in drawing order, with the depth of each.
	/// </summary>
	private readonly List<ExplorerNode> rows = new List<ExplorerNode>();

	private readonly List<int> levels = new List<int>();

	private readonly VScrollBar scrollBar;

	private EventHandler nodeExpanded;

	private EventHandler selectionChanged;

	private EventHandler selectionCleared;

	private int updateDepth;

	/// <summary>
	/// The node a Shift+click or an arrow key starts from.
	/// </summary>
	private ExplorerNode anchor;

	private Font smallFont;

	public ExplorerTree()
	{
		SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		nodes = new NodeCollection(null, this, true);
		selectedNodes = new NodeCollection(null, this, false);
		scrollBar = new VScrollBar();
		scrollBar.Dock = DockStyle.Right;
		scrollBar.Visible = false;
		scrollBar.ValueChanged += (sender, e) => Invalidate();
		Controls.Add(scrollBar);
		smallFont = new Font(Font.FontFamily, Font.Size * 0.8f);
	}

	public INodeCollection<ExplorerNode> Nodes
	{
		get { return nodes; }
	}

	/// <summary>
	/// The selected nodes in the order they were selected.
	/// </summary>
	public INodeCollection<ExplorerNode> SelectedNodes
	{
		get { return selectedNodes; }
	}

	/// <summary>
	/// Shown on a right click over a node.
	/// </summary>
	public ContextMenuStrip NodeContextMenu { get; set; }

	public int NodeIndent { get; set; } = 20;

	public bool ShowExpandButtons { get; set; } = true;

	/// <summary>
	/// When set, a selected node is highlighted across the whole row, otherwise behind its text.
	/// </summary>
	public bool FullRowSelect { get; set; }

	/// <summary>
	/// A designer setting the tree keeps; it always draws only the rows in view.
	/// </summary>
	public bool EnableVisibleItemsCalculation { get; set; } = true;

	public void NodeExpanded(EventHandler handler)
	{
		nodeExpanded += handler;
	}

	public void SelectionChanged(EventHandler handler)
	{
		selectionChanged += handler;
	}

	public void SelectionCleared(EventHandler handler)
	{
		selectionCleared += handler;
	}

	/// <summary>
	/// Holds back layout and painting until the matching EndUpdate.
	/// </summary>
	public void BeginUpdate()
	{
		updateDepth++;
	}

	public void EndUpdate()
	{
		if (updateDepth > 0)
		{
			updateDepth--;
		}
		if (updateDepth == 0)
		{
			RefreshNodes();
		}
	}

	/// <summary>
	/// Lays the rows out again, scrolls the last selected node into view and repaints.
	/// </summary>
	public void RefreshNodes()
	{
		LayoutRows();
		if (selectedNodes.Count > 0)
		{
			EnsureVisible(selectedNodes[selectedNodes.Count - 1]);
		}
		Invalidate();
	}

	/// <summary>
	/// The first node, at any depth, whose file path is path; null when no node holds it.
	/// </summary>
	public ExplorerNode FindItem(string path)
	{
		return FindItem(nodes, path);
	}

	/// <summary>
	/// Adds the node to the selection as its last entry and raises SelectionChanged.
	/// </summary>
	public void SelectNode(ExplorerNode node)
	{
		if (node == null)
		{
			return;
		}
		selectedNodes.Remove(node);
		selectedNodes.Add(node);
		anchor = node;
		EnsureVisible(node);
		selectionChanged?.Invoke(this, EventArgs.Empty);
	}

	internal void OnNodesChanged()
	{
		if (updateDepth == 0)
		{
			LayoutRows();
			Invalidate();
		}
	}

	internal void OnExpandedChanged(ExplorerNode node)
	{
		OnNodesChanged();
		if (node.IsExpanded())
		{
			nodeExpanded?.Invoke(node, EventArgs.Empty);
		}
	}

	private static ExplorerNode FindItem(INodeCollection<ExplorerNode> items, string path)
	{
		foreach (ExplorerNode item in items)
		{
			if (item.GetFilePath() == path)
			{
				return item;
			}
			ExplorerNode found = FindItem(item.GetChildren(), path);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	internal int RowHeight
	{
		get { return Math.Max(Font.Height, 16) + 6; }
	}

	private int VisibleRowCount
	{
		get { return Math.Max(1, ClientSize.Height / RowHeight); }
	}

	private int TopRow
	{
		get { return scrollBar.Visible ? scrollBar.Value : 0; }
	}

	private void LayoutRows()
	{
		rows.Clear();
		levels.Clear();
		AddRows(nodes, 0);
		int visible = VisibleRowCount;
		if (rows.Count > visible)
		{
			scrollBar.Minimum = 0;
			scrollBar.Maximum = rows.Count - 1;
			scrollBar.LargeChange = visible;
			scrollBar.SmallChange = 1;
			scrollBar.Value = Math.Min(scrollBar.Value, rows.Count - visible);
			scrollBar.Visible = true;
		}
		else
		{
			scrollBar.Value = 0;
			scrollBar.Visible = false;
		}
	}

	private void AddRows(INodeCollection<ExplorerNode> items, int level)
	{
		foreach (ExplorerNode item in items)
		{
			rows.Add(item);
			levels.Add(level);
			if (item.IsExpanded())
			{
				AddRows(item.GetChildren(), level + 1);
			}
		}
	}

	private void ScrollTo(int top)
	{
		if (scrollBar.Visible)
		{
			scrollBar.Value = Math.Max(0, Math.Min(top, rows.Count - VisibleRowCount));
		}
	}

	private void EnsureVisible(ExplorerNode node)
	{
		if (updateDepth > 0)
		{
			return;
		}
		int index = rows.IndexOf(node);
		if (index < 0)
		{
			return;
		}
		if (index < TopRow)
		{
			ScrollTo(index);
		}
		else if (index >= TopRow + VisibleRowCount)
		{
			ScrollTo(index - VisibleRowCount + 1);
		}
	}

	private int RowAt(int y)
	{
		int index = TopRow + y / RowHeight;
		return y >= 0 && index < rows.Count ? index : -1;
	}

	private int ButtonX(int index)
	{
		return 2 + levels[index] * NodeIndent;
	}

	private bool HasButton(ExplorerNode node)
	{
		return ShowExpandButtons && node.GetChildren().Count > 0;
	}

	private bool OnButton(int index, int x)
	{
		int left = ButtonX(index);
		return HasButton(rows[index]) && x >= left && x < left + 16;
	}

	private void Toggle(ExplorerNode node)
	{
		if (node.GetChildren().Count > 0)
		{
			node.SetExpanded(!node.IsExpanded());
		}
	}

	/// <summary>
	/// Replaces the selection with the node and raises SelectionChanged.
	/// </summary>
	private void SelectOnly(ExplorerNode node)
	{
		BeginUpdate();
		selectedNodes.Clear();
		EndUpdate();
		SelectNode(node);
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
		Focus();
		PointerDown(e, ModifierKeys);
	}

	/// <summary>
	/// A press with the modifier keys held: the expand button toggles, the left button selects
	/// (Ctrl toggles one node in the selection, Shift selects a range), the right button shows the
	/// node menu, and a press on empty space clears the selection.
	/// </summary>
	internal void PointerDown(MouseEventArgs e, Keys modifiers)
	{
		int index = RowAt(e.Y);
		if (index < 0)
		{
			selectedNodes.Clear();
			selectionCleared?.Invoke(this, EventArgs.Empty);
			return;
		}
		ExplorerNode node = rows[index];
		if (e.Button == MouseButtons.Left && OnButton(index, e.X))
		{
			Toggle(node);
			return;
		}
		if (e.Clicks > 1)
		{
			return;
		}
		if (e.Button == MouseButtons.Right)
		{
			if (!selectedNodes.Contains(node))
			{
				SelectOnly(node);
			}
			NodeContextMenu?.Show(this, e.Location);
		}
		else if ((modifiers & Keys.Control) != 0)
		{
			if (selectedNodes.Remove(node))
			{
				selectionChanged?.Invoke(this, EventArgs.Empty);
			}
			else
			{
				SelectNode(node);
			}
		}
		else if ((modifiers & Keys.Shift) != 0 && anchor != null && rows.Contains(anchor))
		{
			int from = rows.IndexOf(anchor);
			ExplorerNode start = anchor;
			BeginUpdate();
			selectedNodes.Clear();
			for (int i = Math.Min(from, index); i <= Math.Max(from, index); i++)
			{
				if (rows[i] != node)
				{
					selectedNodes.Add(rows[i]);
				}
			}
			EndUpdate();
			SelectNode(node);
			anchor = start;
		}
		else
		{
			SelectOnly(node);
		}
	}

	protected override void OnMouseDoubleClick(MouseEventArgs e)
	{
		base.OnMouseDoubleClick(e);
		int index = RowAt(e.Y);
		if (e.Button == MouseButtons.Left && index >= 0 && !OnButton(index, e.X))
		{
			Toggle(rows[index]);
		}
	}

	protected override void OnMouseWheel(MouseEventArgs e)
	{
		base.OnMouseWheel(e);
		ScrollTo(TopRow - e.Delta / 120 * 3);
	}

	protected override bool IsInputKey(Keys keyData)
	{
		switch (keyData & Keys.KeyCode)
		{
			case Keys.Up:
			case Keys.Down:
			case Keys.Left:
			case Keys.Right:
				return true;
		}
		return base.IsInputKey(keyData);
	}

	/// <summary>
	/// Up and Down select the previous and next row; Right expands or goes to the first child, Left
	/// collapses or goes to the parent.
	/// </summary>
	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
		if (rows.Count == 0)
		{
			return;
		}
		ExplorerNode current = selectedNodes.Count > 0 ? selectedNodes[selectedNodes.Count - 1] : null;
		int index = current == null ? -1 : rows.IndexOf(current);
		switch (e.KeyCode)
		{
			case Keys.Up:
				SelectOnly(rows[Math.Max(0, index - 1)]);
				break;
			case Keys.Down:
				SelectOnly(rows[Math.Min(rows.Count - 1, index + 1)]);
				break;
			case Keys.Right:
				if (current != null && current.GetChildren().Count > 0)
				{
					if (!current.IsExpanded())
					{
						current.SetExpanded(true);
					}
					else
					{
						SelectOnly(current.GetChildren()[0]);
					}
				}
				break;
			case Keys.Left:
				if (current != null && current.IsExpanded())
				{
					current.SetExpanded(false);
				}
				else if (current?.GetParent() != null)
				{
					SelectOnly(current.GetParent());
				}
				break;
			default:
				return;
		}
		e.Handled = true;
	}

	protected override void OnResize(EventArgs e)
	{
		base.OnResize(e);
		LayoutRows();
	}

	protected override void OnFontChanged(EventArgs e)
	{
		base.OnFontChanged(e);
		smallFont.Dispose();
		smallFont = new Font(Font.FontFamily, Font.Size * 0.8f);
		LayoutRows();
	}

	protected override void OnGotFocus(EventArgs e)
	{
		base.OnGotFocus(e);
		Invalidate();
	}

	protected override void OnLostFocus(EventArgs e)
	{
		base.OnLostFocus(e);
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		ColorPalette colors = ThemeManager.GetCurrent().GetPalette();
		Graphics g = e.Graphics;
		g.Clear(colors.GetBackgroundColor());
		int width = ClientSize.Width - (scrollBar.Visible ? scrollBar.Width : 0);
		int height = RowHeight;
		for (int index = TopRow; index < rows.Count && (index - TopRow) * height < ClientSize.Height; index++)
		{
			DrawRow(g, colors, rows[index], index, new Rectangle(0, (index - TopRow) * height, width, height));
		}
	}

	private void DrawRow(Graphics g, ColorPalette colors, ExplorerNode node, int index, Rectangle row)
	{
		const TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
		bool selected = selectedNodes.Contains(node);
		int x = ButtonX(index);
		int imageX = ShowExpandButtons ? x + 16 : x;
		string text = node.GetText() ?? string.Empty;
		Size textSize = TextRenderer.MeasureText(g, text, Font, row.Size, flags);
		Rectangle textBounds = new Rectangle(imageX + 20, row.Y, textSize.Width + 4, row.Height);
		Color fore = node.GetForeColor().IsEmpty ? colors.GetTextColor() : node.GetForeColor();
		if (node.Status == NodeStatus.Error)
		{
			using (SolidBrush brush = new SolidBrush(Color.FromArgb(60, Color.Red)))
			{
				g.FillRectangle(brush, row);
			}
		}
		if (selected)
		{
			using (SolidBrush brush = new SolidBrush(Focused ? colors.GetActiveSelectionColor() : colors.GetInactiveSelectionColor()))
			{
				g.FillRectangle(brush, FullRowSelect ? row : textBounds);
			}
			fore = colors.GetSelectedTextColor();
		}
		if (node.Status == NodeStatus.Error)
		{
			fore = Color.Red;
		}
		if (HasButton(node))
		{
			int cy = row.Y + row.Height / 2;
			Point[] glyph = node.IsExpanded()
				? new[] { new Point(x + 3, cy - 2), new Point(x + 11, cy - 2), new Point(x + 7, cy + 3) }
				: new[] { new Point(x + 5, cy - 4), new Point(x + 10, cy), new Point(x + 5, cy + 4) };
			using (SolidBrush brush = new SolidBrush(selected ? fore : colors.GetSecondaryTextColor()))
			{
				g.FillPolygon(brush, glyph);
			}
		}
		Bitmap image = node.IsExpanded() && node.GetExpandedImage() != null ? node.GetExpandedImage() : node.GetImage();
		if (image != null)
		{
			g.DrawImage(image, new Rectangle(imageX, row.Y + (row.Height - 16) / 2, 16, 16));
		}
		x = textBounds.X;
		TextRenderer.DrawText(g, text, Font, new Rectangle(x + 2, row.Y, row.Right - x - 2, row.Height), fore, flags);
		x = textBounds.Right + 4;
		NodeLabel label = node.GetLabel();
		if (!string.IsNullOrEmpty(label.Text))
		{
			Size labelSize = TextRenderer.MeasureText(g, label.Text, smallFont, row.Size, flags);
			Rectangle badge = new Rectangle(x, row.Y + (row.Height - labelSize.Height - 2) / 2, labelSize.Width + 6, labelSize.Height + 2);
			using (SolidBrush brush = new SolidBrush(label.BackColor))
			{
				g.FillRectangle(brush, badge);
			}
			TextRenderer.DrawText(g, label.Text, smallFont, badge, label.ForeColor, flags | TextFormatFlags.HorizontalCenter);
			x = badge.Right + 4;
		}
		string description = node.GetDescription().GetText();
		if (description.Length > 0 && x < row.Right)
		{
			TextRenderer.DrawText(g, description, smallFont, new Rectangle(x, row.Y, row.Right - x, row.Height), selected ? fore : colors.GetSecondaryTextColor(), flags | TextFormatFlags.EndEllipsis);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			smallFont.Dispose();
		}
		base.Dispose(disposing);
	}
}
