/*
 * Exercises the less common Codecs jobs: ImageDataPath loads from a file or from a local
 * HttpListener, with cancels through an empty path, Dispose or a dropped connection; then
 * ConvertBuffer, overlay callbacks, load resolutions, ignored codecs, format options and a load of
 * data in no known format. ImageDataPath returns before a download ends, so the tests follow it
 * through OnReadyStateChange, collect the states under a lock and wait on ManualResetEventSlim for
 * up to 10 seconds. Serve sends the bytes in two parts so that a test can act while the download
 * is midway, and StopADownload wraps that sequence for the cancel tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BraraFen;
using RALNEZO.Drawing.Imaging.Codecs;
using Xunit;
using static Codecs.Tests.TestImages;
using Bitmap = RALNEZO.Drawing.Bitmap;
using CodecsComponent = RALNEZO.Drawing.Imaging.Codecs.Codecs;
using ColorPalette = RALNEZO.Drawing.Imaging.ColorPalette;
using ImageFormatConverter = RALNEZO.Drawing.Imaging.ImageFormatConverter;

namespace Codecs.Tests
{
	/// <summary>
	/// Loading from a path or URL, buffer conversion, overlays, load resolutions, codec filters,
	/// format options and raw data, on the engine's stand-in.
	/// </summary>
	public class MoreJobsTests
	{
		/// <summary>
		/// Component under test. Tests that need a clean second component create one in a using
		/// block, so the handlers added to this one do not fire there.
		/// </summary>
		private readonly CodecsComponent m_codecs = new CodecsComponent();

		private static int Code(Action action)
		{
			return (int)Assert.Throws<RALNEZO.Exception>(action).Code;
		}

		/// <summary>
		/// Binds port 0 on loopback so the system picks a free port, reads that port and releases
		/// it. The port then serves as a server address or as a URL nobody listens on.
		/// </summary>
		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// Serves bytes once on 127.0.0.1; before the rest, waits for release when given, or drops the
		/// connection when asked.
		/// </summary>
		private static string Serve(byte[] bytes, int firstPart, ManualResetEventSlim release, bool drop = false)
		{
			int port = FreePort();
			HttpListener listener = new HttpListener();
			// The prefix is the root, so the /image path of the returned URL falls under it.
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(() =>
			{
				// The thread handles one request only, and the listener is stopped after it.
				HttpListenerContext context = listener.GetContext();
				// ContentLength64 announces the full length even though only firstPart bytes go
				// out at first, so the client keeps waiting for the rest.
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, firstPart);
				context.Response.OutputStream.Flush();
				// Without a release event the rest follows at once. With one, the thread waits up
				// to 10 seconds for the test to set it.
				release?.Wait(10000);
				try
				{
					// For drop, the 300 ms pause lets the client take in the first part before
					// Abort cuts the connection. The catch also takes any write that fails once
					// the client has gone.
					if (drop)
					{
						Thread.Sleep(300);
						context.Response.Abort();
					}
					context.Response.OutputStream.Write(bytes, firstPart, bytes.Length - firstPart);
					context.Response.Close();
				}
				catch (Exception)
				{
					// the client went away
				}
				listener.Stop();
			}) { IsBackground = true }.Start();
			return "http://127.0.0.1:" + port + "/image";
		}

		/// <summary>Loads through ImageDataPath and gives the states it went through until Completed.</summary>
		private static List<ReadyState> LoadFromPath(CodecsComponent codecs, Bitmap image, string url)
		{
			List<ReadyState> states = new List<ReadyState>();
			ManualResetEventSlim completed = new ManualResetEventSlim();
			// The handler can run on another thread, hence the lock. It stays attached to the
			// component after this method returns.
			codecs.OnReadyStateChange += (sender, e) =>
			{
				lock (states)
				{
					states.Add(e.State);
				}
				if (e.State == ReadyState.Completed)
				{
					completed.Set();
				}
			};
			// Completed sets the event. The test fails if that state is not reached within 10
			// seconds.
			codecs.ImageDataPath(image, url);
			Assert.True(completed.Wait(10000));
			return states;
		}

		[Fact]
		public void ImageDataPathLoadsAFileAndAnHttpUrl()
		{
			using (Bitmap image = new Bitmap())
			{
				// A plain file path goes through the same states as a URL: Started, Loading,
				// Completed.
				List<ReadyState> states = LoadFromPath(m_codecs, image, BmpFile(9, 7, 2));
				Assert.Equal(new List<ReadyState> { ReadyState.Started, ReadyState.Loading, ReadyState.Completed }, states);
				Assert.Equal(new Size(9, 7), image.Size);
			}

			using (CodecsComponent codecs = new CodecsComponent())
			using (Bitmap image = new Bitmap())
			{
				// A separate component with a 100-byte IOBufferSize reads the 40x30 BMP, which is
				// served whole because firstPart is its full length.
				codecs.IOBufferSize = 100;
				byte[] bytes = Bmp(40, 30, 3);
				LoadFromPath(codecs, image, Serve(bytes, bytes.Length, null));
				Assert.Equal(1, image.FrameCount);
				Assert.Equal(new Size(40, 30), image.Size);
			}
		}

		/// <summary>
		/// Starts a download that stops after its first 1000 bytes, runs stop while it waits, then lets
		/// the server finish; gives the states the download went through.
		/// </summary>
		private static List<ReadyState> StopADownload(CodecsComponent codecs, Bitmap image, Action stop)
		{
			byte[] bytes = Bmp(40, 30, 1);
			ManualResetEventSlim release = new ManualResetEventSlim();
			ManualResetEventSlim loading = new ManualResetEventSlim();
			List<ReadyState> states = new List<ReadyState>();
			codecs.OnReadyStateChange += (sender, e) =>
			{
				lock (states)
				{
					states.Add(e.State);
				}
				if (e.State == ReadyState.Loading)
				{
					loading.Set();
				}
			};
			// The server sends the first 1000 bytes of the 40x30 BMP and holds back the rest until
			// release is set.
			codecs.ImageDataPath(image, Serve(bytes, 1000, release));
			Assert.True(loading.Wait(10000));
			// The 300 ms wait after Loading lets the first part be taken in before stop runs.
			Thread.Sleep(300);

			stop();
			// Setting release lets the server send the rest, or fail against the stopped client.
			release.Set();
			lock (states)
			{
				// A copy is taken under the lock because the handler can still add states from the
				// download's thread.
				return new List<ReadyState>(states);
			}
		}

		[Fact]
		public void AnEmptyUrlCancelsARunningDownload()
		{
			using (Bitmap image = new Bitmap())
			{
				// An empty path cancels the download: Canceled and then Ready follow Loading, no
				// frames are kept, and ReadyState is Ready again.
				List<ReadyState> states = StopADownload(m_codecs, image, () => m_codecs.ImageDataPath(image, ""));

				Assert.Equal(new List<ReadyState> { ReadyState.Started, ReadyState.Loading, ReadyState.Canceled, ReadyState.Ready }, states);
				Assert.Equal(ReadyState.Ready, m_codecs.ReadyState);
				Assert.Equal(0, image.FrameCount);
			}

			// A cancel from another thread while a chunk is fed waits for it, and ends the download once.
			byte[] bytes = Bmp(40, 30, 1);
			using (CodecsComponent codecs = new CodecsComponent())
			using (Bitmap image = new Bitmap())
			{
				List<ReadyState> states = new List<ReadyState>();
				ManualResetEventSlim release = new ManualResetEventSlim();
				ManualResetEventSlim feeding = new ManualResetEventSlim();
				codecs.OnReadyStateChange += (sender, e) =>
				{
					lock (states)
					{
						states.Add(e.State);
					}
				};
				// The page handler sleeps 300 ms after signalling, so the cancel below arrives
				// while a chunk is being fed.
				codecs.OnFilePage += (sender, e) =>
				{
					feeding.Set();
					Thread.Sleep(300);
				};
				codecs.ImageDataPath(image, Serve(bytes, 1000, release));
				// release is set at once, so the whole file goes out and feeding proceeds.
				release.Set();
				Assert.True(feeding.Wait(10000));

				// The cancel comes from the test thread while OnFilePage sleeps. After 300 ms the
				// last state must be Ready, reached exactly once.
				codecs.ImageDataPath(image, "");
				Thread.Sleep(300);
				lock (states)
				{
					Assert.Equal(ReadyState.Ready, states[states.Count - 1]);
					Assert.Single(states.FindAll(state => state == ReadyState.Ready));
				}
				// The component accepts a plain load after the cancel.
				codecs.Load(image, bytes, PixelFormat.DontCare, 1, 1);
				Assert.Equal(1, image.FrameCount);
			}
		}

		[Fact]
		public void DisposeStopsARunningDownload()
		{
			using (Bitmap image = new Bitmap())
			{
				// Dispose ends the download with Ready but, unlike an empty path, without a
				// Canceled state.
				List<ReadyState> states = StopADownload(m_codecs, image, () => m_codecs.Dispose());

				Assert.Equal(new List<ReadyState> { ReadyState.Started, ReadyState.Loading, ReadyState.Ready }, states);
				Assert.Equal(0, image.FrameCount);
			}
		}

		[Fact]
		public void ACancelFromTheLoadingHandlerOrADroppedConnectionEndsTheDownload()
		{
			byte[] bytes = Bmp(40, 30, 1);
			using (Bitmap image = new Bitmap())
			{
				List<ReadyState> states = new List<ReadyState>();
				ManualResetEventSlim ready = new ManualResetEventSlim();
				bool cancel = true;
				// These states are added without a lock. The test reads them only after ready has
				// been set.
				m_codecs.OnReadyStateChange += (sender, e) =>
				{
					states.Add(e.State);
					if (e.State == ReadyState.Loading && cancel)
					{
						m_codecs.ImageDataPath(image, "");
					}
					if (e.State == ReadyState.Ready)
					{
						ready.Set();
					}
				};
				m_codecs.ImageDataPath(image, Serve(bytes, 1000, null));
				Assert.True(ready.Wait(10000));
				Assert.Equal(new List<ReadyState> { ReadyState.Started, ReadyState.Loading, ReadyState.Canceled, ReadyState.Ready }, states);

				// With cancel false, the handler only records states for the second download.
				cancel = false;
				states.Clear();
				ready.Reset();
				// With drop, the server aborts after its first 1000 bytes. The download ends with
				// Ready, with neither Canceled nor Completed.
				m_codecs.ImageDataPath(image, Serve(bytes, 1000, null, true));
				Assert.True(ready.Wait(10000));
				Assert.Equal(new List<ReadyState> { ReadyState.Started, ReadyState.Loading, ReadyState.Ready }, states);

				// Neither ending leaves the component busy, so a plain load still works.
				m_codecs.Load(image, bytes, PixelFormat.DontCare, 1, 1);
				Assert.Equal(1, image.FrameCount);
			}
		}

		[Fact]
		public void AUrlThatDoesNotAnswerThrowsAndLeavesTheComponentFree()
		{
			using (Bitmap image = new Bitmap())
			{
				// No listener sits on the FreePort port, so ImageDataPath throws, and the
				// component is left Ready.
				Assert.ThrowsAny<Exception>(() => m_codecs.ImageDataPath(image, "http://127.0.0.1:" + FreePort() + "/none.bmp"));
				Assert.Equal(ReadyState.Ready, m_codecs.ReadyState);

				m_codecs.Load(image, BmpFile(3, 3, 1), PixelFormat.DontCare, 1, 1);
				Assert.Equal(1, image.FrameCount);
			}
		}

		[Fact]
		public void ConvertBufferConvertsARowBetweenDepthsOrdersAndPalettes()
		{
			// The palette is 0 black, 1 red, 2 green, 3 (10, 20, 30). The remaining entries stay
			// as default Color values.
			Color[] colors = new Color[256];
			colors[0] = Color.FromArgb(0, 0, 0);
			colors[1] = Color.FromArgb(255, 0, 0);
			colors[2] = Color.FromArgb(0, 255, 0);
			colors[3] = Color.FromArgb(10, 20, 30);
			ColorPalette palette = new ColorPalette(colors);

			byte[] row = { 255, 0, 0, 0, 255, 0, 10, 20, 30 };
			// The conversion works in place: the RGB pixels red, green and (10, 20, 30) become
			// indices 1, 2 and 3 in the first three bytes.
			m_codecs.ConvertBuffer(row, 3, PixelFormat.Format24bppRgb, PixelFormat.Format8bppIndexed, ByteOrder.Rgb, ByteOrder.Rgb,
				null, palette, CodecsComponent.ConvertBufferConstants.None, 0, 0);
			Assert.Equal(new byte[] { 1, 2, 3 }, new byte[] { row[0], row[1], row[2] });

			row = new byte[] { 3, 1, 0, 0, 0, 0, 0, 0, 0 };
			// Going the other way with BGR output, index 3 gives 30, 20, 10, index 1 gives 0, 0,
			// 255, and index 0 gives three zeros.
			m_codecs.ConvertBuffer(row, 3, PixelFormat.Format8bppIndexed, PixelFormat.Format24bppRgb, ByteOrder.Rgb, ByteOrder.Bgr,
				palette, null, CodecsComponent.ConvertBufferConstants.None, 0, 0);
			Assert.Equal(new byte[] { 30, 20, 10, 0, 0, 255, 0, 0, 0 }, row);

			// 12 valid bits of a 16-bit gray level
			row = new byte[] { 0xFF, 0x0F, 0x00, 0x08 };
			// With low bit 0 and high bit 11, 0x0FFF (4095) becomes 255 and 0x0800 (2048) becomes
			// 128. Both match keeping the top 8 of the 12 bits.
			m_codecs.ConvertBuffer(row, 2, PixelFormat.Format16bppGrayScale, PixelFormat.Format8bppIndexed, ByteOrder.Gray, ByteOrder.Gray,
				null, null, CodecsComponent.ConvertBufferConstants.SrcGray | CodecsComponent.ConvertBufferConstants.SrcUseBits, 0, 11);
			Assert.Equal(new byte[] { 255, 128 }, new byte[] { row[0], row[1] });

			// A conversion from 48-bit to 24-bit is refused with -13.
			Assert.Equal(-13, Code(() => m_codecs.ConvertBuffer(new byte[12], 2, PixelFormat.Format48bppRgb, PixelFormat.Format24bppRgb,
				ByteOrder.Rgb, ByteOrder.Rgb, null, null, CodecsComponent.ConvertBufferConstants.None, 0, 0)));
		}

		/// <summary>
		/// Reads the current overlay callback and flags through Ltfil.L_GetOverlayCallback, which
		/// must return 1.
		/// </summary>
		private static IntPtr OverlayCallback(out int flags)
		{
			IntPtr callback = IntPtr.Zero, user = IntPtr.Zero;
			flags = 0;
			Assert.Equal(1, Ltfil.L_GetOverlayCallback(ref callback, ref user, ref flags));
			return callback;
		}

		[Fact]
		public void StartOverlayRegistersTheCallbackAndStopOverlayRestoresTheEarlierOne()
		{
			int flags;
			CodecsComponent first = new CodecsComponent();
			// This component is not in a using block, so the test can dispose it at a point of its
			// choosing.
			first.StartOverlay((sender, e) => { }, CodecsComponent.OverlayCallbackMode.LoadCall);
			IntPtr firstCallback = OverlayCallback(out flags);
			Assert.NotEqual(IntPtr.Zero, firstCallback);
			// LoadCall registers with flags 1. CallOnly below gives flags 3 and a different
			// callback.
			Assert.Equal(1, flags);

			m_codecs.StartOverlay((sender, e) => { }, CodecsComponent.OverlayCallbackMode.CallOnly);
			Assert.NotEqual(firstCallback, OverlayCallback(out flags));
			Assert.Equal(3, flags);

			// StopOverlay puts back the first component's callback, and disposing that component
			// leaves none, so registrations are undone in stack order.
			m_codecs.StopOverlay();
			Assert.Equal(firstCallback, OverlayCallback(out flags));
			first.Dispose();
			Assert.Equal(IntPtr.Zero, OverlayCallback(out flags));
		}

		[Fact]
		public void LoadResolutionsAreListedAndKeptPerFormat()
		{
			// A BMP lists a single resolution, its own 7x5.
			m_codecs.ReadLoadResolutions(BmpFile(7, 5, 1));
			Assert.Equal(new Size[] { new Size(7, 5) }, m_codecs.LoadResolutionSize);

			m_codecs.SetLoadResolution(ImageFormat.Gif, new Size(30, 20));
			m_codecs.SetLoadResolution(ImageFormat.Bmp, new Size(3, 2));
			// GetLoadResolution fills LoadResolutionSize with the GIF setting, which the later BMP
			// setting did not overwrite.
			m_codecs.GetLoadResolution(ImageFormat.Gif);
			Assert.Equal(new Size[] { new Size(30, 20) }, m_codecs.LoadResolutionSize);

			// a Photo CD resolution is the base that has that size
			m_codecs.SetLoadResolution(ImageFormatConverter.Convert(Ltfil.FILE_PCD), new Size(768, 512));
			Assert.Equal(PCDOptions.ResolutionConstants.Base, m_codecs.PCDOptions.Resolution);

			// A failed read leaves LoadResolutionSize empty rather than holding the earlier
			// values.
			Assert.Equal(-10, Code(() => m_codecs.ReadLoadResolutions(TempFile(".bmp"))));
			Assert.Empty(m_codecs.LoadResolutionSize);
		}

		[Fact]
		public void AnIgnoredCodecNoLongerLoadsUntilItIsNoLongerIgnored()
		{
			string file = BmpFile(3, 3, 1);
			using (Bitmap image = new Bitmap())
			{
				// With BMP ignored, the file loads as no usable format and gives -9. The finally
				// block clears the list with an empty array even if the assertion fails.
				m_codecs.IgnoreCodecs(new string[] { "GIF", "BMP" });
				try
				{
					Assert.Equal(-9, Code(() => m_codecs.Load(image, file, PixelFormat.DontCare, 1, 1)));
				}
				finally
				{
					m_codecs.IgnoreCodecs(new string[0]);
				}
				m_codecs.Load(image, file, PixelFormat.DontCare, 1, 1);
				Assert.Equal(1, image.FrameCount);

				// PreLoadCodecs accepts a known name and gives -13 for an unknown one.
				m_codecs.PreLoadCodecs(1, 2, new string[] { "TIFF" });
				Assert.Equal(-13, Code(() => m_codecs.PreLoadCodecs(1, 2, new string[] { "NONE" })));
			}
		}

		[Fact]
		public void FormatOptionsReachTheEngineOnTheNextLoadAndRefuseBadValues()
		{
			// The component's RasterizeOptions object is changed directly, and its old values are
			// kept so the finally block can restore them.
			RasterizeOptions options = m_codecs.RasterizeOptions;
			Size viewport = options.ViewportSize;
			RasterizeOptions.ViewModeConstants mode = options.ViewMode;
			try
			{
				options.ViewportSize = new Size(640, 480);
				options.ViewMode = RasterizeOptions.ViewModeConstants.Width;
				// The new values reach the engine on a load, and a freshly made RasterizeOptions
				// then reads them back.
				m_codecs.Load(new Bitmap(), BmpFile(2, 2, 1), PixelFormat.DontCare, 1, 1);

				RasterizeOptions engine = new RasterizeOptions();
				Assert.Equal(new Size(640, 480), engine.ViewportSize);
				Assert.Equal(RasterizeOptions.ViewModeConstants.Width, engine.ViewMode);
			}
			finally
			{
				options.ViewportSize = viewport;
				options.ViewMode = mode;
				// The restored values need another load to reach the engine again.
				m_codecs.Load(new Bitmap(), BmpFile(2, 2, 1), PixelFormat.DontCare, 1, 1);
			}

			// Bad values are refused at the setter: a WMF resolution of -1 throws, while a PDF
			// depth of 5 and a J2K target size of 0 give -13.
			Assert.Throws<RALNEZO.Exception>(() => m_codecs.WMFOptions.Resolution = -1);
			Assert.Equal(-13, Code(() => m_codecs.PDFOptions.DisplayDepth = 5));
			Assert.Equal(-13, Code(() => m_codecs.J2KOptions.TargetFileSize = 0));
		}

		[Fact]
		public void DataOfNoKnownFormatLoadsAsTheLoadInfoHandlerDescribesIt()
		{
			// Four 9s come first and are skipped by LoadInfoOffset. Then come two rows of three
			// palette indices, each padded to 4 bytes by Pad4: 1, 2, 1, 0 and 2, 1, 2, 0.
			byte[] data = { 9, 9, 9, 9, 1, 2, 1, 0, 2, 1, 2, 0 };
			Color[] colors = new Color[256];
			colors[1] = Color.FromArgb(255, 0, 0);
			colors[2] = Color.FromArgb(0, 0, 255);
			using (Bitmap image = new Bitmap())
			{
				// With no OnLoadInfo handler attached, the data is of no known format and gives
				// -9.
				Assert.Equal(-9, Code(() => m_codecs.Load(image, data, PixelFormat.DontCare, 1, 1)));

				int calls = 0, format = Ltfil.FILE_RAW;
				m_codecs.IOPalette = new ColorPalette(colors);
				// The handler describes the data as raw, 3x2 at 8 bits per pixel, starting at byte
				// 4, top row first, rows padded to 4 bytes, with colors taken from IOPalette.
				m_codecs.OnLoadInfo += (sender, e) =>
				{
					calls++;
					m_codecs.LoadInfoImageFormat = ImageFormatConverter.Convert(format);
					m_codecs.LoadInfoSize = new Size(3, 2);
					m_codecs.LoadInfoBitsPerPixel = 8;
					m_codecs.LoadInfoOffset = 4;
					m_codecs.LoadInfoFlags = CodecsComponent.LoadInfoFlagConstants.TopLeft | CodecsComponent.LoadInfoFlagConstants.Pad4
						| CodecsComponent.LoadInfoFlagConstants.Palette;
				};
				m_codecs.Load(image, data, PixelFormat.Format24bppRgb, 1, 1);

				Assert.Equal(1, calls);
				Assert.Equal(new Size(3, 2), image.Size);
				// The top row begins 1, 2, so (0, 0) is red and (1, 0) is blue. The second row
				// starts with 2, so (0, 1) is blue.
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Pixel(image, 0, 0, 0).ToArgb());
				Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), Pixel(image, 0, 1, 0).ToArgb());
				Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), Pixel(image, 0, 0, 1).ToArgb());

				// GetInfo also goes through the handler and reports a raw 3x2 image.
				m_codecs.GetInfo(data, 1);
				Assert.Equal(Ltfil.FILE_RAW, ImageFormatConverter.Convert(m_codecs.InfoImageFormat));
				Assert.Equal(new Size(3, 2), m_codecs.InfoSize);

				// Photo CD data: GetInfo also asks the engine for the file's resolutions
				format = Ltfil.FILE_PCD;
				string file = TempFile(".pcd");
				File.WriteAllBytes(file, data);
				m_codecs.GetInfo(file, 1, CodecsComponent.GetInfoFlagsConstants.None);
				Assert.Equal(Ltfil.FILE_PCD, ImageFormatConverter.Convert(m_codecs.InfoImageFormat));
			}
		}
	}
}
