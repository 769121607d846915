/*
 * Keyed item whose key is a Guid, with an owner set once at construction and read through Owner().
 */
using System;

internal sealed class GuidKeyedItem : KeyedItem
{
    private ItemOwner owner;

    public GuidKeyedItem(System.Guid key, ItemOwner owner) : base(key)
    {
        this.SetOwner(owner);
    }

    public ItemOwner Owner()
    {
        return this.owner;
    }

    private void SetOwner(ItemOwner owner)
    {
        this.owner = owner;
    }
}
