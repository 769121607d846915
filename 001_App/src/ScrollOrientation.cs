/*
 * The direction of a ScrollBarControl. Declared in the global namespace so that the name does not
 * bind to the framework's System.Windows.Forms.ScrollOrientation.
 */
public enum ScrollOrientation
{
	Vertical,
	Horizontal
}
