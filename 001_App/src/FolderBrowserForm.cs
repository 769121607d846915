/*
 * Shows a tree of folders and supported image files in an ExplorerTree and passes the user's
 * choices to the shared ImageViewerHost. NavigateTo, ReloadTree, SelectPath and dropped paths all
 * build through the string overload of Explore_RecursiveAdd. That overload prunes stale top-level
 * nodes and appends a fresh folder node holding two levels of contents. Deeper levels are filled
 * by Explore_LoadChildren when a folder node is expanded. Choosing a file node asks the host to
 * load it, while choosing a folder broadcasts its children. Status text goes to any handlers
 * registered through AddStatusHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public sealed class FolderBrowserForm : BaseForm
{
    #region Member Variables

    /// <summary>
    /// Membership is a substring test: the lowercase extension is wrapped on both sides by the same
    /// resource string and searched for in this text.
    /// </summary>
    private readonly string _supportedExtensions;
    /// <summary>
    /// Set only by NavigateTo after the folder is confirmed to exist; ReloadTree rebuilds from it
    /// and does nothing while it is null, empty or no longer on disk.
    /// </summary>
    private string _currentFolderPath;
    /// <summary>
    /// When set, exactly one selection change is skipped and the flag is cleared in the same step.
    /// </summary>
    private bool _ignoringSelectionChangeEvent;
    /// <summary>
    /// Held true only while Explore_RecursiveAdd expands the loaded folder node, so
    /// Gallery_NodeExpanded neither loads children nor changes the selection for that expansion
    /// made in code.
    /// </summary>
    private bool _ignoringNodeExpandedEvent;
    /// <summary>
    /// Multicast delegate that stays null until a handler is added, which is why every call site
    /// uses ?.Invoke.
    /// </summary>
    private Action<string> _statusHandler;
    private IContainer components;
    private ExplorerTree Gallery;
    /// <summary>
    /// Index 0 is the expanded-folder image, 1 the collapsed-folder image and 2 the fallback file
    /// icon used by SelectPath.
    /// </summary>
    private ImageList _galleryimages;

    #endregion

    #region Constructors

    public FolderBrowserForm()
    {
        // Read once, so the supported set is fixed for the life of the form.
        _supportedExtensions = StringResources.Get(722671251);

        // Must run before the handlers below are attached, because it is what creates Gallery.
        InitializeComponent();
        DoubleBuffered = true;

        Gallery.DragDrop += Explorer_DragDrop;
        Gallery.DragEnter += Explorer_DragEnter;
        Gallery.DragOver += Explorer_DragOver;

        // These are method calls on the tree that register the handlers, not event subscriptions
        // with +=.
        Gallery.NodeExpanded(Gallery_NodeExpanded);
        Gallery.SelectionCleared(Gallery_SelectionCleared);
        Gallery.SelectionChanged(Gallery_SelectionChanged);
        Gallery.EnableVisibleItemsCalculation = false;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Gets the current <see cref="DisplayModel"/> value
    /// </summary>
    /// <returns></returns>
    private DisplayModel GetDisplayModel()
    {
        // Fetched on every call, so each folder scan sorts by whatever display model the host
        // holds at that moment.
        return ImageViewerHost.GetInstance().GetDisplayModel();
    }

    public void AddStatusHandler(Action<string> callback)
    {
        // Adding the same callback twice makes it run twice per message, and each
        // RemoveStatusHandler call removes only one copy.
        _statusHandler += callback;
    }

    public void RemoveStatusHandler(Action<string> callback)
    {
        _statusHandler -= callback;
    }

    /// <summary>
    /// Hides Control.Refresh with new, so a caller holding this form as a Control gets the base
    /// repaint rather than a tree reload.
    /// </summary>
    public new void Refresh()
    {
        ReloadTree();
    }

    public void NavigateTo(string folderPath)
    {
        // invalid or empty folder
        if (string.IsNullOrEmpty(folderPath) ||
            !Directory.Exists(folderPath))
        {
            return;
        }

        // Stored before the build so that ReloadTree can repeat it later.
        _currentFolderPath = folderPath;

        // Tree stuff
        Gallery.Nodes.Clear();
        GC.Collect();
        Gallery.BeginUpdate();

        // Nodes was just cleared, so the pruning pass inside finds nothing and the tree ends with
        // a single root folder node.
        Explore_RecursiveAdd(folderPath);

        Gallery.EndUpdate();
        Gallery.Select();
    }

    public void ReloadTree()
    {
        // invalid or empty folder
        if (string.IsNullOrEmpty(_currentFolderPath) ||
            !Directory.Exists(_currentFolderPath))
        {
            return;
        }

        // save the expanded state of the selected items before reloading
        var checkedItems = new Dictionary<string, bool>();
        // Only selected nodes are remembered, each keyed by path with its expanded state; a path
        // already seen keeps its first entry.
        if (Gallery.SelectedNodes != null)
        {
            if (Gallery.SelectedNodes.Any())
            {
                foreach (var item in Gallery.SelectedNodes)
                {
                    if (!checkedItems.ContainsKey(item.GetFilePath()))
                    {
                        checkedItems.Add(item.GetFilePath(), item.IsExpanded());
                    }
                }
            }
        }

        // clear all items
        Gallery.SelectedNodes.Clear();
        Gallery.Nodes.Clear();

        // Tree stuff
        GC.Collect();
        Gallery.BeginUpdate();

        Explore_RecursiveAdd(_currentFolderPath);

        Gallery.EndUpdate();
        Gallery.Select();

        // re-select all items that were selected before
        if (checkedItems.Count > 0)
        {
            foreach (var fPath in checkedItems)
            {
                // re-fetch item references, since they are removed from the tree.
                var galleryItem = Gallery.FindItem(fPath.Key);

                // the file path is invalid
                if (galleryItem == null)
                {
                    // A remembered path that no longer has a node, for example a deleted file or
                    // one deeper than the rebuilt levels, makes TryLoadImage receive null once for
                    // each such path.
                    ImageViewerHost.GetInstance().TryLoadImage(null);
                    continue;
                }

                // The expansion state is restored before the node is selected again, and
                // _ignoringNodeExpandedEvent is not set here.
                if (fPath.Value)
                {
                    galleryItem.SetExpanded(true);
                }
                Gallery.SelectNode(galleryItem);
            }
            // Called once after all nodes are re-selected, not once per node.
            Gallery.RefreshNodes();
        }
    }

    /// <summary>
    /// If useThemeColor is true, color is ignored and the current theme's text colour is applied
    /// instead. Invoke runs the update on the UI thread and waits for it to finish. The Created
    /// check skips the call when the form has no window yet. Any exception, including one thrown
    /// inside the lambda, is swallowed, leaving the colour unchanged.
    /// </summary>
    public void ApplyNodeColor(ExplorerNode item, Color color, bool useThemeColor)
    {
        // must update the node in the UI thread
        if (this.Created)
        {
            if (item != null)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (useThemeColor)
                        {
                            item.SetForeColor(ThemeManager.GetCurrent().GetPalette().GetTextColor());
                        }
                        else
                        {
                            item.SetForeColor(color);
                        }
                        Gallery.Invalidate();
                    }));
                }
                catch { }
            }
        }
    }

    /// <summary>
    /// A folder path is rebuilt as a new top-level node and then selected. A file path is selected
    /// if it is already a top-level node. Otherwise, if its extension is supported, a new file node
    /// is put first in the list. An unsupported file, or a path that matches nothing, leaves the
    /// selection unchanged. Only top-level nodes are searched, and paths are compared as exact
    /// strings.
    /// </summary>
    public void SelectPath(string path)
    {
        Gallery.BeginUpdate();

        ExplorerNode selectedItem = null;

        if (Directory.Exists(path))
        {
            // The rebuild first removes any top-level folder node with this path, so the match
            // found below is the newly appended node.
            Explore_RecursiveAdd(path);

            foreach (var item in Gallery.Nodes)
            {
                // Every node must carry a NodeTag, or the as-cast yields null and this line
                // throws; every node built in this form gets one.
                if ((item.GetTag() as NodeTag).ItemPath == path)
                {
                    selectedItem = item;
                    break;
                }
            }
        }
        else
        {
            bool found = false;
            foreach (var item in Gallery.Nodes)
            {
                if ((item.GetTag() as NodeTag).ItemPath == path)
                {
                    found = true;
                    // An existing node is selected directly, so selectedItem stays null and
                    // RefreshNodes below is not called for this case.
                    Gallery.SelectNode(item);
                    break;
                }
            }

            if (!found)
            {
                var file = new FileInfo(path);
                string ext = file.Extension.ToLower();

                if (_supportedExtensions.Contains(string.Concat(StringResources.Get(722669953), ext, StringResources.Get(722669953))))
                {
                    var newExplorerFileModel = new NodeTag()
                    {
                        ExplorerItemType = NodeKind.File,
                        ItemPath = file.FullName,
                    };

                    // This node keeps its extension in the text, unlike nodes built from folder
                    // scans, which use the name without extension and a type label instead.
                    var newFileItem = new ExplorerNode(Path.GetFileName(file.Name));
                    newFileItem.SetImage(FileIconResolver.GetIcon(file.Name, false));
                    if (newFileItem.GetImage() == null)
                    {
                        // FileIconResolver returning no image falls back to image 2 from the list.
                        newFileItem.SetImage((Bitmap)_galleryimages.Images[2]);
                    }
                    newFileItem.SetTag(newExplorerFileModel);

                    Gallery.Nodes.Insert(0, newFileItem);
                    selectedItem = newFileItem;
                }
            }
        }

        if (selectedItem != null)
        {
            Gallery.SelectNode(selectedItem);
            Gallery.RefreshNodes();
        }

        Gallery.EndUpdate();
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// The last selected node drives the action. A file node is loaded through the host, and a
    /// failure marks the node Error; a later successful load turns an Error node back to Ready. A
    /// folder node broadcasts its child collection.
    /// </summary>
    private void Gallery_SelectionChanged(object sender, EventArgs e)
    {
        // Checked before the skip flag, so a change made while a modifier key is held neither
        // loads anything nor clears _ignoringSelectionChangeEvent.
        if (Control.ModifierKeys != Keys.None)
        {
            return;
        }

        var tree = sender as ExplorerTree;

        if (_ignoringSelectionChangeEvent)
        {
            _ignoringSelectionChangeEvent = false;
            return;
        }

        var selectedItems = tree.SelectedNodes;

        if (selectedItems != null && selectedItems.Any())
        {
            ExplorerNode selectedItem = selectedItems.Last();
            NodeTag model = selectedItem.GetTag() as NodeTag;

            if (model.ExplorerItemType == NodeKind.File)
            {
                // The wait cursor covers the synchronous load and is reset before returning.
                this.Cursor = Cursors.WaitCursor;

                if (!ImageViewerHost.GetInstance().TryLoadImage(model.ItemPath))
                {
                    selectedItem.Status = NodeStatus.Error;

                    Gallery.Invalidate();
                }
                else if (selectedItem.Status == NodeStatus.Error)
                {
                    // revert the item status if it is an error item
                    selectedItem.Status = NodeStatus.Ready;

                    Gallery.Invalidate();
                }

                this.Cursor = Cursors.Default;
                return;
            }

            ImageViewerHost.GetInstance().Broadcast(selectedItem.GetChildren());
        }
    }

    /// <summary>
    /// The expanded node already holds its direct children, so Explore_LoadChildren fills the child
    /// folder nodes that are still empty. Selecting the node afterwards raises a selection change,
    /// which broadcasts its children when no modifier key is held.
    /// </summary>
    private void Gallery_NodeExpanded(object sender, EventArgs e)
    {
        if (_ignoringNodeExpandedEvent)
        {
            return;
        }

        var node = sender as ExplorerNode;

        if ((node.GetTag() as NodeTag).ExplorerItemType == NodeKind.Folder)
        {
            Gallery.BeginUpdate();
            Explore_LoadChildren(node.GetChildren());
            Gallery.EndUpdate();
        }

        Gallery.SelectNode(node);
    }

    private void Gallery_SelectionCleared(object sender, EventArgs e)
    {
        // Null tells listeners that nothing is selected.
        ImageViewerHost.GetInstance().Broadcast(null);
    }

    private void Explorer_DragDrop(object sender, DragEventArgs e)
    {
        if (e.Data == null || !e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            return;
        }

        string[] paths = e.Data.GetData(DataFormats.FileDrop, false) as string[];

        if (paths == null) { return; }

        // Each dropped path is handled in order, so dropping several folders appends one top-level
        // node per folder.
        foreach (string path in paths)
        {
            // Allow expand system environment variable, ex %ALLUSERSPROFILE%
            string expandedPath = Environment.ExpandEnvironmentVariables(path);
            SelectPath(expandedPath);
        }
    }

    /// <summary>
    /// The drop effect is decided in Explorer_DragOver; net48 has no drag indicator message or
    /// icon to set here.
    /// </summary>
    private void Explorer_DragEnter(object sender, DragEventArgs e)
    {
    }

    /// <summary>
    /// Move is chosen when the source allows it; otherwise Copy is set regardless of what the
    /// source allows. An empty file array makes indexing throw, and the catch leaves the effect as
    /// it was.
    /// </summary>
    private void Explorer_DragOver(object sender, DragEventArgs e)
    {
        try
        {
            if (e.Data == null || !e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            var inputFiles = e.Data.GetData(DataFormats.FileDrop, false) as string[];

            if (inputFiles == null)
            {
                return;
            }

            // get the 1st file
            string filePath = inputFiles[0];

            if ((e.AllowedEffect & DragDropEffects.Move) != 0)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        catch { }
    }

    #endregion

    #region Helper Methods

    /// <summary>
    /// Explores the folder and rebuilds its node in the tree.
    /// </summary>
    /// <param name="path"></param>
    private void Explore_RecursiveAdd(string path)
    {
        // Works on top-level nodes only. File nodes whose file is gone are removed, folder nodes
        // for this same path are removed, and every other folder node is collapsed. The fresh node
        // is then appended last and expanded. For example, with path C:\Pics, an old node whose
        // ItemPath is C:\Pics\ matches the second test and is removed.
        if (!Directory.Exists(path))
        {
            return;
        }

        try
        {
            var currentDir = new DirectoryInfo(path);

            if (currentDir.Exists)
            {
                // Walks backwards so that removing a node does not shift the indexes still to be
                // visited.
                for (int i = Gallery.Nodes.Count - 1; i >= 0; i--)
                {
                    var node = Gallery.Nodes[i];

                    NodeTag fileItem = node.GetTag() as NodeTag;

                    if (fileItem.ExplorerItemType == NodeKind.File)
                    {
                        // remove the removed/renamed files
                        if (!File.Exists(fileItem.ItemPath))
                        {
                            Gallery.Nodes.Remove(node);
                        }
                    }
                    else if (fileItem.ExplorerItemType == NodeKind.Folder)
                    {
                        // the folder is the loaded folder, with or without a trailing separator
                        if (fileItem.ItemPath == currentDir.FullName ||
                            fileItem.ItemPath == $"{currentDir.FullName}{Path.DirectorySeparatorChar}" ||
                            $"{fileItem.ItemPath}{Path.DirectorySeparatorChar}" == currentDir.FullName)
                        {
                            // remove this item to force the tree to recreate the new one
                            Gallery.Nodes.Remove(node);
                        }
                        else
                        {
                            node.SetExpanded(false);
                        }
                    }
                }

                // A depth of 2 gives the folder's files, its subfolders with their files, and
                // empty nodes for the level below.
                Explore_RecursiveAdd(currentDir, Gallery.Nodes, 2);

                _ignoringNodeExpandedEvent = true;
                foreach (var g in Gallery.Nodes)
                {
                    NodeTag folderItem = g.GetTag() as NodeTag;
                    // Only an exact path match is expanded, unlike the three-way match used for
                    // removal above.
                    if (folderItem.ExplorerItemType == NodeKind.Folder && folderItem.ItemPath == currentDir.FullName)
                    {
                        g.SetExpanded(true);
                    }
                }
                _ignoringNodeExpandedEvent = false;

                _statusHandler?.Invoke(StringResources.Get(722671152));
            }
            else
            {
                _statusHandler?.Invoke(string.Concat(StringResources.Get(722671139), path, StringResources.Get(722671180)));
            }
        }
        catch (Exception ex)
        {
            // Any failure while scanning is reported as a status message instead of being thrown
            // to the caller.
            _statusHandler?.Invoke(string.Concat(StringResources.Get(722671225), ex.Message, StringResources.Get(722669974)));
        }
    }

    /// <summary>
    /// Recursively explore the folders and add a node for the folder, its supported files and its subfolders.
    /// </summary>
    /// <param name="folderInfo"></param>
    /// <param name="items"></param>
    /// <param name="maxLoop"></param>
    private void Explore_RecursiveAdd(DirectoryInfo folderInfo, INodeCollection<ExplorerNode> items, int maxLoop)
    {
        // model of a folder
        var newExplorerFolderModel = new NodeTag()
        {
            ExplorerItemType = NodeKind.Folder,
            ItemPath = folderInfo.FullName,
        };

        // build the new folder item
        ExplorerNode newFolderItem = new ExplorerNode(folderInfo.Name);
        newFolderItem.SetTag(newExplorerFolderModel);
        newFolderItem.SetExpandedImage((Bitmap)_galleryimages.Images[0]);
        newFolderItem.SetImage((Bitmap)_galleryimages.Images[1]);
        // The folder node is added even when its contents cannot be read, so an unreadable folder
        // still shows as an empty node.
        items.Add(newFolderItem);

        // Example: a call with 2 continues with 1 and adds files and subfolders. Each subfolder
        // runs with 1, continues with 0 and adds its own files and subfolder nodes. Those
        // grandchildren run with 0, drop to -1 and return here, left empty.
        maxLoop--;
        if (maxLoop < 0)
        {
            return;
        }

        // explore files
        FileInfo[] currentFiles = null;
        try
        {
            currentFiles = folderInfo.GetFiles();

            // Display models ordered below DateModifiedDescending sort by FileInfoComparer; that
            // value and any above it sort by name. If the sort throws after GetFiles succeeds, the
            // array is still used in its current order.
            if (GetDisplayModel() < DisplayModel.DateModifiedDescending)
            {
                Array.Sort(currentFiles, new FileInfoComparer(GetDisplayModel()));
            }
            else
            {
                Array.Sort(currentFiles, new NameSortComparer());
            }
        }
        catch { }
        if (currentFiles != null)
        {
            foreach (var file in currentFiles)
            {
                // get the file extension
                string ext = file.Extension.ToLower();

                // Unsupported files get no node at all, and the type of a supported file is shown
                // through SetThumbnailTextDetails.
                if (_supportedExtensions.Contains(StringResources.Get(722669953) + ext + StringResources.Get(722669953)))
                {
                    // build the new item
                    var newExplorerFileModel = new NodeTag()
                    {
                        ExplorerItemType = NodeKind.File,
                        ItemPath = file.FullName,
                    };

                    ExplorerNode newFileItem = new ExplorerNode(Path.GetFileNameWithoutExtension(file.Name));
                    newFileItem.SetTag(newExplorerFileModel);

                    // set the extension of image files
                    SetThumbnailTextDetails(newFileItem, ext);
                    newFolderItem.GetChildren().Add(newFileItem);
                }
            }
        }

        DirectoryInfo[] currentFolders = null;
        try
        {
            currentFolders = folderInfo.GetDirectories();

            if (GetDisplayModel() < DisplayModel.DateModifiedDescending)
            {
                Array.Sort(currentFolders, new FileInfoComparer(GetDisplayModel()));
            }
            else
            {
                Array.Sort(currentFolders, new NameSortComparer());
            }
        }
        catch { }
        if (currentFolders != null)
        {
            foreach (var sub_dir in currentFolders)
            {
                // Subfolders flagged by AvoidAccessRights get no node.
                if (!AvoidAccessRights(sub_dir))
                {
                    // Passes the already reduced depth, so each level is one step shallower.
                    Explore_RecursiveAdd(sub_dir, newFolderItem.GetChildren(), maxLoop);
                }
            }
        }
    }

    /// <summary>
    /// Loads the contents of the folder nodes that have no children yet.
    /// </summary>
    /// <param name="items"></param>
    private void Explore_LoadChildren(INodeCollection<ExplorerNode> items)
    {
        // Only folder nodes with no children are scanned. A folder with no supported files and no
        // subfolders stays childless, so it is scanned again each time its parent is expanded.
        foreach (var folderItem in items)
        {
            NodeTag folderModel = folderItem.GetTag() as NodeTag;
            if (folderModel.ExplorerItemType != NodeKind.Folder)
            {
                continue;
            }

            if (!folderItem.GetChildren().Any())
            {
                var folderInfo = new DirectoryInfo(folderModel.ItemPath);

                // explore files
                FileInfo[] currentFiles = null;
                try
                {
                    currentFiles = folderInfo.GetFiles();

                    // Uses the same sort choice as the recursive builder.
                    if (GetDisplayModel() < DisplayModel.DateModifiedDescending)
                    {
                        Array.Sort(currentFiles, new FileInfoComparer(GetDisplayModel()));
                    }
                    else
                    {
                        Array.Sort(currentFiles, new NameSortComparer());
                    }
                }
                catch { }
                if (currentFiles != null)
                {
                    foreach (var file in currentFiles)
                    {
                        string ext = file.Extension.ToLower();

                        if (_supportedExtensions.Contains(StringResources.Get(722669953) + ext + StringResources.Get(722669953)))
                        {
                            var newExplorerFileModel = new NodeTag()
                            {
                                ExplorerItemType = NodeKind.File,
                                ItemPath = file.FullName,
                            };

                            ExplorerNode newFileItem = new ExplorerNode(Path.GetFileNameWithoutExtension(file.Name));
                            SetThumbnailTextDetails(newFileItem, ext);
                            newFileItem.SetTag(newExplorerFileModel);
                            folderItem.GetChildren().Add(newFileItem);
                        }
                    }
                }

                DirectoryInfo[] currentFolders = null;
                try
                {
                    currentFolders = folderInfo.GetDirectories();

                    if (GetDisplayModel() < DisplayModel.DateModifiedDescending)
                    {
                        Array.Sort(currentFolders, new FileInfoComparer(GetDisplayModel()));
                    }
                    else
                    {
                        Array.Sort(currentFolders, new NameSortComparer());
                    }
                }
                catch { }
                if (currentFolders != null)
                {
                    foreach (var sub_dir in currentFolders)
                    {
                        if (!AvoidAccessRights(sub_dir))
                        {
                            // Each subfolder is built with a fresh depth of 2, so expanding one
                            // level prepares two more levels below it.
                            Explore_RecursiveAdd(sub_dir, folderItem.GetChildren(), 2);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The lowercase extension is tested against the resource strings in order, and the first match
    /// wins. Each branch sets the label and description from its own resource strings, with a fixed
    /// pair of colours. Any extension matched by no branch gets the gray branch at the end.
    /// </summary>
    private void SetThumbnailTextDetails(ExplorerNode newFileItem, string ext)
    {
        if (ext == StringResources.Get(722673519) ||
            ext == StringResources.Get(722673183) ||
            ext == StringResources.Get(722673387))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722670036), Color.Yellow, Color.Black);
            newFileItem.GetDescription().SetText(StringResources.Get(722670021), StringResources.Get(722669387), StringResources.Get(722670036));
        }
        else if (ext == StringResources.Get(722673442))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722670073), Color.Green, Color.Gainsboro);
            newFileItem.GetDescription().SetText(StringResources.Get(722670054), StringResources.Get(722671492), StringResources.Get(722670073));
        }
        else if (ext == StringResources.Get(722673312))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669850), Color.Blue, Color.Gainsboro);
            newFileItem.GetDescription().SetText(StringResources.Get(722669835), StringResources.Get(722669887), StringResources.Get(722669850));
        }
        else if (ext == StringResources.Get(722673367) ||
                 ext == StringResources.Get(722673159))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669877), Color.Purple, Color.Gainsboro);
            newFileItem.GetDescription().SetText(StringResources.Get(722669858), StringResources.Get(722669910), StringResources.Get(722669877));
        }
        else if (ext == StringResources.Get(722670009))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669901), Color.BlueViolet, Color.Black);
            newFileItem.GetDescription().SetText(StringResources.Get(722669946), StringResources.Get(722669934), StringResources.Get(722669901));
        }
        else if (ext == StringResources.Get(722673211))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669924), Color.Brown, Color.Black);
            newFileItem.GetDescription().SetText(StringResources.Get(722669714), StringResources.Get(722669703), StringResources.Get(722669924));
        }
        else if (ext == StringResources.Get(722673506))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669754), Color.Orange, Color.Black);
            newFileItem.GetDescription().SetText(StringResources.Get(722669734), StringResources.Get(722669785), StringResources.Get(722669754));
        }
        else if (ext == StringResources.Get(722669996))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669770), Color.BurlyWood, Color.Black);
            newFileItem.GetDescription().SetText(StringResources.Get(722669816), StringResources.Get(722669805), StringResources.Get(722669770));
        }
        else if (ext == StringResources.Get(722669984))
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669792), Color.BurlyWood, Color.Black);
            newFileItem.GetDescription().SetText(StringResources.Get(722669582), StringResources.Get(722669571), StringResources.Get(722669792));
        }
        else
        {
            newFileItem.GetLabel().SetColors(StringResources.Get(722669622), Color.Gray, Color.Gainsboro);
            newFileItem.GetDescription().SetText(StringResources.Get(722669605), StringResources.Get(722669655), StringResources.Get(722669622));
        }
    }

    /// <summary>
    /// Checks if the folder is forbidden or not.
    /// </summary>
    /// <param name="folder"></param>
    /// <returns></returns>
    private bool AvoidAccessRights(DirectoryInfo folder)
    {
        // A folder without a parent, such as a drive root, is never skipped.
        if (folder.Parent == null)
        {
            return false;
        }

        // Enum ToString on these attributes gives a comma-separated list of flag names, so the
        // checks below are substring tests on that text.
        string folderAttributes_Hidden_ReparsePointDirectory = folder.Attributes.ToString();
        if (folderAttributes_Hidden_ReparsePointDirectory.Contains(StringResources.Get(722669643)))
        {
            // True only when both resource strings appear in the attribute text.
            if (folderAttributes_Hidden_ReparsePointDirectory.Contains(StringResources.Get(722669692)))
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // components owns the ImageList, so the folder and file images are released here; the
            // base class disposes Gallery as a child control.
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Gallery is docked to fill, so its Location and Size give way to docking. It is set to child
    /// index 0, so any other docked controls of the form are laid out first and the tree fills what
    /// remains. The images come from the form's resource stream, and only indexes 0 and 1 are given
    /// key names.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FolderBrowserForm));
        this.Gallery = new ExplorerTree();
        this._galleryimages = new ImageList(this.components);
        SuspendLayout();
        // 
        // Gallery
        // 
        this.Gallery.AllowDrop = true;
        this.Gallery.NodeContextMenu = null;
        this.Gallery.Dock = DockStyle.Fill;
        this.Gallery.Location = new Point(0, 25);
        this.Gallery.NodeIndent = 20;
        this.Gallery.Name = StringResources.Get(722669681);
        this.Gallery.ShowExpandButtons = true;
        this.Gallery.FullRowSelect = true;
        this.Gallery.Size = new Size(260, 563);
        this.Gallery.TabIndex = 2;
        this.Gallery.Text = StringResources.Get(722670490);
        // 
        // _galleryimages
        // 
        this._galleryimages.ColorDepth = ColorDepth.Depth32Bit;
        this._galleryimages.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.Get(722670471));
        this._galleryimages.TransparentColor = Color.Transparent;
        this._galleryimages.Images.SetKeyName(0, StringResources.Get(722670504));
        this._galleryimages.Images.SetKeyName(1, StringResources.Get(722670549));
        // 
        // FolderBrowserForm
        // 
        this.AutoScaleDimensions = new SizeF(7F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.Gallery);
        this.DockSide = AutoScaleBehavior.Dpi;
        this.Caption = StringResources.Get(722670583);
        this.Name = StringResources.Get(722670564);
        this.Size = new Size(260, 588);
        this.Controls.SetChildIndex(this.Gallery, 0);
        ResumeLayout(false);
    }
}
