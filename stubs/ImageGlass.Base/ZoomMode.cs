/*
 * Stand-in for ImageGlass.Base.PhotoBox's ZoomMode (the outside package is not served by any
 * registry): how an image panel scales its image to the panel, with the values the program uses.
 */
namespace ImageGlass.Base.PhotoBox
{
	public enum ZoomMode
	{
		/// <summary>The whole image shows, as large as the panel allows.</summary>
		ScaleToFit,
		/// <summary>The image covers the whole panel; the overflow can be panned.</summary>
		ScaleToFill,
		/// <summary>The image width matches the panel width.</summary>
		ScaleToWidth,
		/// <summary>The image height matches the panel height.</summary>
		ScaleToHeight
	}
}
