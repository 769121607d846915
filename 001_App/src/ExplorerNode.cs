/*
 * One node of an ExplorerTree: its text, the NodeTag it stands for, an image (and another shown
 * while it is expanded), its children, a status (an Error node is drawn in the error colour), a fore
 * colour, a coloured label drawn after the text and a description drawn after the label.
 */
using System.Drawing;

public sealed class ExplorerNode
{
	private readonly string text;

	private readonly NodeCollection children;

	private readonly NodeLabel label = new NodeLabel();

	private readonly NodeDescription description = new NodeDescription();

	private object tag;

	private Bitmap image;

	private Bitmap expandedImage;

	private Color foreColor = Color.Empty;

	private bool expanded;

	private ExplorerNode parent;

	/// <summary>
	/// Set only while the node is one of a tree's top-level nodes.
	/// </summary>
	private ExplorerTree tree;

	public NodeStatus Status { get; set; }

	public ExplorerNode(string text)
	{
		this.text = text;
		children = new NodeCollection(this, null, true);
	}

	public string GetText()
	{
		return text;
	}

	public object GetTag()
	{
		return tag;
	}

	public void SetTag(object value)
	{
		tag = value;
	}

	/// <summary>
	/// The ItemPath of the node's NodeTag, or null when it has none.
	/// </summary>
	public string GetFilePath()
	{
		return (tag as NodeTag)?.ItemPath;
	}

	public Bitmap GetImage()
	{
		return image;
	}

	public void SetImage(Bitmap value)
	{
		image = value;
	}

	public Bitmap GetExpandedImage()
	{
		return expandedImage;
	}

	public void SetExpandedImage(Bitmap value)
	{
		expandedImage = value;
	}

	/// <summary>
	/// Color.Empty (the default) draws the text in the current theme's text colour.
	/// </summary>
	public Color GetForeColor()
	{
		return foreColor;
	}

	public void SetForeColor(Color value)
	{
		foreColor = value;
	}

	public INodeCollection<ExplorerNode> GetChildren()
	{
		return children;
	}

	public ExplorerNode GetParent()
	{
		return parent;
	}

	public NodeLabel GetLabel()
	{
		return label;
	}

	public NodeDescription GetDescription()
	{
		return description;
	}

	public bool IsExpanded()
	{
		return expanded;
	}

	/// <summary>
	/// A change repaints the tree holding the node; expanding raises the tree's NodeExpanded with
	/// this node as the sender, whether the user or code expanded it.
	/// </summary>
	public void SetExpanded(bool value)
	{
		if (expanded == value)
		{
			return;
		}
		expanded = value;
		GetTree()?.OnExpandedChanged(this);
	}

	/// <summary>
	/// The tree whose top-level nodes hold this node or one of its ancestors, or null.
	/// </summary>
	public ExplorerTree GetTree()
	{
		ExplorerNode node = this;
		while (node.parent != null)
		{
			node = node.parent;
		}
		return node.tree;
	}

	internal void Attach(ExplorerNode parent, ExplorerTree tree)
	{
		this.parent = parent;
		this.tree = tree;
	}
}

/// <summary>
/// A small badge drawn after a node's text: its text in the fore colour on the back colour.
/// </summary>
public sealed class NodeLabel
{
	public string Text { get; private set; }

	public Color ForeColor { get; private set; }

	public Color BackColor { get; private set; }

	public void SetColors(string text, Color fore, Color back)
	{
		Text = text;
		ForeColor = fore;
		BackColor = back;
	}
}

/// <summary>
/// The secondary text of a node: a title and details drawn after the label, and the type they
/// describe (the same text as the label's).
/// </summary>
public sealed class NodeDescription
{
	public string Title { get; private set; }

	public string Details { get; private set; }

	public string TypeName { get; private set; }

	public void SetText(string title, string details, string typeName)
	{
		Title = title;
		Details = details;
		TypeName = typeName;
	}

	/// <summary>
	/// The title and details as one line, skipping empty parts.
	/// </summary>
	public string GetText()
	{
		return string.Join(" ", new[] { Title, Details }).Trim();
	}
}
