/*
 * Keeps two dropdown menus for docked panels: a list of panel entries and a fixed four-entry
 * context menu. Callers add or remove ToolStripMenuItem entries whose Tag holds a DockContent, and
 * each change rebuilds the list dropdown in order of that content's SlotOrder value. The context
 * menu is built on the first ShowMenu call and reused after that. The rectangle, flag, index and handler
 * fields are only stored and returned through their accessors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MenuController
{
	private AutoScaleBehavior menuSource;

	private Rectangle anchorArea;

	private Rectangle contentArea;

	private Rectangle workArea;

	private bool isVisible;

	private bool isEnabled;

	private bool isLocked;

	private int selectedIndex;

	private int lastIndex;

	private bool isDirty;

	private CommandHandler activeHandler;

	private Dictionary<DockContent, CommandHandler> handlers = new Dictionary<DockContent, CommandHandler>();

	/// <summary>
	/// Source list of panel entries. itemsDropDown is a sorted copy rebuilt from this list, so
	/// entries must change through AddMenuItem or RemoveMenuItem to stay in the dropdown.
	/// </summary>
	private List<ToolStripMenuItem> menuItems = new List<ToolStripMenuItem>();

	private DropDownStrip itemsDropDown = new DropDownStrip();

	private List<ToolStripMenuItem> contextItems = new List<ToolStripMenuItem>();

	private DropDownStrip contextDropDown = new DropDownStrip();

	public MenuController(AutoScaleBehavior source)
	{
		SetMenuSource(source);
	}

	public AutoScaleBehavior GetMenuSource()
	{
		return menuSource;
	}

	private void SetMenuSource(AutoScaleBehavior value)
	{
		menuSource = value;
	}

	public Rectangle GetAnchorArea()
	{
		return anchorArea;
	}

	public void SetAnchorArea(Rectangle value)
	{
		anchorArea = value;
	}

	public Rectangle GetContentArea()
	{
		return contentArea;
	}

	public void SetContentArea(Rectangle value)
	{
		contentArea = value;
	}

	public Rectangle GetWorkArea()
	{
		return workArea;
	}

	public void SetWorkArea(Rectangle value)
	{
		workArea = value;
	}

	public bool GetIsVisible()
	{
		return isVisible;
	}

	public void SetIsVisible(bool value)
	{
		isVisible = value;
	}

	public bool GetIsEnabled()
	{
		return isEnabled;
	}

	public void SetIsEnabled(bool value)
	{
		isEnabled = value;
	}

	public bool GetIsLocked()
	{
		return isLocked;
	}

	public void SetIsLocked(bool value)
	{
		isLocked = value;
	}

	public int GetSelectedIndex()
	{
		return selectedIndex;
	}

	public void SetSelectedIndex(int value)
	{
		selectedIndex = value;
	}

	public int GetLastIndex()
	{
		return lastIndex;
	}

	public void SetLastIndex(int value)
	{
		lastIndex = value;
	}

	public bool GetIsDirty()
	{
		return isDirty;
	}

	public void SetIsDirty(bool value)
	{
		isDirty = value;
	}

	public CommandHandler GetActiveHandler()
	{
		return activeHandler;
	}

	public void SetActiveHandler(CommandHandler value)
	{
		activeHandler = value;
	}

	public void ShowMenu(Control control, Point location)
	{
		// Builds the context entries only on the first call; later calls reuse them.
		EnsureContextItems();
		contextDropDown.Show(control, location);
	}

	public void ShowAdjustedMenu(Control control, Point location)
	{
		// Bounds give the dropdown's current size, read before it is shown at the new spot.
		Rectangle bounds = itemsDropDown.Bounds;
		// Shifts the menu left by its width less 25, so its right edge lands 25 pixels right of
		// the requested point. A width of 200 at X 500 gives X 325 and a right edge at 525.
		location.X = location.X - bounds.Width + 25;
		itemsDropDown.Show(control, location);
	}

	public void AddMenuItem(ToolStripMenuItem item)
	{
		menuItems.Add(item);
		RebuildItems();
	}

	public void RemoveMenuItem(ToolStripMenuItem item)
	{
		menuItems.Remove(item);
		RebuildItems();
	}

	/// <summary>
	/// Compares by reference and keeps scanning after a match, so with duplicates the last matching
	/// entry wins. Returns null when no entry matches.
	/// </summary>
	public ToolStripMenuItem FindItemByTag(DockContent content)
	{
		ToolStripMenuItem result = null;
		foreach (ToolStripMenuItem item in menuItems)
		{
			if (item.Tag is DockContent dockContent && dockContent == content)
			{
				result = item;
			}
		}
		return result;
	}

	public void RebuildItems()
	{
		itemsDropDown.Items.Clear();
		List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();
		// Places entries in order of SlotOrder from 0 up to Count - 1. An entry whose SlotOrder is
		// outside that range is left out, and entries that share a SlotOrder keep their insertion
		// order. For SlotOrder values 1, 0 and 2 the result is 0, 1, 2. Every Tag must be a DockContent, or the cast throws.
		for (int i = 0; i < menuItems.Count; i++)
		{
			foreach (ToolStripMenuItem item in menuItems)
			{
				if (((DockContent)item.Tag).SlotOrder == i)
				{
					list.Add(item);
				}
			}
		}
		foreach (ToolStripMenuItem item in list)
		{
			itemsDropDown.Items.Add(item);
		}
	}

	private void EnsureContextItems()
	{
		// A non-empty list means the menu is already built. Returning early stops items and Click
		// handlers from being added twice.
		if (contextItems.Count != 0)
		{
			return;
		}
		ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(StringResources.p(722667684));
		toolStripMenuItem.Tag = StringResources.p(722667712);
		toolStripMenuItem.Image = IconResources.V();
		toolStripMenuItem.Click += OnContextItemClick;
		ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem(StringResources.p(722667753));
		toolStripMenuItem2.Tag = StringResources.p(722667522);
		toolStripMenuItem2.Image = IconResources.W();
		toolStripMenuItem2.Click += OnContextItemClick;
		ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(StringResources.p(722667560));
		toolStripMenuItem3.Tag = StringResources.p(722667595);
		toolStripMenuItem3.Click += OnContextItemClick;
		ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem(StringResources.p(722667637));
		toolStripMenuItem4.Tag = StringResources.p(722668439);
		toolStripMenuItem4.Click += OnContextItemClick;
		contextItems.Add(toolStripMenuItem);
		contextItems.Add(toolStripMenuItem2);
		contextItems.Add(toolStripMenuItem3);
		contextItems.Add(toolStripMenuItem4);
		contextDropDown.Items.Add(toolStripMenuItem);
		contextDropDown.Items.Add(toolStripMenuItem2);
		contextDropDown.Items.Add(toolStripMenuItem3);
		contextDropDown.Items.Add(toolStripMenuItem4);
	}

	private void OnContextItemClick(object sender, EventArgs e)
	{
		object tag = (sender as ToolStripMenuItem).Tag;
	}
}
