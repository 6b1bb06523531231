/*
 * Exercises the Codecs component from end to end: GetInfo on files and memory, loads by page,
 * region, size, stream or chunked feed, and saves to files, memory and streams in several modes.
 * Each test builds its input with the TestImages helpers or ThreePageTiff, runs the component,
 * then reads the result back through Load or GetInfo and compares sizes, frame counts and pixels.
 * Failures are checked through Code, which expects a RALNEZO.Exception and returns its numeric
 * code. xUnit makes a new class instance per test, so settings such as PreferredLoadImageFormat,
 * LoadIFD or added handlers last only within one test; several tests reset them partway through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using RALNEZO.Drawing.Imaging.Codecs;
using Xunit;
using static Codecs.Tests.TestImages;
using Bitmap = RALNEZO.Drawing.Bitmap;

namespace Codecs.Tests
{
	/// <summary>
	/// Describing, loading and saving images through Codecs, on the engine's stand-in.
	/// </summary>
	public class LoadSaveTests
	{
		/// <summary>
		/// Component under test. Within one test its properties and event handlers stay in force
		/// from step to step, so a setting made for one call also applies to every later call.
		/// </summary>
		private readonly RALNEZO.Drawing.Imaging.Codecs.Codecs m_codecs = new RALNEZO.Drawing.Imaging.Codecs.Codecs();

		/// <summary>A TIFF whose page p (1-based) is a (4 + p) x 3 image of ColorAt(.., p).</summary>
		private string ThreePageTiff()
		{
			string tiff = TempFile(".tif");
			// The three pages are 5x3, 6x3 and 7x3 in file order, and each is drawn with its own
			// page number's colors.
			for (int page = 1; page <= 3; page++)
			{
				using (Bitmap image = new Bitmap())
				{
					m_codecs.Load(image, BmpFile(4 + page, 3, page), PixelFormat.DontCare, 1, 1);
					// Overwrite on page 1 replaces whatever the path held. The later pages use
					// Append, so each lands after the ones already written.
					m_codecs.Save(image, tiff, ImageFormat.Tiff, PixelFormat.DontCare,
						page == 1 ? RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Overwrite : RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Append);
				}
			}
			return tiff;
		}

		/// <summary>
		/// Runs the action and returns the code of the RALNEZO.Exception it throws. Assert.Throws
		/// fails the test if nothing is thrown or if the exception has any other type, derived
		/// types included.
		/// </summary>
		private static int Code(Action action)
		{
			return (int)Assert.Throws<RALNEZO.Exception>(action).Code;
		}

		[Fact]
		public void GetInfoDescribesTheFileAndItsBytes()
		{
			string file = BmpFile(7, 5, 1);

			// TotalPages makes GetInfo count the pages as well, which InfoTotalPages reports
			// below.
			m_codecs.GetInfo(file, 1, RALNEZO.Drawing.Imaging.Codecs.Codecs.GetInfoFlagsConstants.TotalPages);

			Assert.Equal(ImageFormat.Bmp, m_codecs.InfoImageFormat);
			Assert.Equal(new Size(7, 5), m_codecs.InfoSize);
			Assert.Equal(24, m_codecs.InfoBitsPerPixel);
			Assert.Equal(PixelFormat.Format24bppRgb, m_codecs.InfoPixelFormat);
			Assert.Equal(1, m_codecs.InfoTotalPages);
			Assert.Equal(new Size(96, 96), m_codecs.InfoResolutionSize);
			// InfoSizeDisk matches the length of the file in bytes.
			Assert.Equal((int)new FileInfo(file).Length, m_codecs.InfoSizeDisk);

			// The byte-array overload takes no flags, yet InfoTotalPages still reads 3. Page 2 is
			// 6x3 because page p is 4 + p pixels wide.
			m_codecs.GetInfo(File.ReadAllBytes(ThreePageTiff()), 2);
			Assert.Equal(ImageFormat.Tiff, m_codecs.InfoImageFormat);
			Assert.Equal(new Size(6, 3), m_codecs.InfoSize);
			Assert.Equal(3, m_codecs.InfoTotalPages);
			Assert.Equal(2, m_codecs.InfoPage);
		}

		[Fact]
		public void GetInfoDetectsTheFormatAgainOnceThePreferredOneIsCleared()
		{
			string bmp = BmpFile(4, 3, 1);
			// With TIFF preferred, the BMP is not taken as a BMP and GetInfo fails with -9.
			m_codecs.PreferredLoadImageFormat = ImageFormat.Tiff;
			Assert.Equal(-9, Code(() => m_codecs.GetInfo(bmp, 1, RALNEZO.Drawing.Imaging.Codecs.Codecs.GetInfoFlagsConstants.None)));
			// Setting the preference back to null restores format detection for both the path
			// overload and the byte-array overload.
			m_codecs.PreferredLoadImageFormat = null;

			m_codecs.GetInfo(bmp, 1, RALNEZO.Drawing.Imaging.Codecs.Codecs.GetInfoFlagsConstants.None);
			Assert.Equal(ImageFormat.Bmp, m_codecs.InfoImageFormat);
			m_codecs.GetInfo(File.ReadAllBytes(bmp), 1);
			Assert.Equal(new Size(4, 3), m_codecs.InfoSize);
		}

		[Fact]
		public void GetInfoOfAMissingOrUnknownFileThrows()
		{
			// Nothing has been written to the TempFile path, and GetInfo refuses it with -10.
			// Eight bytes of no known format give -9.
			Assert.Equal(-10, Code(() => m_codecs.GetInfo(TempFile(".bmp"), 1, RALNEZO.Drawing.Imaging.Codecs.Codecs.GetInfoFlagsConstants.None)));
			Assert.Equal(-9, Code(() => m_codecs.GetInfo(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 1)));
		}

		[Fact]
		public void LoadKeepsThePagesAskedWithTheirPixelsAndFiresFilePage()
		{
			string tiff = ThreePageTiff();
			List<int> pages = new List<int>();
			// The handler reads InfoPage on each OnFilePage, so pages records which file page was
			// being loaded at each call.
			m_codecs.OnFilePage += (sender, e) => pages.Add(m_codecs.InfoPage);

			using (Bitmap image = new Bitmap())
			{
				// First page 2 with a count of 2: frames 0 and 1 hold file pages 2 and 3, and the
				// handler sees 2 and then 3.
				m_codecs.Load(image, tiff, PixelFormat.Format24bppRgb, 2, 2);

				Assert.Equal(2, image.FrameCount);
				Assert.Equal(new List<int> { 2, 3 }, pages);
				AssertPixels(image, 0, 2, 0, 0);
				AssertPixels(image, 1, 3, 0, 0);
				Assert.Equal(ImageFormat.Tiff, image.RawFormat);

				// A count of -1 takes every page from page 1, so three frames come back. Size
				// reads 5x3, which is the size of page 1.
				m_codecs.Load(image, tiff, PixelFormat.Format24bppRgb, 1, -1);
				Assert.Equal(3, image.FrameCount);
				Assert.Equal(new Size(5, 3), image.Size);
			}
		}

		[Fact]
		public void LoadReportsProgressPerPageAndCancelAbortsIt()
		{
			string file = BmpFile(8, 20, 1);
			List<int> percents = new List<int>();
			// Every progress step is recorded. The cancel handler added later runs alongside this
			// one.
			m_codecs.OnProgressStatus += (sender, e) => percents.Add(e.Percent);

			using (Bitmap image = new Bitmap())
			{
				m_codecs.Load(image, file, PixelFormat.DontCare, 1, 1);
				Assert.Equal(100, percents[percents.Count - 1]);
				for (int i = 0; i < percents.Count; i++)
				{
					// The percents must rise strictly, each at least one above the one before (for
					// example 0, 25, 50, 100), and stay at or below 100.
					Assert.InRange(percents[i], i == 0 ? 0 : percents[i - 1] + 1, 100);
				}

				// Setting Canceled once Percent reaches 50 aborts the load. The load then throws
				// -100 and leaves the image with no frames.
				RALNEZO.Drawing.Imaging.Codecs.Codecs.ProgressStatus cancel = (sender, e) => e.Canceled = e.Percent >= 50;
				m_codecs.OnProgressStatus += cancel;
				Assert.Equal(-100, Code(() => m_codecs.Load(image, file, PixelFormat.DontCare, 1, 1)));
				Assert.Equal(0, image.FrameCount);

				// the component takes a new load after the abort
				m_codecs.OnProgressStatus -= cancel;
				m_codecs.Load(image, file, PixelFormat.DontCare, 1, 1);
				Assert.Equal(1, image.FrameCount);
			}
		}

		[Fact]
		public void LoadRefusesANullImageAPagePastTheEndAndAReentrantCall()
		{
			string file = BmpFile(4, 4, 1);
			// A null image is refused with -13.
			Assert.Equal(-13, Code(() => m_codecs.Load(null, file, PixelFormat.DontCare, 1, 1)));

			using (Bitmap image = new Bitmap())
			{
				// The BMP has only one page, so asking for page 2 fails with -11.
				Assert.Equal(-11, Code(() => m_codecs.Load(image, file, PixelFormat.DontCare, 2, 1)));

				int inner = 0;
				// This handler starts a second Load on the same component while the outer load is
				// still running. That inner call is refused with -13, and the outer load still
				// finishes with its single frame.
				m_codecs.OnFilePage += (sender, e) =>
				{
					using (Bitmap other = new Bitmap())
					{
						inner = Code(() => m_codecs.Load(other, file, PixelFormat.DontCare, 1, 1));
					}
				};
				m_codecs.Load(image, file, PixelFormat.DontCare, 1, 1);
				Assert.Equal(-13, inner);
				Assert.Equal(1, image.FrameCount);
			}
		}

		[Fact]
		public void LoadIFDPreferredFormatAndViewPerspectiveTakeEffect()
		{
			string tiff = ThreePageTiff(), bmp = BmpFile(4, 3, 1);
			// InfoIFD for page 3 is read here. It must be at least 8, the size of a TIFF header.
			m_codecs.GetInfo(tiff, 3, RALNEZO.Drawing.Imaging.Codecs.Codecs.GetInfoFlagsConstants.None);
			int ifd = m_codecs.InfoIFD;
			Assert.True(ifd >= 8);

			using (Bitmap image = new Bitmap())
			{
				// With LoadIFD set, a load from page 1 of all pages yields a single frame with
				// page 3's pixels. LoadIFD goes back to 0 before the other loads in this test.
				m_codecs.LoadIFD = ifd;
				m_codecs.Load(image, tiff, PixelFormat.Format24bppRgb, 1, -1);
				m_codecs.LoadIFD = 0;
				Assert.Equal(1, image.FrameCount);
				AssertPixels(image, 0, 3, 0, 0);

				m_codecs.PreferredLoadImageFormat = ImageFormat.Tiff;
				// A preferred format that does not match the file also makes Load fail with -9. A
				// preferred format that does match loads normally.
				Assert.Equal(-9, Code(() => m_codecs.Load(image, bmp, PixelFormat.DontCare, 1, 1)));
				m_codecs.PreferredLoadImageFormat = ImageFormat.Bmp;
				m_codecs.Load(image, bmp, PixelFormat.DontCare, 1, 1);
				m_codecs.PreferredLoadImageFormat = null;
				Assert.Equal(1, image.FrameCount);

				// a bottom-up BMP keeps its rows as they are stored, the last one first
				m_codecs.LoadUseViewPerspective = true;
				m_codecs.Load(image, bmp, PixelFormat.Format24bppRgb, 1, 1);
				m_codecs.LoadUseViewPerspective = false;
				Assert.Equal(BraraFen.Ltkrn.BOTTOM_LEFT, image.GetBitmap(0).ViewPerspective);
				// Row 2 is the last of the 3 rows. Finding ColorAt(0, 2, 1) at the top-left pixel
				// shows that the stored row order was kept.
				Assert.Equal(ColorAt(0, 2, 1).ToArgb(), Pixel(image, 0, 0, 0).ToArgb());

				// and is saved the right way up
				m_codecs.Load(image, m_codecs.Save(image, ImageFormat.Bmp, PixelFormat.DontCare), PixelFormat.Format24bppRgb, 1, 1);
				AssertPixels(image, 0, 1, 0, 0);
			}
		}

		[Fact]
		public void LoadFromMemoryAndStreamGivesTheImageOfTheFile()
		{
			byte[] bytes = Bmp(9, 6, 2);
			using (Bitmap image = new Bitmap())
			{
				// The memory overload gives the same size and pixels as the file would.
				m_codecs.Load(image, bytes, PixelFormat.Format24bppRgb, 1, 1);
				Assert.Equal(new Size(9, 6), image.Size);
				AssertPixels(image, 0, 2, 0, 0);

				// An IOBufferSize of 5 makes the stream load work through a tiny buffer, and the
				// result must still equal the memory load.
				m_codecs.IOBufferSize = 5;
				m_codecs.Load(image, new MemoryStream(bytes), PixelFormat.Format24bppRgb, 1, 1);
				Assert.Equal(1, image.FrameCount);
				AssertPixels(image, 0, 2, 0, 0);
			}
		}

		[Fact]
		public void LoadOfARectangleGivesThatRegion()
		{
			Rectangle rect = new Rectangle(2, 1, 4, 3);
			using (Bitmap image = new Bitmap())
			{
				// The rectangle (2, 1, 4, 3) cuts a 4x3 region out of the 9x6 image. AssertPixels
				// is given the region's corner, 2, 1.
				m_codecs.Load(image, BmpFile(9, 6, 1), PixelFormat.Format24bppRgb, 1, 1, rect);
				Assert.Equal(rect.Size, image.Size);
				AssertPixels(image, 0, 1, 2, 1);

				// The memory overload cuts out the same region.
				m_codecs.Load(image, Bmp(9, 6, 1), PixelFormat.Format24bppRgb, 1, 1, rect);
				Assert.Equal(rect.Size, image.Size);
				AssertPixels(image, 0, 1, 2, 1);
			}
		}

		[Fact]
		public void LoadResizedGivesTheAskedSize()
		{
			using (Bitmap image = new Bitmap())
			{
				// A Normal resize from 8x6 to 4x3 halves both sides, and the pixel at (1, 1) is
				// expected to carry the source color at (2, 2).
				m_codecs.Load(image, BmpFile(8, 6, 1), new Size(4, 3), RALNEZO.Drawing.Imaging.Codecs.Codecs.LoadResizeConstants.Normal, PixelFormat.Format24bppRgb);

				Assert.Equal(new Size(4, 3), image.Size);
				Assert.Equal(ColorAt(2, 2, 1).ToArgb(), Pixel(image, 0, 1, 1).ToArgb());
			}
		}

		/// <summary>Feeds the bytes to a load of every page in chunks of 7 bytes.</summary>
		private void FeedInChunks(Bitmap image, byte[] bytes, int page = 1, int pages = -1)
		{
			// The pixel format is fixed to 24-bit. page and pages mean the same as in Load, so the
			// default of -1 takes every page from page onward.
			m_codecs.StartFeedLoad(image, PixelFormat.Format24bppRgb, page, pages);
			for (int at = 0; at < bytes.Length; at += 7)
			{
				// The last chunk holds the remainder. For example, 100 bytes give fourteen chunks
				// of 7 bytes and one chunk of 2.
				byte[] chunk = new byte[Math.Min(7, bytes.Length - at)];
				Array.Copy(bytes, at, chunk, 0, chunk.Length);
				m_codecs.FeedLoad(chunk);
			}
			// StopFeedLoad closes the feed. A FeedLoad after this point fails with -7, as the
			// tests below check.
			m_codecs.StopFeedLoad();
		}

		[Fact]
		public void FeedLoadInChunksGivesTheImageOfThePlainLoad()
		{
			using (Bitmap image = new Bitmap())
			{
				// The three-page TIFF fed in 7-byte pieces yields all three frames, and frame 2
				// has page 3's pixels.
				FeedInChunks(image, File.ReadAllBytes(ThreePageTiff()));

				Assert.Equal(3, image.FrameCount);
				AssertPixels(image, 2, 3, 0, 0);
			}

			// No feed is open after StopFeedLoad, so a lone FeedLoad is refused with -7.
			Assert.Equal(-7, Code(() => m_codecs.FeedLoad(new byte[1])));
		}

		[Fact]
		public void AFedBmpWithNoFileSizeInItsHeaderLoadsWhole()
		{
			byte[] bytes = Bmp(5, 4, 1);
			// Bytes 2 to 5 of a BMP file header hold the file size. With them zeroed, the feed has
			// no length to stop at, yet the image still loads whole.
			BitConverter.GetBytes(0).CopyTo(bytes, 2);
			using (Bitmap image = new Bitmap())
			{
				FeedInChunks(image, bytes);

				Assert.Equal(1, image.FrameCount);
				AssertPixels(image, 0, 1, 0, 0);
			}
		}

		[Fact]
		public void AStreamLoadStopsAfterThePagesAskedAndReturns()
		{
			byte[] tiff = File.ReadAllBytes(ThreePageTiff());
			// bytes after the file: the load is done before the stream ends
			byte[] bytes = new byte[tiff.Length + 40];
			tiff.CopyTo(bytes, 0);
			// A 16-byte IOBufferSize makes the reads small, so the load has to end on its own
			// after page 2 rather than at the end of the stream.
			m_codecs.IOBufferSize = 16;
			using (Bitmap image = new Bitmap())
			{
				// Page 2 with a count of 1 gives one frame with page 2's pixels.
				m_codecs.Load(image, new MemoryStream(bytes), PixelFormat.Format24bppRgb, 2, 1);

				Assert.Equal(1, image.FrameCount);
				AssertPixels(image, 0, 2, 0, 0);
			}
		}

		[Fact]
		public void AFeedLoadTakesTheDataAfterItsPageLimitUntilStopFeedLoad()
		{
			// bytes after the file: the load ends at its page limit before the feed does
			byte[] tiff = File.ReadAllBytes(ThreePageTiff());
			byte[] bytes = new byte[tiff.Length + 40];
			tiff.CopyTo(bytes, 0);
			using (Bitmap image = new Bitmap())
			{
				// Page 2 with a count of 1 finishes decoding early. FeedInChunks still feeds in
				// the 40 trailing zero bytes without error, right up to StopFeedLoad.
				FeedInChunks(image, bytes, 2, 1);

				Assert.Equal(1, image.FrameCount);
				AssertPixels(image, 0, 2, 0, 0);
			}
			// The feed window was closed by StopFeedLoad.
			Assert.Equal(-7, Code(() => m_codecs.FeedLoad(new byte[1])));

			// a feed that fails (no page 4) ends the window
			using (Bitmap image = new Bitmap())
			{
				// Whichever call inside FeedInChunks throws the -11, no feed remains open
				// afterwards, so a further FeedLoad gets -7.
				Assert.Equal(-11, Code(() => FeedInChunks(image, bytes, 4, 1)));
				Assert.Equal(-7, Code(() => m_codecs.FeedLoad(new byte[1])));
			}
		}

		[Fact]
		public void SaveWritesTheFormatAndBitDepthAsked()
		{
			string file = TempFile(".bmp");
			List<int> percents = new List<int>();
			using (Bitmap image = new Bitmap())
			{
				m_codecs.Load(image, BmpFile(6, 12, 1), PixelFormat.DontCare, 1, 1);
				// The handler is added after the load, so only the save's progress is recorded.
				m_codecs.OnProgressStatus += (sender, e) => percents.Add(e.Percent);
				// SaveResolutionSize is set to 3x6 for this save. The checks below read back only
				// the format, the depth and the size.
				m_codecs.SaveResolutionSize = new Size[] { new Size(3, 6) };
				// Saving as 8-bit indexed reduces the 24-bit source. GetInfo then reports 8 bits
				// per pixel at the unchanged 6x12 size.
				m_codecs.Save(image, file, ImageFormat.Bmp, PixelFormat.Format8bppIndexed, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Overwrite);
			}

			Assert.Equal(100, percents[percents.Count - 1]);
			m_codecs.GetInfo(file, 1, RALNEZO.Drawing.Imaging.Codecs.Codecs.GetInfoFlagsConstants.None);
			Assert.Equal(ImageFormat.Bmp, m_codecs.InfoImageFormat);
			Assert.Equal(8, m_codecs.InfoBitsPerPixel);
			Assert.Equal(new Size(6, 12), m_codecs.InfoSize);
		}

		[Fact]
		public void A32BitImageWithAlphaLoadsBackFromTiffAsStored()
		{
			// a 4x3 32-bit BMP, every pixel blue 190, green 20, red 60, alpha 128
			byte[] bmp = Bmp(4, 3, 1);
			// Offset 28 of a BMP is the bits-per-pixel field of its info header. Setting it to 32
			// makes every pixel 4 bytes.
			BitConverter.GetBytes((short)32).CopyTo(bmp, 28);
			// The pixel data is taken to begin at byte 54. 4 pixels x 4 bytes x 3 rows is 48
			// bytes, so the array becomes 102 bytes long with no row padding.
			Array.Resize(ref bmp, 54 + 4 * 4 * 3);
			for (int at = 54; at < bmp.Length; at += 4)
			{
				// Each pixel is written in BMP byte order: blue, green, red, alpha.
				new byte[] { 190, 20, 60, 128 }.CopyTo(bmp, at);
			}
			using (Bitmap image = new Bitmap())
			{
				m_codecs.Load(image, bmp, PixelFormat.DontCare, 1, 1);
				// The image makes a round trip through an in-memory TIFF and keeps its 32 bits per
				// pixel.
				m_codecs.Load(image, m_codecs.Save(image, ImageFormat.Tiff, PixelFormat.DontCare), PixelFormat.DontCare, 1, 1);

				Assert.Equal(32, image.GetBitmap(0).BitsPerPixel);
				// Color.FromArgb(60, 20, 190) means red 60, green 20, blue 190, which are the
				// stored values given in RGB order.
				Assert.Equal(Color.FromArgb(60, 20, 190).ToArgb(), Pixel(image, 0, 1, 1).ToArgb());
				// At 4 bytes per pixel, pixel 1 of a row takes bytes 4 to 7. Byte 7 is its alpha,
				// still 128.
				Assert.Equal(128, Row(image, 0, 1)[7]);
			}
		}

		[Fact]
		public void AManyFrameImageIsSavedAsOneGif()
		{
			string gif = TempFile(".gif");
			using (Bitmap image = new Bitmap())
			{
				// All three TIFF pages load as frames and are then written into one GIF.
				m_codecs.Load(image, ThreePageTiff(), PixelFormat.DontCare, 1, -1);
				m_codecs.Save(image, gif, ImageFormat.Gif, PixelFormat.DontCare, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Overwrite);

				m_codecs.GetInfo(gif, 1, RALNEZO.Drawing.Imaging.Codecs.Codecs.GetInfoFlagsConstants.TotalPages);
				Assert.Equal(ImageFormat.Gif, m_codecs.InfoImageFormat);
				Assert.Equal(3, m_codecs.InfoTotalPages);
				// The GIF counts as three pages and reports InfoAnimation.
				Assert.True(m_codecs.InfoAnimation);

				m_codecs.Load(image, gif, PixelFormat.Format24bppRgb, 1, -1);
				Assert.Equal(3, image.FrameCount);
				AssertPixels(image, 2, 3, 0, 0);
			}
		}

		[Fact]
		public void SaveAppendInsertAndReplaceBuildAMultipageFileAndDeletePageRemovesOne()
		{
			string tiff = ThreePageTiff();
			using (Bitmap image = new Bitmap())
			{
				// A 20x3 image in page 4's colors is inserted as page 2, so the widths become 5,
				// 20, 6, 7.
				m_codecs.Load(image, BmpFile(20, 3, 4), PixelFormat.DontCare, 1, 1);
				m_codecs.SavePage = 2;
				m_codecs.Save(image, tiff, ImageFormat.Tiff, PixelFormat.DontCare, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Insert);
				m_codecs.Load(image, BmpFile(30, 3, 5), PixelFormat.DontCare, 1, 1);
				// Replacing page 4, the 7-wide page, with a 30x3 image in page 5's colors gives
				// widths of 5, 20, 6, 30.
				m_codecs.SavePage = 4;
				m_codecs.Save(image, tiff, ImageFormat.Tiff, PixelFormat.DontCare, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Replace);

				m_codecs.Load(image, tiff, PixelFormat.Format24bppRgb, 1, -1);
				int[] widths = new int[image.FrameCount];
				for (int i = 0; i < widths.Length; i++)
				{
					// Size follows ActiveFrameIndex, so each frame is made active in turn to read
					// its width.
					image.ActiveFrameIndex = i;
					widths[i] = image.Size.Width;
				}
				Assert.Equal(new int[] { 5, 20, 6, 30 }, widths);
				AssertPixels(image, 3, 5, 0, 0);

				// Deleting page 2 removes the 20-wide page. Frame 1 is then the 6-wide page with
				// page 2's colors.
				m_codecs.DeletePage(tiff, 2);
				m_codecs.Load(image, tiff, PixelFormat.Format24bppRgb, 1, -1);
				Assert.Equal(3, image.FrameCount);
				AssertPixels(image, 1, 2, 0, 0);
			}

			// Only three pages remain, so deleting page 9 gives -11.
			Assert.Equal(-11, Code(() => m_codecs.DeletePage(tiff, 9)));
		}

		[Fact]
		public void SaveToMemoryAndToAStreamLoadsBackTheSameImage()
		{
			using (Bitmap image = new Bitmap())
			using (Bitmap back = new Bitmap())
			{
				m_codecs.Load(image, BmpFile(7, 4, 3), PixelFormat.DontCare, 1, 1);

				// The memory overload returns the encoded TIFF bytes.
				byte[] bytes = m_codecs.Save(image, ImageFormat.Tiff, PixelFormat.DontCare);
				m_codecs.Load(back, bytes, PixelFormat.Format24bppRgb, 1, 1);
				AssertPixels(back, 0, 3, 0, 0);

				MemoryStream stream = new MemoryStream();
				// This saves to the stream as BMP, and ToArray then gives everything that was
				// written.
				m_codecs.Save(image, stream, ImageFormat.Bmp, PixelFormat.DontCare, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Overwrite);
				m_codecs.Load(back, stream.ToArray(), PixelFormat.Format24bppRgb, 1, 1);
				AssertPixels(back, 0, 3, 0, 0);

				// An append reads the pages already there through the stream, which may give fewer bytes than asked.
				stream = new ShortReadStream();
				// Overwrite writes one TIFF page, and Append on the same stream adds a second,
				// giving two frames with the same pixels.
				m_codecs.Save(image, stream, ImageFormat.Tiff, PixelFormat.DontCare, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Overwrite);
				m_codecs.Save(image, stream, ImageFormat.Tiff, PixelFormat.DontCare, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Append);
				m_codecs.Load(back, stream.ToArray(), PixelFormat.Format24bppRgb, 1, -1);
				Assert.Equal(2, back.FrameCount);
				AssertPixels(back, 0, 3, 0, 0);
				AssertPixels(back, 1, 3, 0, 0);
			}
		}

		/// <summary>A memory stream whose reads give at most 100 bytes, as a Stream's Read may.</summary>
		private class ShortReadStream : MemoryStream
		{
			public override int Read(byte[] buffer, int offset, int count)
			{
				// Each read is capped at 100 bytes, so any caller that needs count bytes has to
				// loop.
				return base.Read(buffer, offset, Math.Min(count, 100));
			}
		}

		[Fact]
		public void SaveAtAnOffsetWritesTheImageAfterIt()
		{
			string file = TempFile(".bmp");
			using (Bitmap image = new Bitmap())
			using (Bitmap back = new Bitmap())
			{
				m_codecs.Load(image, BmpFile(5, 5, 2), PixelFormat.DontCare, 1, 1);
				// 100 is the offset. The image starts 100 bytes into the file, and FileSizeWritten
				// counts only the image bytes.
				m_codecs.Save(image, file, 100, ImageFormat.Bmp, PixelFormat.DontCare, RALNEZO.Drawing.Imaging.Codecs.Codecs.SaveModifyConstants.Overwrite);

				byte[] bytes = File.ReadAllBytes(file);
				Assert.Equal(bytes.Length - 100, m_codecs.FileSizeWritten);
				// Once the first 100 bytes are cut off, what remains loads as a BMP in page 2's
				// colors.
				byte[] written = new byte[m_codecs.FileSizeWritten];
				Array.Copy(bytes, 100, written, 0, written.Length);
				m_codecs.Load(back, written, PixelFormat.Format24bppRgb, 1, 1);
				AssertPixels(back, 0, 2, 0, 0);
			}
		}

		[Fact]
		public void TheStampSavedWithAnImageLoadsBackAtItsSize()
		{
			string file = TempFile(".jpg");
			using (Bitmap image = new Bitmap())
			{
				m_codecs.Load(image, BmpFile(40, 30, 1), PixelFormat.DontCare, 1, 1);
				// The overload taking a second size and pixel format also writes a 16x12, 24-bit
				// stamp into the JPEG.
				m_codecs.Save(image, file, ImageFormat.Jpeg, PixelFormat.Format24bppRgb, new Size(16, 12), PixelFormat.Format24bppRgb);

				// LoadStamp replaces the image's frames with the stamp alone.
				m_codecs.LoadStamp(image, file);
				Assert.Equal(1, image.FrameCount);
				Assert.Equal(new Size(16, 12), image.Size);
			}

			// A stamp save of a new, empty Bitmap as BMP is refused with -16.
			Assert.Equal(-16, Code(() => m_codecs.Save(new Bitmap(), file, ImageFormat.Bmp, PixelFormat.DontCare, new Size(16, 12), PixelFormat.DontCare)));
		}

		[Fact]
		public void QFactorValuesOutsideTheRangeAreRefused()
		{
			// The value 30 is accepted, while 1 and 256 are refused with -36.
			m_codecs.SetSaveQFactor(RALNEZO.Drawing.Imaging.Codecs.Codecs.QFactorConstants.Value, 30);
			Assert.Equal(-36, Code(() => m_codecs.SetSaveQFactor(RALNEZO.Drawing.Imaging.Codecs.Codecs.QFactorConstants.Value, 1)));
			Assert.Equal(-36, Code(() => m_codecs.SetSaveQFactor(RALNEZO.Drawing.Imaging.Codecs.Codecs.QFactorConstants.Value, 256)));

			RALNEZO.Drawing.Imaging.Codecs.Codecs.QFactorConstants factor;
			int value;
			// The refused calls left the earlier value of 30 in place.
			m_codecs.GetSaveQFactor(out factor, out value);
			Assert.Equal(RALNEZO.Drawing.Imaging.Codecs.Codecs.QFactorConstants.Value, factor);
			Assert.Equal(30, value);
		}
	}
}
