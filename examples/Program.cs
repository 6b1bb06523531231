using System;
using System.Drawing.Imaging;
using System.IO;
using RALNEZO.Drawing;
using RALNEZO.Drawing.Imaging.Codecs;

// Prints the info of an image file, loads all its pages, saves them in the format that the output's
// extension names, and prints the info of the saved file.
class Program
{
	static void PrintInfo(Codecs codecs, string file)
	{
		codecs.GetInfo(file, 1, Codecs.GetInfoFlagsConstants.TotalPages);
		Console.WriteLine("{0}: {1}x{2}, {3} bits, {4} page(s), compression {5}, {6}x{7} dpi",
			file, codecs.InfoSize.Width, codecs.InfoSize.Height, codecs.InfoBitsPerPixel, codecs.InfoTotalPages,
			codecs.InfoCompress, codecs.InfoResolutionSize.Width, codecs.InfoResolutionSize.Height);
	}

	static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: Example <input image> <output image (.bmp, .tif, .gif, .jpg)>");
			return 2;
		}

		ImageFormat format;
		switch (Path.GetExtension(args[1]).ToLowerInvariant())
		{
			case ".bmp": format = ImageFormat.Bmp; break;
			case ".tif": case ".tiff": format = ImageFormat.Tiff; break;
			case ".gif": format = ImageFormat.Gif; break;
			case ".jpg": case ".jpeg": format = ImageFormat.Jpeg; break;
			default: Console.Error.WriteLine("unknown output format: " + args[1]); return 2;
		}

		try
		{
			using (Codecs codecs = new Codecs())
			using (Bitmap image = new Bitmap())
			{
				PrintInfo(codecs, args[0]);
				codecs.Load(image, args[0], PixelFormat.DontCare, 1, -1);
				Console.WriteLine("loaded {0} page(s), first {1}x{2}", image.FrameCount, image.Size.Width, image.Size.Height);
				// A save writes the active frame, or every frame for a GIF. TIFF holds pages, so the other
				// pages are appended to it; a BMP or JPEG gets the first page.
				int pages = format.Equals(ImageFormat.Tiff) ? image.FrameCount : 1;
				for (int page = 0; page < pages; page++)
				{
					image.ActiveFrameIndex = page;
					codecs.Save(image, args[1], format, PixelFormat.DontCare,
						page == 0 ? Codecs.SaveModifyConstants.Overwrite : Codecs.SaveModifyConstants.Append);
				}
				PrintInfo(codecs, args[1]);
			}
			return 0;
		}
		catch (RALNEZO.Exception ex)
		{
			Console.Error.WriteLine("error {0}", (int)ex.Code);
			return 1;
		}
	}
}
