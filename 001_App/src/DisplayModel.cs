/// <summary>
/// Sort orders of the folder tree. The first six are handled by FileInfoComparer; from
/// DateModifiedDescending up, FolderBrowserForm sorts with NameSortComparer.
/// </summary>
public enum DisplayModel
{
	NameAscending,
	NameDescending,
	CreatedAscending,
	CreatedDescending,
	ModifiedAscending,
	ModifiedDescending,
	DateModifiedDescending
}
