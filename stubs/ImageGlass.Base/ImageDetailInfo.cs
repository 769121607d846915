/*
 * Stand-in for ImageGlass.Base's ImageDetailInfo (the outside package is not served by any
 * registry): the facts read from a decoded Magick.NET image that the viewer shows, with the
 * members the program sets and reads. Sizes, channel count, depth and quality are uint as
 * Magick.NET 14 gives them.
 */
using ImageMagick;

namespace ImageGlass.Base
{
	public class ImageDetailInfo
	{
		public long Filesize;
		public MagickFormat OriFormat;
		public uint OriWidth;
		public uint OriHeight;
		public double OriDensityX;
		public double OriDensityY;
		public DensityUnit OriDensityUnits;
		public bool OriHasAlpha;
		public uint OriChannelCount;
		public ColorType OriColorType;
		public uint OriColorDepth;
		public ColorSpace OriColorSpace;
		public uint OriQuality;
		public CompressionMethod OriCompress;
		public IColorProfile OriColorProfile;
		public IExifProfile OriExifProfile;
		public IMagickImage<byte> OriThumbnail;
		public bool hasEmbeddedThumbnail;
	}
}
