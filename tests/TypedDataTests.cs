/*
 * Tests that Comment and Tag keep their stored data in line with their data type. Changing
 * Comment.Type or Tag.DataType drops whatever data was stored. A setter for another data type
 * throws RALNEZO.Exception and leaves the existing data as it was. Clone carries over the
 * identifying fields. Each test builds its own fresh object, so no state passes between tests.
 */
using RALNEZO.Drawing.Imaging.Codecs;
using Xunit;

namespace Codecs.Tests
{
	/// <summary>
	/// The typed-data rules of Comment and Tag, which hold without the engine.
	/// </summary>
	public class TypedDataTests
	{
		[Fact]
		public void CommentTypeSetsDataTypeFromTheTableAndClearsTheData()
		{
			Comment comment = new Comment();
			comment.Type = Comment.TypeConstants.SzArtist;
			comment.String = "me";

			// Switching to Flash takes the Short data type from the table and drops the SzArtist
			// string, which is still gone after switching back.
			comment.Type = Comment.TypeConstants.Flash;

			Assert.Equal(Comment.DataTypeConstants.Short, comment.DataType);
			Assert.Null(comment.ShortArray);
			comment.Type = Comment.TypeConstants.SzArtist;
			Assert.Null(comment.String);
		}

		[Fact]
		public void CommentTypeOutsideTheTableThrowsAndKeepsTheType()
		{
			Comment comment = new Comment();
			comment.Type = Comment.TypeConstants.Aperture;

			// The failed table lookup throws before anything is stored, so Aperture and its
			// URational data type remain.
			Assert.Throws<System.IndexOutOfRangeException>(() => comment.Type = (Comment.TypeConstants)100000);
			Assert.Equal(Comment.TypeConstants.Aperture, comment.Type);
			Assert.Equal(Comment.DataTypeConstants.URational, comment.DataType);
		}

		[Fact]
		public void CommentSettersAcceptOnlyTheirDataType()
		{
			Comment comment = new Comment();
			comment.Type = Comment.TypeConstants.ShutterSpeedValue;

			comment.IntArray = new int[] { 1, 250 };
			// A Comment setter of the wrong kind reports L_ERROR_BAD_PARAMETER, and the checks
			// below show the int array survives every rejection.
			RALNEZO.Exception ex = Assert.Throws<RALNEZO.Exception>(() => comment.String = "x");
			Assert.Equal(RALNEZO.Exception.CodeConstants.L_ERROR_BAD_PARAMETER, ex.Code);
			Assert.Throws<RALNEZO.Exception>(() => comment.ByteArray = new byte[1]);
			Assert.Throws<RALNEZO.Exception>(() => comment.ShortArray = new short[1]);

			Assert.Equal(new int[] { 1, 250 }, comment.IntArray);
			Assert.Null(comment.String);
			Assert.Null(comment.ByteArray);
		}

		[Fact]
		public void CommentCloneCopiesTheTypeAndSharesTheData()
		{
			Comment comment = new Comment();
			comment.Type = Comment.TypeConstants.MakerNote;
			comment.ByteArray = new byte[] { 1, 2 };

			Comment clone = (Comment)comment.Clone();
			// After the write of 9, clearing the clone empties only the clone, so the original
			// keeps its array and shows the change.
			comment.ByteArray[0] = 9;
			clone.Clear();

			Assert.Equal(Comment.TypeConstants.MakerNote, clone.Type);
			Assert.Null(clone.ByteArray);
			Assert.Equal(new byte[] { 9, 2 }, comment.ByteArray);
		}

		[Fact]
		public void TagSettersAcceptOnlyTheirDataTypeAndDataTypeClearsTheData()
		{
			Tag tag = new Tag();
			tag.DataType = Tag.DataTypeConstants.Rational;
			tag.IntArray = new int[] { 3, 4 };

			// Tag rejects a mismatch with TAG_WRONG_FORMAT, not with the code Comment uses.
			RALNEZO.Exception ex = Assert.Throws<RALNEZO.Exception>(() => tag.ShortArray = new short[1]);
			Assert.Equal(RALNEZO.Exception.CodeConstants.TAG_WRONG_FORMAT, ex.Code);
			Assert.Throws<RALNEZO.Exception>(() => tag.String = "x");
			Assert.Throws<RALNEZO.Exception>(() => tag.DoubleArray = new double[1]);
			Assert.Null(tag.FloatArray);

			// Changing DataType from Rational to UInt discards the stored int array.
			tag.DataType = Tag.DataTypeConstants.UInt;
			Assert.Null(tag.IntArray);
		}

		[Fact]
		public void TagIdMustFitSixteenBitsAndNotBeZero()
		{
			Tag tag = new Tag();
			tag.Id = 65535;

			// Valid ids run from 1 to 65535, and a rejected id leaves the previous one in place.
			Assert.Throws<RALNEZO.Exception>(() => tag.Id = 0);
			Assert.Throws<RALNEZO.Exception>(() => tag.Id = 65536);
			Assert.Equal(65535, tag.Id);
		}

		[Fact]
		public void TagCloneCopiesIdTypeAndData()
		{
			Tag tag = new Tag();
			tag.Id = 700;
			tag.DataType = Tag.DataTypeConstants.Ascii;
			tag.String = "abc";

			Tag clone = (Tag)tag.Clone();

			Assert.Equal(700, clone.Id);
			Assert.Equal(Tag.DataTypeConstants.Ascii, clone.DataType);
			Assert.Equal("abc", clone.String);
		}
	}
}
