using System;

namespace RALNEZO.Drawing
{
	/// <summary>
	/// Tells the listeners of Image.Changed what changed in the image.
	/// </summary>
	public class ImageChangeEventArgs : EventArgs
	{
		/// <summary>
		/// The parts of the image that changed, as bit flags.
		/// </summary>
		[Flags]
		public enum ChangeFlagsConstants
		{
			/// <summary>Nothing changed.</summary>
			None = 0,
		}

		private ChangeFlagsConstants m_changeFlags;
		private int m_type;
		private int m_param1;
		private int m_param2;

		internal ImageChangeEventArgs(ChangeFlagsConstants changeFlags, int type, int param1, int param2)
		{
			m_changeFlags = changeFlags;
			m_type = type;
			m_param1 = param1;
			m_param2 = param2;
		}

		/// <summary>
		/// The parts of the image that changed.
		/// </summary>
		public ChangeFlagsConstants ChangeFlags
		{
			get
			{
				return m_changeFlags;
			}
		}

		/// <summary>
		/// The kind of change, as given by the code that made it.
		/// </summary>
		public int Type
		{
			get
			{
				return m_type;
			}
		}

		/// <summary>
		/// The first value that describes the change.
		/// </summary>
		public int Param1
		{
			get
			{
				return m_param1;
			}
		}

		/// <summary>
		/// The second value that describes the change.
		/// </summary>
		public int Param2
		{
			get
			{
				return m_param2;
			}
		}
	}

	/// <summary>
	/// Image.Changed event.
	/// </summary>
	public delegate void ImageChangeEventHandler(object sender, ImageChangeEventArgs e);
}
