/// <summary>
/// How a newly shown image first fits its panel; ImageViewerHost maps each value to a ZoomMode
/// (Fill to ScaleToFill, Height to ScaleToHeight, Fit to ScaleToFit).
/// </summary>
public enum FitMode
{
	Fill,
	Height,
	Fit
}
