using System;
using System.Runtime.Serialization;

using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Used to tell the toolkit how to save and load a PDF.
	/// </summary>
	[Serializable()]
	public class PDFOptions : ISerializable
	{
		/// <summary>
		/// No constructor fills this struct, so each field keeps its default zero until a property
		/// sets it.
		/// </summary>
		private Wrapper.Ltfil.FILEPDFOPTIONS m_PDFLoadOptions;
		/// <summary>
		/// Managed-only flag. Set does not pass it to the native options.
		/// </summary>
		private bool m_saveUseDPI = false;

		/// <summary>
		/// Gets a resolution (in DPI) by which to multiply the standard 72-dpi dimensions.
		/// </summary>
		public System.Drawing.Size Resolution
		{
			get
			{
				return new System.Drawing.Size(m_PDFLoadOptions.nXResolution,
					m_PDFLoadOptions.nYResolution);
			}
			set
			{
				// Width maps to X resolution and height to Y resolution. Neither is range-checked.
				m_PDFLoadOptions.nXResolution = value.Width;
				m_PDFLoadOptions.nYResolution = value.Height;
			}
		}

		/// <summary>
		/// Controls the display bit depth of the rasterized page. Setting this 
		/// property to 4 will result in a 16 color or 4bpp grayscale(depending on the 
		/// colors used in the PDF) image being loaded. Valid values 
		/// are 1, 4, 8, and 24.
		/// </summary>
		public int DisplayDepth
		{
			get
			{
				return m_PDFLoadOptions.nDisplayDepth;
			}
			set
			{
				// Only 1, 4, 8 and 24 are stored. Any other value throws, and the previous depth
				// is kept.
				switch (value) 
				{
					case 1:
                    case 4:
					case 8:
					case 24:
						this.m_PDFLoadOptions.nDisplayDepth = value;
						return;
				}

				throw new Exception((Exception.CodeConstants)Wrapper.Lterr.ERROR_INV_PARAMETER);
			}
		}

		/// <summary>
		/// Controls the anti-aliasing of text. Valid values are 1, 2 and 4.  The value of 
		/// 1 indicates that no text anti-aliasing will be carried out and, consequently, 
		/// each pixel of text will be represented by a single sample. The value of 2 indicates 
		/// that subsampling will be carried out in a range of 2X2 samples per pixel and the value
		/// of 4 indicates that a range of 4X4 samples per pixel will be used for subsampling.
		/// </summary>
		public int TextAlpha
		{
			get
			{
				return m_PDFLoadOptions.nTextAlpha;
			}
			set
			{
				// A value n gives n x n samples per pixel: 1, 4 or 16. Other values throw and
				// leave the old setting.
				switch (value) 
				{
					case 1:
					case 2:
					case 4:
						this.m_PDFLoadOptions.nTextAlpha = value;
						return;
				}

				throw new Exception((Exception.CodeConstants)Wrapper.Lterr.ERROR_INV_PARAMETER);
			}
		}

		/// <summary>
		/// Contols the anti-aliasing of graphics (raster data and line art). 
		/// Valid values are 1, 2 and 4.  The value of 1 indicates that no anti-aliasing 
		/// will be used for graphics and, consequently, each pixel of graphics will be
		/// represented by a single sample. The value of 2 indicates that subsampling 
		/// will be carried out in a range of 2X2 samples per pixel and the value of 4 
		/// indicates that a range of 4X4 samples per pixel will be used for subsampling.
		/// </summary>
		public int GraphicsAlpha
		{
			get
			{
				return m_PDFLoadOptions.nGraphicsAlpha;
			}
			set
			{
				// Same rule as TextAlpha: 1, 2 or 4 only, anything else throws.
				switch (value) 
				{
					case 1:
					case 2:
					case 4:
						this.m_PDFLoadOptions.nGraphicsAlpha = value;
						return;
				}

				throw new Exception((Exception.CodeConstants)Wrapper.Lterr.ERROR_INV_PARAMETER);
			}
		}

		/// <summary>
		/// Instructs the PDF toolkit whether to look for fonts from the operating system, 
		/// or from within the LEADTOOLS DLLs. Defaults to False.
		/// </summary>
		public bool UseLibFonts
		{
			get
			{
				return !(0 == m_PDFLoadOptions.bUseLibFonts);
			}

			set
			{
				// Stored as -1 for true and 0 for false. Any nonzero value reads back as true.
				m_PDFLoadOptions.bUseLibFonts = value ? -1 : 0;
			}
		}

		/// <summary>
		/// Instructs the toolkit to take the current DPI and add it to the size of the 
		/// document being saved.
		/// </summary>
		public bool SaveUseDPI
		{
			get
			{
				return m_saveUseDPI;
			}
			set
			{
				m_saveUseDPI = value;
			}
		}

		internal void Set()
		{
			// Copies the load options to the codec. SaveUseDPI is not part of them.
			Wrapper.Ltfil.L_SetPDFOptions(ref this.m_PDFLoadOptions);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{

		}
	}
}
