using System.Reflection;
using System.Runtime.InteropServices;
using Windows.Win32.UI.Shell;
using Xunit;

namespace DordaVex.Tests;

// Off Windows there is no Dispose: Marshal.ReleaseComObject throws there, so each view a test makes
// ends with GC.SuppressFinalize, or its finalizer would end the test run.
public class DordaVexTests
{
    [Fact]
    public void ItemListReadsEachPathOnceByIndexAndAllInOrder()
    {
        var reads = new int[2];
        var list = new ExplorerItemList(Fake.Items(reads, @"C:\a.txt", @"C:\b"));

        Assert.Equal(2, list.Count);
        Assert.Equal(@"C:\b", list[1]);
        Assert.Equal(@"C:\b", list[1]);
        Assert.Equal([0, 1], reads);
        Assert.Throws<IndexOutOfRangeException>(() => list[2]);
        Assert.Equal([@"C:\a.txt", @"C:\b"], list);
        Assert.Equal([@"C:\a.txt", @"C:\b"], list);
        Assert.Empty(new ExplorerItemList(null));
    }

    [Fact]
    public void FolderViewCountsAllItemsAndListsThoseAsked()
    {
        var shell = new FolderView { Count = 3, Items = Fake.Items("x", "y") };
        var view = new ExplorerFolderView(shell);

        Assert.Equal(3, view.Count());
        Assert.Equal(["x", "y"], view.GetItems(FolderItemViewOptions.SVGIO_SELECTION));
        Assert.Equal([_SVGIO.SVGIO_ALLVIEW, _SVGIO.SVGIO_SELECTION, typeof(IShellItemArray).GUID], shell.Asked);
        GC.SuppressFinalize(view);
    }

    [Fact]
    public void FolderViewGivesNothingWhenTheShellFailsOrAnswersWithAnotherInterface()
    {
        var failing = new ExplorerFolderView(new FolderView { Count = 3, Items = Fake.Items("x"), Fails = true });
        var other = new ExplorerFolderView(new FolderView { Items = new object() });

        Assert.Equal(0, failing.Count());
        Assert.Empty(failing.GetItems());
        Assert.Empty(other.GetItems());
        GC.SuppressFinalize(failing);
        GC.SuppressFinalize(other);
    }

    [Theory]
    [InlineData("file:///C:/Users/x/My%20Files", @"C:\Users\x\My Files")]
    [InlineData("", null)]
    public void WindowPathIsTheLocalPathOfTheLocationUrl(string url, string? path)
    {
        var view = Fake.View(new Browser(), url);

        Assert.Equal(path, view.GetWindowPath());
        GC.SuppressFinalize(view);
    }

    [Fact]
    public void TabViewHandleIsTheBrowserWindowOrZero()
    {
        var view = Fake.View(new Browser { Window = 0x1234 });
        var failing = Fake.View(new Browser { Window = 0x1234, Fails = true });

        Assert.Equal(0x1234, view.GetTabViewHandle());
        Assert.Equal(IntPtr.Zero, failing.GetTabViewHandle());
        GC.SuppressFinalize(view);
        GC.SuppressFinalize(failing);
    }

    [Fact]
    public void TabFolderViewNeedsAViewWithIFolderView2()
    {
        var shellView = DispatchProxy.Create<IShellView, FolderView>();
        var view = Fake.View(new Browser { View = shellView });
        var plain = Fake.View(new Browser { View = Fake.Of<IShellView>((_, _) => null) });
        var failing = Fake.View(new Browser { View = shellView, Fails = true });

        var tab = view.GetTabFolderView();
        Assert.Same(shellView, tab?.FolderView);
        Assert.Null(plain.GetTabFolderView());
        Assert.Null(failing.GetTabFolderView());
        GC.SuppressFinalize(tab!);
        GC.SuppressFinalize(view);
        GC.SuppressFinalize(plain);
        GC.SuppressFinalize(failing);
    }

    [Theory]
    [InlineData("search-ms:displayname=Results&crumb=location:C%3A%5CUsers", "Results in Users", "search-ms:displayname=Results&crumb=location:C%3A%5CUsers")]
    [InlineData(@"::{031E4825-7B94-4DC3-B131-E946B44C8DD5}\Documents.library-ms", @"Libraries\Documents", @"Libraries\Documents")]
    public void TabViewPathKeepsASearchUriAndElseGivesTheEditingName(string parsing, string editing, string path)
    {
        var shellView = DispatchProxy.Create<IShellView, FolderView>();
        var folderView = (FolderView)(object)shellView;
        folderView.Folder = new ShellItem(parsing, editing);
        var view = Fake.View(new Browser { View = shellView });

        Assert.Equal(path, view.GetTabViewPath());
        Assert.All(folderView.Asked, iid => Assert.Equal(typeof(IShellItem).GUID, iid));
        GC.SuppressFinalize(view);
    }
}
