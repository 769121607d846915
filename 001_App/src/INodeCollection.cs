/*
 * The ordered list of tree nodes: a tree's top-level nodes, a node's children and a tree's
 * selection. Adding to a node's children makes that node their parent; the selection list holds
 * nodes without adopting them. Every change repaints the tree that shows the list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

public interface INodeCollection<T> : IEnumerable<T>
{
	int Count { get; }

	T this[int index] { get; }

	void Add(T item);

	void Insert(int index, T item);

	bool Remove(T item);

	void Clear();
}

public sealed class NodeCollection : Collection<ExplorerNode>, INodeCollection<ExplorerNode>
{
	private readonly ExplorerNode owner;

	private readonly ExplorerTree tree;

	private readonly bool adopts;

	/// <summary>
	/// owner is the parent node of the items (null for a tree's top level); tree is set only for a
	/// tree's own lists; adopts is false for a list that only refers to nodes, as the selection does.
	/// </summary>
	internal NodeCollection(ExplorerNode owner, ExplorerTree tree, bool adopts)
	{
		this.owner = owner;
		this.tree = tree;
		this.adopts = adopts;
	}

	protected override void InsertItem(int index, ExplorerNode item)
	{
		base.InsertItem(index, item);
		Adopt(item);
		Changed();
	}

	protected override void SetItem(int index, ExplorerNode item)
	{
		Release(this[index]);
		base.SetItem(index, item);
		Adopt(item);
		Changed();
	}

	protected override void RemoveItem(int index)
	{
		Release(this[index]);
		base.RemoveItem(index);
		Changed();
	}

	protected override void ClearItems()
	{
		foreach (ExplorerNode item in this)
		{
			Release(item);
		}
		base.ClearItems();
		Changed();
	}

	private void Adopt(ExplorerNode item)
	{
		if (adopts)
		{
			item.Attach(owner, owner == null ? tree : null);
		}
	}

	private void Release(ExplorerNode item)
	{
		if (adopts)
		{
			item.Attach(null, null);
		}
	}

	private void Changed()
	{
		(owner != null ? owner.GetTree() : tree)?.OnNodesChanged();
	}
}
