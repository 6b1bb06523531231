using BraraFen;

namespace RALNEZO
{
	/// <summary>
	/// The exception that the Codecs component throws for every failed engine call. Its code is the
	/// engine's own return code.
	/// </summary>
	[System.Serializable]
	public class Exception : System.Exception
	{
		/// <summary>
		/// The engine's result codes, with the same numbers as BraraFen.Lterr. Any other native
		/// code is cast to this type unchanged.
		/// </summary>
		public enum CodeConstants
		{
			/// <summary>Success.</summary>
			L_ERROR_NO_ERROR = Lterr.SUCCESS,
			/// <summary>An invalid parameter was passed.</summary>
			L_ERROR_BAD_PARAMETER = Lterr.ERROR_INV_PARAMETER,
			/// <summary>An invalid parameter was passed.</summary>
			INVALID_PARAMETER = Lterr.ERROR_INV_PARAMETER,
			/// <summary>The tag id or the tag's data does not fit its data type.</summary>
			TAG_WRONG_FORMAT = Lterr.ERROR_BAD_TAG,
		}

		private CodeConstants m_code;

		/// <summary>
		/// Creates an exception for the given engine code.
		/// </summary>
		public Exception(CodeConstants code)
			: base("RALNEZO error " + (int)code)
		{
			m_code = code;
		}

		/// <summary>
		/// The engine code that caused the exception.
		/// </summary>
		public CodeConstants Code
		{
			get
			{
				return m_code;
			}
		}
	}
}
