/// <summary>
/// Event data pairing an item with its integer index. The constructor stores both through the
/// one-argument setter overloads, which a handler may also call to replace them.
/// </summary>
public sealed class IndexedItemEventArgs : global::System.EventArgs
{
    private int index;

    private ItemData item;

    public IndexedItemEventArgs(int index, ItemData item)
    {
        this.Index(index);
        this.Item(item);
    }

    public int Index()
    {
        return this.index;
    }

    public void Index(int index)
    {
        this.index = index;
    }

    public ItemData Item()
    {
        return this.item;
    }

    public void Item(ItemData item)
    {
        this.item = item;
    }
}
