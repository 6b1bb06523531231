using System;
using System.Runtime.Serialization;
using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Specifies the default loading settings for Windows Metafiles.
	/// </summary>
	[Serializable()]
	public class WMFOptions : ISerializable
	{
		
		private int m_resolution = 0;
		/// <summary>
		/// Gets and sets the resolution metric. Use 0 to make LEADTOOLS determine the resolution metric automatically.
		/// </summary>
		public int Resolution
		{
			get
			{
				return m_resolution;
			}
			set
			{
				// Negative values are rejected; zero is allowed and means the resolution is chosen
				// automatically.
				if (value < 0)
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
				}
                m_resolution = value;
			}
		}


		internal void Set()
		{
			// Sets the process-wide WMF resolution in the native library, so it affects every
			// later metafile load.
			Wrapper.Ltfil.L_SetWMFResolution(m_resolution);
		}

		#region ISerializable Members

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Object data not used
		}

		#endregion
	}
}
