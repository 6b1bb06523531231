using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// How a loaded image is kept in memory.
	/// </summary>
	public enum Compression
	{
		/// <summary>The image is not compressed.</summary>
		None = 0,
		/// <summary>1-bit images are kept compressed with rectangles.</summary>
		WithRectangles = Ltfil.LOADFILE_COMPRESSED,
		/// <summary>Images are kept compressed without rectangles.</summary>
		WithoutRectangles = Ltfil.LOADFILE_SUPERCOMPRESSED,
	}
}
