using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using BraraFen;
using Xunit;

// The engine keeps process-wide state (redirected I/O, callbacks), as the real one does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Codecs.Tests
{
	/// <summary>
	/// Files the tests write, and the pixels of loaded images.
	/// </summary>
	internal static class TestImages
	{
		internal static string TempFile(string extension)
		{
			return Path.Combine(Path.GetTempPath(), "codecs-" + Guid.NewGuid().ToString("N") + extension);
		}

		/// <summary>The color that the test images have at (x, y), different for every page.</summary>
		internal static Color ColorAt(int x, int y, int page)
		{
			return Color.FromArgb((x * 37 + page * 60) & 255, (y * 53) & 255, (x * y * 11 + 7) & 255);
		}

		/// <summary>A 24-bit bottom-up BMP of ColorAt.</summary>
		internal static byte[] Bmp(int width, int height, int page)
		{
			int bpl = (width * 3 + 3) & ~3;
			byte[] file = new byte[54 + bpl * height];
			BitConverter.GetBytes((short)0x4D42).CopyTo(file, 0);
			BitConverter.GetBytes(file.Length).CopyTo(file, 2);
			BitConverter.GetBytes(54).CopyTo(file, 10);
			BitConverter.GetBytes(40).CopyTo(file, 14);
			BitConverter.GetBytes(width).CopyTo(file, 18);
			BitConverter.GetBytes(height).CopyTo(file, 22);
			BitConverter.GetBytes((short)1).CopyTo(file, 26);
			BitConverter.GetBytes((short)24).CopyTo(file, 28);
			BitConverter.GetBytes(3780).CopyTo(file, 38);
			BitConverter.GetBytes(3780).CopyTo(file, 42);
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					Color c = ColorAt(x, y, page);
					int at = 54 + (height - 1 - y) * bpl + x * 3;
					file[at] = c.B;
					file[at + 1] = c.G;
					file[at + 2] = c.R;
				}
			}
			return file;
		}

		internal static string BmpFile(int width, int height, int page)
		{
			string file = TempFile(".bmp");
			File.WriteAllBytes(file, Bmp(width, height, page));
			return file;
		}

		/// <summary>The bytes of row y of a frame, as the engine stores them.</summary>
		internal static byte[] Row(RALNEZO.Drawing.Bitmap image, int frame, int y)
		{
			Ltkrn.BITMAPHANDLE bitmap = image.GetBitmap(frame);
			IntPtr row = Marshal.AllocHGlobal(bitmap.BytesPerLine);
			try
			{
				Assert.Equal(bitmap.BytesPerLine, Ltkrn.L_GetBitmapRow(ref bitmap, row, y, bitmap.BytesPerLine));
				byte[] bytes = new byte[bitmap.BytesPerLine];
				Marshal.Copy(row, bytes, 0, bytes.Length);
				return bytes;
			}
			finally
			{
				Marshal.FreeHGlobal(row);
			}
		}

		/// <summary>The color of a pixel of a 24- or 32-bit frame.</summary>
		internal static Color Pixel(RALNEZO.Drawing.Bitmap image, int frame, int x, int y)
		{
			Ltkrn.BITMAPHANDLE bitmap = image.GetBitmap(frame);
			byte[] row = Row(image, frame, y);
			int at = x * (bitmap.BitsPerPixel / 8);
			return bitmap.Order == Ltkrn.ORDER_RGB ? Color.FromArgb(row[at], row[at + 1], row[at + 2]) : Color.FromArgb(row[at + 2], row[at + 1], row[at]);
		}

		/// <summary>Asserts that a frame holds ColorAt of the page, offset by (left, top).</summary>
		internal static void AssertPixels(RALNEZO.Drawing.Bitmap image, int frame, int page, int left, int top)
		{
			Ltkrn.BITMAPHANDLE bitmap = image.GetBitmap(frame);
			for (int y = 0; y < bitmap.Height; y++)
			{
				for (int x = 0; x < bitmap.Width; x++)
				{
					Assert.Equal(ColorAt(x + left, y + top, page).ToArgb(), Pixel(image, frame, x, y).ToArgb());
				}
			}
		}
	}
}
