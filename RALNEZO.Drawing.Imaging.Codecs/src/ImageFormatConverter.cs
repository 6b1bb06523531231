using System;
using System.Drawing.Imaging;
using BraraFen;

namespace RALNEZO.Drawing.Imaging
{
	/// <summary>
	/// Converts the engine's Ltfil FILE_* numbers to ImageFormat and back. A number with a
	/// well-known ImageFormat gets that one; any other number gets an ImageFormat whose Guid carries
	/// it, so every number comes back unchanged. -1, no format, is null.
	/// </summary>
	public static class ImageFormatConverter
	{
		// The last eight bytes of the Guid of an ImageFormat that carries an engine number in its
		// first four bytes.
		private static readonly byte[] m_tag = { 0x52, 0x41, 0x4C, 0x4E, 0x45, 0x5A, 0x4F, 0x46 };

		private static readonly int[] m_numbers = { Ltfil.FILE_BMP, Ltfil.FILE_GIF, Ltfil.FILE_TIF, Ltfil.FILE_JFIF,
			Ltfil.FILE_PNG, Ltfil.FILE_WMF, Ltfil.FILE_EMF, Ltfil.FILE_EXIF, Ltfil.FILE_WIN_ICO };

		private static readonly ImageFormat[] m_formats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Tiff, ImageFormat.Jpeg,
			ImageFormat.Png, ImageFormat.Wmf, ImageFormat.Emf, ImageFormat.Exif, ImageFormat.Icon };

		/// <summary>
		/// The ImageFormat of an engine format number; null for -1.
		/// </summary>
		public static ImageFormat Convert(int format)
		{
			if (format == -1)
			{
				return null;
			}

			int index = Array.IndexOf(m_numbers, format);
			if (index >= 0)
			{
				return m_formats[index];
			}

			return new ImageFormat(new Guid(format, 0, 0, m_tag));
		}

		/// <summary>
		/// The engine format number of an ImageFormat; -1 for null, 0 for a format the engine has
		/// no number for.
		/// </summary>
		public static int Convert(ImageFormat format)
		{
			if (format == null)
			{
				return -1;
			}

			for (int i = 0; i < m_formats.Length; i++)
			{
				if (m_formats[i].Guid == format.Guid)
				{
					return m_numbers[i];
				}
			}

			byte[] bytes = format.Guid.ToByteArray();
			for (int i = 0; i < m_tag.Length; i++)
			{
				if (bytes[8 + i] != m_tag[i])
				{
					return 0;
				}
			}

			return BitConverter.ToInt32(bytes, 0);
		}
	}
}
