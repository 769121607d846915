/*
 * Base of the items identified by a Guid key, and the owner and data types that keyed and indexed
 * items carry.
 */
using System;

internal abstract class KeyedItem
{
	private readonly Guid key;

	protected KeyedItem(Guid key)
	{
		this.key = key;
	}
}

internal sealed class ItemOwner
{
}

public sealed class ItemData
{
}
