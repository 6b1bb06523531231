using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// The order of the color components of a pixel, with the numbers of the engine's Ltkrn ORDER_*
	/// constants.
	/// </summary>
	public enum ByteOrder
	{
		/// <summary>Red, green, blue.</summary>
		Rgb = Ltkrn.ORDER_RGB,
		/// <summary>Blue, green, red.</summary>
		Bgr = Ltkrn.ORDER_BGR,
		/// <summary>Gray levels.</summary>
		Gray = Ltkrn.ORDER_GRAY,
		/// <summary>Red, green, blue or gray.</summary>
		RgbOrGray = Ltkrn.ORDER_RGBORGRAY,
		/// <summary>Blue, green, red or gray.</summary>
		BgrOrGray = Ltkrn.ORDER_BGRORGRAY,
		/// <summary>ROMM RGB.</summary>
		Romm = Ltkrn.ORDER_ROMM,
		/// <summary>Blue, green, red, gray or ROMM.</summary>
		BgrOrGrayOrRomm = Ltkrn.ORDER_BGRORGRAYORROMM,
	}
}
