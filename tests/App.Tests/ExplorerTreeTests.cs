using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ExplorerTreeTests
{
	private sealed class Tree : ExplorerTree
	{
		public readonly List<string> Events = new List<string>();

		public Tree()
		{
			Size = new Size(400, 300);
			NodeExpanded((s, e) => Events.Add("expanded " + ((ExplorerNode)s).GetText()));
			SelectionChanged((s, e) => Events.Add("changed " + string.Join(",", ((ExplorerTree)s).SelectedNodes.Select(n => n.GetText()))));
			SelectionCleared((s, e) => Events.Add("cleared"));
		}

		public void Click(int row, int x = 150, Keys keys = Keys.None)
		{
			PointerDown(new MouseEventArgs(MouseButtons.Left, 1, x, row * RowHeight + 3, 0), keys);
		}

		public void DoubleClick(int row)
		{
			OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, 150, row * RowHeight + 3, 0));
		}

		public Bitmap Paint()
		{
			Bitmap bitmap = new Bitmap(Width, Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				OnPaint(new PaintEventArgs(g, ClientRectangle));
			}
			return bitmap;
		}
	}

	private static ExplorerNode Node(string text, params ExplorerNode[] children)
	{
		ExplorerNode node = new ExplorerNode(text);
		node.SetTag(new NodeTag { ExplorerItemType = children.Length > 0 ? NodeKind.Folder : NodeKind.File, ItemPath = "/" + text });
		foreach (ExplorerNode child in children)
		{
			node.GetChildren().Add(child);
		}
		return node;
	}

	[Fact]
	public void ClickSelectsCtrlClickAddsEmptySpaceClearsAndSelectNodeAppends()
	{
		Tree tree = new Tree();
		ExplorerNode a = Node("a"), b = Node("b");
		tree.Nodes.Add(a);
		tree.Nodes.Add(b);
		tree.Click(0);
		tree.Click(1, keys: Keys.Control);
		tree.Click(1);
		tree.SelectNode(a);
		tree.Click(5);
		Assert.Equal(new[] { "changed a", "changed a,b", "changed b", "changed b,a", "cleared" }, tree.Events);
		Assert.Equal(0, tree.SelectedNodes.Count);
	}

	[Fact]
	public void ExpandButtonAndDoubleClickToggleAFolderAndRaiseNodeExpandedWithTheNode()
	{
		Tree tree = new Tree();
		ExplorerNode folder = Node("folder", Node("child"));
		tree.Nodes.Add(folder);
		tree.Click(0, x: 8);
		Assert.True(folder.IsExpanded());
		tree.Click(1);
		tree.DoubleClick(0);
		Assert.False(folder.IsExpanded());
		tree.DoubleClick(0);
		Assert.True(folder.IsExpanded());
		Assert.Equal(new[] { "expanded folder", "changed child", "expanded folder" }, tree.Events);
	}

	[Fact]
	public void FindItemFindsANodeThreeLevelsDownAndMissesAPathNoNodeHolds()
	{
		Tree tree = new Tree();
		ExplorerNode deep = Node("deep");
		tree.Nodes.Add(Node("top"));
		tree.Nodes.Add(Node("one", Node("two", deep)));
		Assert.Same(deep, tree.FindItem("/deep"));
		Assert.Null(tree.FindItem("/nowhere"));
	}

	[Fact]
	public void NodeCollectionKeepsOrderOnInsertAndRemoveAndAdoptsChildren()
	{
		ExplorerNode parent = Node("p"), a = Node("a"), b = Node("b"), c = Node("c");
		INodeCollection<ExplorerNode> children = parent.GetChildren();
		children.Add(a);
		children.Add(c);
		children.Insert(1, b);
		children.Insert(0, c);
		Assert.True(children.Remove(a));
		Assert.False(children.Remove(a));
		Assert.Equal(new[] { c, b, c }, children.ToArray());
		Assert.Same(parent, b.GetParent());
		Assert.Null(a.GetParent());
	}

	[Fact]
	public void AnErrorNodeIsTintedAndTheLabelIsDrawnBesideTheName()
	{
		Tree tree = new Tree();
		ExplorerNode ready = Node("ready"), error = Node("error");
		error.Status = NodeStatus.Error;
		ready.GetLabel().SetColors("JPG", Color.Yellow, Color.FromArgb(1, 2, 3));
		ready.GetDescription().SetText("JPEG", "image", "JPG");
		tree.Nodes.Add(ready);
		tree.Nodes.Add(error);
		using (Bitmap bitmap = tree.Paint())
		{
			int y = tree.RowHeight / 2;
			Assert.NotEqual(bitmap.GetPixel(390, y), bitmap.GetPixel(390, y + tree.RowHeight));
			Assert.Contains(Enumerable.Range(40, 200), x => bitmap.GetPixel(x, y).ToArgb() == Color.FromArgb(1, 2, 3).ToArgb());
		}
	}
}
