using System;
using System.Runtime.Serialization;

using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Tells the toolkit how to load Kodak PhotoCD images.
	/// </summary>
	[Serializable()]
	public class PCDOptions : ISerializable
	{
		private Wrapper.Ltfil.PCDINFO m_PCDInfo = new Wrapper.Ltfil.PCDINFO();

		/// <summary>
		/// Returns true if the resolution base is valid. False otherwise.
		/// </summary>
		public bool this[ResolutionConstants index]
		{
			get
			{
				// Indexes the native resolution table by the enum value. A nonzero entry means
				// that base is available, as filled in by Get.
				return (m_PCDInfo.resolution[(int)index] == 0 ? false : true);
			}
		}

		/// <summary>
		/// The resolution used when loading. Can be
		/// one of six constants indicating the base of the pcd file.
		/// </summary>
		public ResolutionConstants Resolution
		{
			get
			{
				return (ResolutionConstants)m_res;
			}
			set
			{
				this.m_res = (short)value;
			}
		}

		/// <summary>
		/// Defaults to the smallest base, Base/64.
		/// </summary>
		private short m_res = (short)ResolutionConstants.BaseOver64;

		/// <summary>
		/// Specifies the resolution of a loaded Kodak Photo CD.
		/// default is Base/64.
		/// </summary>
		public enum ResolutionConstants
		{
			/// <summary>
			/// Decode to Base/64 resolution or 0.3 MB  image size.
			/// </summary>
			BaseOver64 = 0,

			/// <summary>
			/// Decode to Base/16 resolution or 1.3 MB image size.
			/// </summary>
			BaseOver16 = 1,

			/// <summary>
			/// Decode to Base/4 resolution or 5.1 MB image size.
			/// </summary>
			BaseOver4 = 2,

			/// <summary>
			/// Decode to Base resolution or 20.3 MB image size.
			/// </summary>
			Base = 3,
		
			/// <summary>
			/// Decode to Base*4 resolution or 81.1 MB image size.
			/// </summary>
			Base4 = 4,
		
			/// <summary>
			/// Decode to Base*16 resolution or 324.3 MB image size.
			/// </summary>
			Base16 = 5,
		}

		internal void Set()
		{
			// Only the chosen resolution is sent. The table read by Get is not used here.
			Wrapper.Ltfil.L_SetPCDResolution(this.m_res);
		}

		internal void Reset()
		{
			// Clears the resolution table, so every base reads as unavailable until Get runs
			// again.
			Wrapper.Ltfil.ZeroPCDInfo(ref this.m_PCDInfo);
		}

		internal void Get(string fileName)
		{
			Wrapper.Ltfil.L_GetPCDResolution(fileName, ref this.m_PCDInfo);
		}

		internal void SetLoadResolution(int width, int height)
		{
			// Maps the pixel size of each base to its constant. Each step doubles both sides, from
			// 96 x 64 for Base/64 to 1536 x 1024 for Base*4.
			if (height == 64 && width == 96) 
			{
				this.m_res = (short)ResolutionConstants.BaseOver64;
			}
			else if (height == 128 && width == 192) 
			{
				this.m_res = (short)ResolutionConstants.BaseOver16;
			}
			else if (height == 256 && width == 384) 
			{
				this.m_res = (short)ResolutionConstants.BaseOver4;
			}
			else if (height == 512 && width == 768) 
			{
				this.m_res = (short)ResolutionConstants.Base;
			}
			else if (height == 1024 && width == 1536) 
			{
				this.m_res = (short)ResolutionConstants.Base4;
			}
			else 
			{
				// Any other size falls back to Base*16, including a listed size with width and
				// height swapped.
				this.m_res = (short)ResolutionConstants.Base16;
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{

		}
	}
}
