namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Represents a marker encountered while loading or saving a file.
	/// </summary>
	public class Marker
	{
		/// <summary>
		/// A new marker defaults to APP0 with an empty, non-null data array.
		/// </summary>
		private int _id = App0MarkerId;
		private byte[] _data = new byte[0];

		/// <summary>
		/// Second byte of the standard JPEG marker codes (0xFF followed by this byte). Rst0 to Rst7
		/// bound the restart range 0xD0 to 0xD7.
		/// </summary>
		public static readonly int SosMarkerId = 0xDA;
		public static readonly int App0MarkerId = 0xE0;
		public static readonly int App1MarkerId = 0xE1;
		public static readonly int App2MarkerId = 0xE2;
		public static readonly int ComMarkerId = 0xFE;
		public static readonly int Rst0MarkerId = 0xD0;
		public static readonly int Rst7MarkerId = 0xD7;
		public static readonly int SoiMarkerId = 0xD8;
		public static readonly int EoiMarkerId = 0xD9;

		/// <summary>
		/// Creates a new instance of the Marker class.
		/// </summary>
		public Marker()
		{
		}

		/// <summary>
		/// Contains an identifier indicating the kind of marker.	
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// Contains the data possibly associated with this marker.
		/// </summary>
		public byte[] Data
		{
			get
			{
				return _data;
			}
			set
			{
				// Null is accepted. MarkerCollection.Insert treats it like an empty array.
				_data = value;
			}
		}
	}
}
