// Lists every open Explorer window with its title, the path of its active tab and the items shown
// there, as a caller of DordaVex would.
using DordaVex;

if (!OperatingSystem.IsWindows())
{
    Console.Error.WriteLine("DordaVex reads Explorer windows through Windows' shell; run this on Windows.");
    return 1;
}

using var shell = new EggShell();
shell.WithOpeningWindows(view =>
{
    Console.WriteLine($"{view.GetTabViewTitle()}: {view.GetTabViewPath()}");
    using var folderView = view.GetTabFolderView();
    if (folderView != null)
    {
        foreach (var item in folderView.GetItems())
        {
            Console.WriteLine($"    {item}");
        }
    }

    // false: go on to the next window.
    return false;
});
return 0;
