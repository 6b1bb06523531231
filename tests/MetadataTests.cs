/*
 * Checks that comments, tags and markers set on one Codecs instance reach the files it writes and
 * read back unchanged. It also checks that TransformFile reports every marker to
 * OnTransformMarker, that ReadExtensions finds a stamp and audio, and that WriteMetaData edits an
 * existing file. xUnit builds a new instance of the class for each test and calls Dispose after
 * it, so each test starts from the pending state the previous one cleared. SavedFile makes small
 * input files, MarkersOf lists a JPEG's markers, and Code turns an expected exception into its
 * number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using RALNEZO.Drawing.Imaging.Codecs;
using Xunit;
using static Codecs.Tests.TestImages;
using Bitmap = RALNEZO.Drawing.Bitmap;
using CodecsComponent = RALNEZO.Drawing.Imaging.Codecs.Codecs;

namespace Codecs.Tests
{
	/// <summary>
	/// Comments, tags, markers, transforms, extensions and metadata of files, on the engine's stand-in.
	/// The pending comments, tags and markers are the engine's, so every test leaves none behind.
	/// </summary>
	public class MetadataTests : IDisposable
	{
		private readonly CodecsComponent m_codecs = new CodecsComponent();

		/// <summary>
		/// Runs after every test, failing ones included. It clears exactly the comment types, tag
		/// ids and markers the tests set, so a test that sets another type or id must add it here.
		/// </summary>
		public void Dispose()
		{
			m_codecs.ClearCommment(Comment.TypeConstants.SzArtist);
			m_codecs.ClearCommment(Comment.TypeConstants.ShutterSpeedValue);
			m_codecs.ClearTag(700);
			m_codecs.ClearTag(33000);
			// Null removes the current markers; the marker save test asserts that
			// GetCurrentMarkers then returns null.
			m_codecs.SetCurrentMarkers(null);
		}

		/// <summary>
		/// Writes a width by height image, built from ColorAt of page 1, in the given format to a
		/// new temp file. The in-memory image is disposed before returning, so only the file is
		/// left.
		/// </summary>
		private string SavedFile(ImageFormat format, string extension, int width, int height)
		{
			string file = TempFile(extension);
			using (Bitmap image = new Bitmap())
			{
				m_codecs.Load(image, Bmp(width, height, 1), PixelFormat.DontCare, 1, 1);
				m_codecs.Save(image, file, format, PixelFormat.DontCare, CodecsComponent.SaveModifyConstants.Overwrite);
			}
			return file;
		}

		/// <summary>
		/// Assert.Throws fails unless the action throws exactly RALNEZO.Exception. The code is
		/// returned as an int so tests compare plain numbers.
		/// </summary>
		private static int Code(Action action)
		{
			return (int)Assert.Throws<RALNEZO.Exception>(action).Code;
		}

		private static Comment Artist(string name)
		{
			Comment comment = new Comment();
			comment.Type = Comment.TypeConstants.SzArtist;
			comment.String = name;
			return comment;
		}

		/// <summary>The markers of a JPEG, as TransformFile hands them to OnTransformMarker.</summary>
		private List<Marker> MarkersOf(string jpeg)
		{
			List<Marker> markers = new List<Marker>();
			// Stores each reported marker's id and data. The handler is removed after the call so
			// later TransformFile calls in the same test do not add to this list.
			CodecsComponent.TransformMarker record = (sender, e) => markers.Add(new Marker { Id = e.Marker, Data = e.Data });
			m_codecs.OnTransformMarker += record;
			// A transform with None writes to a throwaway temp file. It is used here only to make
			// the event report the source file's markers.
			m_codecs.TransformFile(jpeg, TempFile(".jpg"), CodecsComponent.TransformFileConstants.None, 1);
			m_codecs.OnTransformMarker -= record;
			return markers;
		}

		[Fact]
		public void CommentsWrittenToAFileReadBackWithTheirTypeAndData()
		{
			string tiff = SavedFile(ImageFormat.Tiff, ".tif", 4, 4);
			Comment speed = new Comment();
			speed.Type = Comment.TypeConstants.ShutterSpeedValue;
			speed.IntArray = new int[] { -1, 250 };

			m_codecs.SetComment(Artist("Ann"));
			m_codecs.SetComment(speed);
			m_codecs.WriteComment(tiff, 1);
			m_codecs.ClearCommment(Comment.TypeConstants.SzArtist);
			m_codecs.ClearCommment(Comment.TypeConstants.ShutterSpeedValue);

			Assert.Equal("Ann", m_codecs.ReadComment(tiff, 1, Comment.TypeConstants.SzArtist).String);
			Comment read = m_codecs.ReadComment(tiff, 1, Comment.TypeConstants.ShutterSpeedValue);
			Assert.Equal(Comment.DataTypeConstants.Rational, read.DataType);
			Assert.Equal(new int[] { -1, 250 }, read.IntArray);
			// A comment type the file lacks reads back as null, not as an exception.
			Assert.Null(m_codecs.ReadComment(tiff, 1, Comment.TypeConstants.SzCopyright));

			using (Bitmap image = new Bitmap())
			{
				// the comments stay with their page when the file gets another one
				m_codecs.Load(image, tiff, PixelFormat.DontCare, 1, 1);
				m_codecs.Save(image, tiff, ImageFormat.Tiff, PixelFormat.DontCare, CodecsComponent.SaveModifyConstants.Append);
			}
			Assert.Equal("Ann", m_codecs.ReadComment(tiff, 1, Comment.TypeConstants.SzArtist).String);
			Assert.Null(m_codecs.ReadComment(tiff, 2, Comment.TypeConstants.SzArtist));
		}

		[Fact]
		public void PendingCommentsAreKeptUntilCleared()
		{
			m_codecs.SetComment(Artist("Bo"));
			Assert.Equal("Bo", m_codecs.GetComment(Comment.TypeConstants.SzArtist).String);

			m_codecs.ClearCommment(Comment.TypeConstants.SzArtist);
			Assert.Null(m_codecs.GetComment(Comment.TypeConstants.SzArtist));

			// A comment type outside the defined ones is refused with -13.
			Assert.Equal(-13, Code(() => m_codecs.GetComment((Comment.TypeConstants)300)));
		}

		[Fact]
		public void TagsWrittenToAFileReadBackWithTheirIdTypeAndData()
		{
			string tiff = SavedFile(ImageFormat.Tiff, ".tif", 4, 4);
			Tag text = new Tag();
			text.Id = 700;
			text.DataType = Tag.DataTypeConstants.Ascii;
			text.String = "hello";
			Tag ratio = new Tag();
			ratio.Id = 33000;
			ratio.DataType = Tag.DataTypeConstants.URational;
			ratio.IntArray = new int[] { 1, 3, 7, 9 };

			m_codecs.SetTag(text);
			m_codecs.SetTag(ratio);
			Assert.Equal(new int[] { 1, 3, 7, 9 }, m_codecs.GetTag(33000).IntArray);
			m_codecs.WriteTag(tiff, 1);
			m_codecs.ClearTag(700);
			m_codecs.ClearTag(33000);
			// A cleared tag comes back as a Tag whose DataType is None rather than as null, unlike
			// a cleared comment.
			Assert.Equal(Tag.DataTypeConstants.None, m_codecs.GetTag(700).DataType);

			Tag read = m_codecs.ReadTag(tiff, 1, 700);
			Assert.Equal(700, read.Id);
			Assert.Equal(Tag.DataTypeConstants.Ascii, read.DataType);
			Assert.Equal("hello", read.String);
			read = m_codecs.ReadTag(tiff, 1, 33000);
			Assert.Equal(Tag.DataTypeConstants.URational, read.DataType);
			Assert.Equal(new int[] { 1, 3, 7, 9 }, read.IntArray);
			// An id the file lacks also reads back with DataType None.
			Assert.Equal(Tag.DataTypeConstants.None, m_codecs.ReadTag(tiff, 1, 701).DataType);
		}

		[Fact]
		public void ATagWithNoDataTypeIsRefused()
		{
			Tag tag = new Tag();
			tag.Id = 700;

			// A tag left with its default DataType is refused with -13.
			Assert.Equal(-13, Code(() => m_codecs.SetTag(tag)));
		}

		[Fact]
		public void AMarkerCollectionInsertsGetsAndDeletesMarkers()
		{
			using (MarkerCollection markers = new MarkerCollection())
			{
				// After the three inserts the order is COM, App2 {1, 2}, App2 {3}. Inserting at
				// index 2, equal to the count, appends.
				markers.Insert(0, new Marker { Id = Marker.App2MarkerId, Data = new byte[] { 1, 2 } });
				markers.Insert(0, new Marker { Id = Marker.ComMarkerId, Data = null });
				markers.Insert(2, new Marker { Id = Marker.App2MarkerId, Data = new byte[] { 3 } });

				Assert.Equal(3, markers.MarkerCount);
				Assert.Equal(Marker.ComMarkerId, markers.GetMarker(0).Id);
				// A marker inserted with null data reads back with an empty array.
				Assert.Empty(markers.GetMarker(0).Data);
				Assert.Equal(new byte[] { 1, 2 }, markers.GetMarker(1).Data);
				// Index 3 equals the count and index 5 exceeds it; both are refused with -13.
				Assert.Equal(-13, Code(() => markers.GetMarker(3)));
				Assert.Equal(-13, Code(() => markers.Insert(5, new Marker())));

				// Afterwards the count is 2 and index 1 holds {3}, so the App2 marker with {1, 2}
				// is the one removed.
				markers.Delete(Marker.App2MarkerId, 1);
				Assert.Equal(2, markers.MarkerCount);
				Assert.Equal(new byte[] { 3 }, markers.GetMarker(1).Data);
			}
		}

		[Fact]
		public void MarkersSetBeforeASaveAreInTheSavedJpeg()
		{
			string jpeg = TempFile(".jpg");
			using (MarkerCollection markers = new MarkerCollection())
			using (Bitmap image = new Bitmap())
			{
				markers.Insert(0, new Marker { Id = 0xE5, Data = new byte[] { 9, 8, 7, 6, 5, 4 } });
				m_codecs.SetCurrentMarkers(markers);
				// GetCurrentMarkers hands back a collection that is disposed here on its own,
				// apart from the one passed to SetCurrentMarkers.
				using (MarkerCollection current = m_codecs.GetCurrentMarkers())
				{
					Assert.Equal(1, current.MarkerCount);
				}

				m_codecs.Load(image, Bmp(6, 6, 1), PixelFormat.DontCare, 1, 1);
				m_codecs.Save(image, jpeg, ImageFormat.Jpeg, PixelFormat.DontCare, CodecsComponent.SaveModifyConstants.Overwrite);
			}
			m_codecs.SetCurrentMarkers(null);
			Assert.Null(m_codecs.GetCurrentMarkers());

			Marker saved = MarkersOf(jpeg).Find(m => m.Id == 0xE5);
			Assert.Equal(new byte[] { 9, 8, 7, 6, 5, 4 }, saved.Data);
		}

		[Fact]
		public void TransformFileTurnsTheImageAndHandsEveryMarkerToTheEvent()
		{
			string jpeg = TempFile(".jpg"), turned = TempFile(".jpg");
			using (MarkerCollection markers = new MarkerCollection())
			using (Bitmap image = new Bitmap())
			{
				markers.Insert(0, new Marker { Id = 0xE6, Data = new byte[300] });
				markers.Insert(1, new Marker { Id = Marker.ComMarkerId, Data = new byte[] { 65, 66 } });
				m_codecs.SetCurrentMarkers(markers);
				m_codecs.Load(image, Bmp(8, 4, 1), PixelFormat.DontCare, 1, 1);
				m_codecs.Save(image, jpeg, ImageFormat.Jpeg, PixelFormat.DontCare, CodecsComponent.SaveModifyConstants.Overwrite);
				m_codecs.SetCurrentMarkers(null);
			}

			List<int> sizes = new List<int>();
			List<CodecsComponent.TransformFileConstants> transforms = new List<CodecsComponent.TransformFileConstants>();
			CodecsComponent.TransformMarker handler = (sender, e) =>
			{
				sizes.Add(e.Data.Length);
				transforms.Add(e.Transform);
				if (e.Marker == Marker.ComMarkerId)
				{
					e.Action = TransformMarkerEventArgs.ActionConstants.Ignore;
					m_codecs.WriteMarker(0xE7, new byte[] { 1, 2, 3 });
				}
			};
			m_codecs.OnTransformMarker += handler;
			m_codecs.TransformFile(jpeg, turned, CodecsComponent.TransformFileConstants.Rotate90, 1);
			m_codecs.OnTransformMarker -= handler;

			// Both the 300-byte marker and the 2-byte COM marker must have been reported.
			Assert.Contains(300, sizes);
			Assert.Contains(2, sizes);
			Assert.All(transforms, t => Assert.Equal(CodecsComponent.TransformFileConstants.Rotate90, t));
			List<Marker> kept = MarkersOf(turned);
			Assert.DoesNotContain(kept, m => m.Id == Marker.ComMarkerId);
			Assert.Equal(new byte[] { 1, 2, 3 }, kept.Find(m => m.Id == 0xE7).Data);
			Assert.Equal(300, kept.Find(m => m.Id == 0xE6).Data.Length);
			m_codecs.GetInfo(turned, 1, CodecsComponent.GetInfoFlagsConstants.None);
			// The source was 8 by 4, and a 90-degree rotation swaps width and height.
			Assert.Equal(new Size(4, 8), m_codecs.InfoSize);
		}

		[Fact]
		public void TransformFileFlipsAndReversesThePixelsAndWriteMarkerOutsideTheEventIsRefused()
		{
			string bmp = BmpFile(5, 3, 1), flipped = TempFile(".bmp");
			m_codecs.TransformFile(bmp, flipped, CodecsComponent.TransformFileConstants.Flip | CodecsComponent.TransformFileConstants.Reverse, 1);
			using (Bitmap image = new Bitmap())
			{
				// Loaded as 24-bit so Pixel can read three bytes per pixel.
				m_codecs.Load(image, flipped, PixelFormat.Format24bppRgb, 1, 1);
				// The source is 5 by 3, so mirroring both axes maps (0, 0) to (4, 2) and (4, 2) to
				// (0, 0).
				Assert.Equal(ColorAt(4, 2, 1).ToArgb(), Pixel(image, 0, 0, 0).ToArgb());
				Assert.Equal(ColorAt(0, 0, 1).ToArgb(), Pixel(image, 0, 4, 2).ToArgb());
			}


			// WriteMarker called with no TransformFile event running is refused with -16.
			Assert.Equal(-16, Code(() => m_codecs.WriteMarker(0xE7, new byte[1])));
		}

		[Fact]
		public void ReadExtensionsGivesTheStampAndAudioOfAFileAndNullWithoutThem()
		{
			string plain = SavedFile(ImageFormat.Jpeg, ".jpg", 8, 8), stamped = TempFile(".jpg");
			// A JPEG saved with no extension marker gives null, not an empty Extensions.
			Assert.Null(m_codecs.ReadExtensions(plain));

			using (MarkerCollection markers = new MarkerCollection())
			using (Bitmap image = new Bitmap())
			{
				markers.Insert(0, new Marker { Id = Marker.App2MarkerId, Data = new byte[] { 70, 80, 88, 82, 0, 11, 22, 33 } });
				m_codecs.SetCurrentMarkers(markers);
				m_codecs.Load(image, Bmp(20, 10, 1), PixelFormat.DontCare, 1, 1);
				// This Save overload also writes a 10 by 5 stamp, which LoadStamp later yields.
				m_codecs.Save(image, stamped, ImageFormat.Jpeg, PixelFormat.Format24bppRgb, new Size(10, 5), PixelFormat.Format24bppRgb);
				m_codecs.SetCurrentMarkers(null);

				using (Extensions extensions = m_codecs.ReadExtensions(stamped))
				{
					Assert.True(extensions.StampPresent);
					Assert.True(extensions.AudioPresent);
					Assert.Equal(1, extensions.Count);
					// The expected audio is the last three bytes of the App2 marker data. Index 1
					// is past Count and gives null.
					Assert.Equal(new byte[] { 11, 22, 33 }, extensions.GetAudio(0));
					Assert.Null(extensions.GetAudio(1));

					extensions.LoadStamp(image);
					// The image had a 20 by 10 frame; after LoadStamp the active frame has the
					// stamp's size.
					Assert.Equal(new Size(10, 5), image.Size);
				}
			}
		}

		[Fact]
		public void WriteMetaDataPutsThePendingCommentsAndMarkersIntoAnExistingFile()
		{
			string jpeg = SavedFile(ImageFormat.Jpeg, ".jpg", 6, 6);
			using (MarkerCollection markers = new MarkerCollection())
			{
				markers.Insert(0, new Marker { Id = 0xE9, Data = new byte[] { 5 } });
				// The collection is disposed before WriteMetaData runs, so the test also checks
				// that the pending markers stay after it is gone.
				m_codecs.SetCurrentMarkers(markers);
			}
			m_codecs.SetComment(Artist("Cy"));

			m_codecs.WriteMetaData(jpeg, CodecsComponent.WriteMetaDataFlagsConstants.Comments | CodecsComponent.WriteMetaDataFlagsConstants.Markers);

			Assert.Equal("Cy", m_codecs.ReadComment(jpeg, 1, Comment.TypeConstants.SzArtist).String);
			Assert.Equal(new byte[] { 5 }, MarkersOf(jpeg).Find(m => m.Id == 0xE9).Data);
			m_codecs.GetInfo(jpeg, 1, CodecsComponent.GetInfoFlagsConstants.None);
			// Size stays 6 by 6, so writing the metadata left the image itself as it was.
			Assert.Equal(new Size(6, 6), m_codecs.InfoSize);
		}
	}
}
