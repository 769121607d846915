/*
 * Describes one list item: a label, with an optional icon, tint colour and payload object of any
 * type. Each constructor calls the label-only one first. Values not passed in keep their defaults:
 * a null icon, a null payload and a Color.Empty tint.
 */
using System.Drawing;

public sealed class ItemDescriptor
{
	private string label;

	private Bitmap icon;

	private Color tint;

	private object payload;

	public ItemDescriptor(string label)
	{
		SetLabel(label);
	}

	public ItemDescriptor(string label, Bitmap icon)
		: this(label)
	{
		SetIcon(icon);
	}

	public ItemDescriptor(string label, Color tint)
		: this(label)
	{
		SetTint(tint);
	}

	public string GetLabel()
	{
		return label;
	}

	public void SetLabel(string value)
	{
		label = value;
	}

	public Bitmap GetIcon()
	{
		return icon;
	}

	public void SetIcon(Bitmap value)
	{
		icon = value;
	}

	public Color GetTint()
	{
		return tint;
	}

	public void SetTint(Color value)
	{
		tint = value;
	}

	public object GetPayload()
	{
		return payload;
	}

	public void SetPayload(object value)
	{
		payload = value;
	}
}
