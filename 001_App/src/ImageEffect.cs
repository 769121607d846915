/*
 * The effects the Effects menu applies to the shown image, each done in place by Magick.NET.
 * Crop trims the border of one uniform colour (the colour of the image's corners) down to the
 * content inside it. CropAndFill cuts the centred part of the image that has the panel's aspect
 * ratio, so the result fills the whole panel as ScaleToFill shows it. Rotations are quarter turns
 * clockwise and counter-clockwise; the grayscale variants weigh the channels with the luma
 * coefficients of ITU-R BT.601, BT.709 and BT.2100 (the same as BT.2020).
 */
using System;
using System.Drawing;
using ImageMagick;

public static class ImageEffect
{
	public enum EffectType
	{
		Crop,
		CropAndFill,
		FlipHorizontal,
		FlipVertical,
		Rotate90,
		Rotate90CCW,
		GrayscaleBT601,
		GrayscaleBT709,
		GrayscaleBT2100,
		Invert,
		Sharpen,
		GaussianBlur,
		DirectionalBlur,
		EdgeDetect
	}

	/// <summary>
	/// Changes image as effect names; view is the panel size that CropAndFill matches.
	/// </summary>
	public static void Apply(IMagickImage<byte> image, EffectType effect, Size view)
	{
		switch (effect)
		{
		case EffectType.Crop:
			image.Trim();
			image.ResetPage();
			break;
		case EffectType.CropAndFill:
			if (view.Width > 0 && view.Height > 0)
			{
				// The side that is too long for the panel's aspect ratio is cut, evenly at both ends.
				double aspect = (double)view.Width / view.Height;
				uint width = (uint)Math.Max(1, Math.Min(image.Width, Math.Round(image.Height * aspect)));
				uint height = (uint)Math.Max(1, Math.Min(image.Height, Math.Round(image.Width / aspect)));
				image.Crop(width, height, Gravity.Center);
				image.ResetPage();
			}
			break;
		case EffectType.FlipHorizontal:
			// Magick.NET's Flop mirrors left and right, its Flip top and bottom.
			image.Flop();
			break;
		case EffectType.FlipVertical:
			image.Flip();
			break;
		case EffectType.Rotate90:
			image.Rotate(90);
			break;
		case EffectType.Rotate90CCW:
			image.Rotate(-90);
			break;
		case EffectType.GrayscaleBT601:
			image.Grayscale(PixelIntensityMethod.Rec601Luma);
			break;
		case EffectType.GrayscaleBT709:
			image.Grayscale(PixelIntensityMethod.Rec709Luma);
			break;
		case EffectType.GrayscaleBT2100:
			// Magick.NET has no BT.2020/2100 intensity method, so the luma weights go through a
			// colour matrix that writes the same sum to each of R, G and B.
			image.ColorMatrix(new MagickColorMatrix(3, 0.2627, 0.6780, 0.0593, 0.2627, 0.6780, 0.0593, 0.2627, 0.6780, 0.0593));
			break;
		case EffectType.Invert:
			// Alpha is left alone, so transparent parts stay transparent.
			image.Negate(Channels.RGB);
			break;
		case EffectType.Sharpen:
			image.Sharpen(0, 1.0);
			break;
		case EffectType.GaussianBlur:
			image.GaussianBlur(0, 2.0);
			break;
		case EffectType.DirectionalBlur:
			// A horizontal motion blur: radius 0 lets Magick.NET pick it from sigma 8.
			image.MotionBlur(0, 8, 0);
			break;
		case EffectType.EdgeDetect:
			image.Edge(1);
			break;
		}
	}
}
