/*
 * The rows the photo box lists for the shown image, each a name and a value taken from its
 * ImageDetailInfo: format, size, density, colour, compression and quality, profiles and file size.
 */
using System.Collections.Generic;
using System.Text;
using ImageGlass.Base;

public sealed class PhotoMetadata
{
	public readonly List<KeyValuePair<string, string>> Rows = new List<KeyValuePair<string, string>>();

	public PhotoMetadata(ImageDetailInfo details)
	{
		Add("Format", details.OriFormat.ToString());
		Add("Size", details.OriWidth + " x " + details.OriHeight);
		Add("Density", details.OriDensityX + " x " + details.OriDensityY + " " + details.OriDensityUnits);
		Add("Colour", details.OriColorType + ", " + details.OriColorSpace + ", " + details.OriColorDepth + " bit, " + details.OriChannelCount + " channels" + (details.OriHasAlpha ? ", alpha" : string.Empty));
		Add("Compression", details.OriCompress + ", quality " + details.OriQuality);
		Add("Profiles", (details.OriColorProfile != null ? "icc " + details.OriColorProfile.Description + " " : string.Empty) + (details.OriExifProfile != null ? "exif" : string.Empty));
		Add("File size", details.Filesize.ToString("N0") + " B");
	}

	private void Add(string name, string value)
	{
		Rows.Add(new KeyValuePair<string, string>(name, value));
	}

	public override string ToString()
	{
		StringBuilder text = new StringBuilder();
		foreach (KeyValuePair<string, string> row in Rows)
		{
			text.Append(row.Key).Append(": ").AppendLine(row.Value);
		}
		return text.ToString();
	}
}
