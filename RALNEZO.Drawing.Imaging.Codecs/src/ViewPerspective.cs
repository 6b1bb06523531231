using BraraFen;

namespace RALNEZO.Drawing.Drawing2D
{
	/// <summary>
	/// Where the first row of the stored image data is shown, with the numbers of the engine's
	/// Ltkrn view perspective constants.
	/// </summary>
	public enum ViewPerspective
	{
		/// <summary>The first row is the top, read left to right.</summary>
		TopLeft = Ltkrn.TOP_LEFT,
		/// <summary>The first row is the top, read right to left.</summary>
		TopRight = Ltkrn.TOP_RIGHT,
		/// <summary>The first row is the bottom, read left to right.</summary>
		BottomLeft = Ltkrn.BOTTOM_LEFT,
		/// <summary>The first row is the bottom, read right to left.</summary>
		BottomRight = Ltkrn.BOTTOM_RIGHT,
		/// <summary>The first row is the right column, read top to bottom.</summary>
		RightTop = Ltkrn.RIGHT_TOP,
		/// <summary>The first row is the left column, read top to bottom.</summary>
		LeftTop = Ltkrn.LEFT_TOP,
		/// <summary>The first row is the right column, read bottom to top.</summary>
		RightBottom = Ltkrn.RIGHT_BOTTOM,
		/// <summary>The first row is the left column, read bottom to top.</summary>
		LeftBottom = Ltkrn.LEFT_BOTTOM,
	}
}
