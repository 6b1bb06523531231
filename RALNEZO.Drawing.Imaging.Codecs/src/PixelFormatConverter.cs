using System.Drawing.Imaging;
using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Converts between the engine's bits per pixel and byte order and PixelFormat.
	/// </summary>
	internal static class PixelFormatConverter
	{
		/// <summary>
		/// The PixelFormat of an engine bit depth and byte order; Undefined for a depth that has none.
		/// </summary>
		public static PixelFormat Convert(int bits, int order)
		{
			switch (bits)
			{
				case 1:
					return PixelFormat.Format1bppIndexed;
				case 4:
					return PixelFormat.Format4bppIndexed;
				case 8:
					return PixelFormat.Format8bppIndexed;
				case 12:
				case 16:
					return (order == Ltkrn.ORDER_GRAY) ? PixelFormat.Format16bppGrayScale : PixelFormat.Format16bppRgb555;
				case 24:
					return PixelFormat.Format24bppRgb;
				case 32:
					return PixelFormat.Format32bppRgb;
				case 48:
					return PixelFormat.Format48bppRgb;
				case 64:
					return PixelFormat.Format64bppArgb;
			}

			return PixelFormat.Undefined;
		}

		/// <summary>
		/// Describes a PixelFormat: its bits per pixel (0 for a format with no depth), whether it
		/// has a palette, whether it is gray, its engine byte order and its number of palette
		/// colors.
		/// </summary>
		public static void Convert(PixelFormat format, out int bits, out bool pixelPalette, out bool grayScale, out int value1, out int value2)
		{
			// A PixelFormat holds its bit depth in bits 8 to 15.
			bits = ((int)format >> 8) & 0xFF;
			pixelPalette = (format & PixelFormat.Indexed) == PixelFormat.Indexed;
			grayScale = format == PixelFormat.Format16bppGrayScale;
			value1 = grayScale ? Ltkrn.ORDER_GRAY : Ltkrn.ORDER_BGR;
			value2 = pixelPalette ? (1 << bits) : 0;
		}
	}
}
