using System;
using System.Runtime.Serialization;

using BraraFen;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// Tells the toolkit how to save JPEG 2000 images.
	/// </summary>
	[Serializable()]
	public class J2KOptions : ISerializable
	{
		/// <summary>
		/// Native option block handed to the codec by Set. Most properties store values into it
		/// with no range check.
		/// </summary>
		private Wrapper.Ltfil.FILEJ2KOPTIONS m_J2KOptions = new Wrapper.Ltfil.FILEJ2KOPTIONS();

		/// <summary>
		/// Use color transform when saving RGB images. The color transform method is the RCT which
		/// is used for saving ROI images. Default is False.
		/// </summary>
		public bool UseColorTransform
		{
			get 
			{
				// Any nonzero native value reads as true.
				return m_J2KOptions.bUseColorTransform == 0 ? false : true;
			}
			set 
			{
				// Native boolean convention: true is stored as -1 (all bits set) and false as 0.
				m_J2KOptions.bUseColorTransform = value ? -1 : 0;
			}
		}

		/// <summary>
		/// Use derived quantization when saving images. Default is False.
		/// </summary>
		public bool DerivedQuantization
		{
			get 
			{
				return m_J2KOptions.bDerivedQuantization == 0 ? false : true;
			}
			set 
			{
				m_J2KOptions.bDerivedQuantization = value ? -1 : 0;
			}
		}
	
		/// <summary>
		/// CompressionControlConstants, Defaults to Lossless.
		/// </summary>
		public CompressionControlConstants CompressionControl
		{
			get
			{
				// Plain cast in both directions. A value outside the enum is stored and read back
				// unchanged.
				return (CompressionControlConstants)m_J2KOptions.uCompressionControl;
			}
			set
			{
				m_J2KOptions.uCompressionControl = (Wrapper.Ltfil.J2KCOMPRESSIONCONTROL)value;
			}
		}

		/// <summary>
		/// The image will be saved lossy at the specified ratio. Only valid if CompressionControl
		/// is Ratio.
		/// </summary>
		public float CompressionRatio
		{
			get 
			{
				return m_J2KOptions.fCompressionRatio;
			}
			set 
			{
				m_J2KOptions.fCompressionRatio = value;
			}
		}

		/// <summary>
		/// The image will be compressed lossy at the specified file size in bytes.  Only valid if 
		/// CompressionControl property is TargetSize.
		/// </summary>
		public int TargetFileSize
		{
			get 
			{
				return m_J2KOptions.uTargetFileSize;
			}
			set 
			{
				// Zero and negative sizes are rejected. When the setter throws, the old size is
				// kept.
				if (value <= 0)
				{
					throw new Exception((Exception.CodeConstants)Lterr.ERROR_INV_PARAMETER);
				}
				m_J2KOptions.uTargetFileSize = value;
			}
		}

		/// <summary>
		/// Set the horizontal coordinate of the image's origin. Default is 0.
		/// </summary>
		public int XOsiz
		{
			get 
			{
				return m_J2KOptions.uXOsiz;
			}
			set 
			{
				m_J2KOptions.uXOsiz = value;
			}
		}

		/// <summary>
		/// Set the vertical coordinate of the image's origin. Default is 0.
		/// </summary>
		public int YOsiz
		{
			get 
			{
				return m_J2KOptions.uYOsiz;
			}
			set 
			{
				m_J2KOptions.uYOsiz = value;
			}
		}

		/// <summary>
		/// Set the tile width. Default is 0.
		/// </summary>
		public int XTsiz
		{
			get 
			{
				return m_J2KOptions.uXTsiz;
			}
			set 
			{
				m_J2KOptions.uXTsiz = value;
			}
		}

		/// <summary>
		/// Set the tile height. Default is 0.
		/// </summary>
		public int YTsiz
		{
			get 
			{
				return m_J2KOptions.uYTsiz;
			}
			set 
			{
				m_J2KOptions.uYTsiz = value;
			}
		}

		/// <summary>
		/// Set the horizontal coordinate of the leftmost column of the tile block. Default is 0.
		/// </summary>
		public int XTOsiz
		{
			get 
			{
				return m_J2KOptions.uXTOsiz;
			}
			set 
			{
				m_J2KOptions.uXTOsiz = value;
			}
		}

		/// <summary>
		/// Set the vertical coordinate of the topmost row of the tile block. Default is 0.
		/// </summary>
		public int YTOsiz
		{
			get 
			{
				return m_J2KOptions.uYTOsiz;
			}
			set 
			{
				m_J2KOptions.uYTOsiz = value;
			}
		}

		/// <summary>
		/// The number of decomposition levels, controls the number of wavelet scales.
		/// </summary>
		public int DecompLevel
		{
			get 
			{
				return m_J2KOptions.uDecompLevel;
			}
			set 
			{
				m_J2KOptions.uDecompLevel = value;
			}
		}

		/// <summary>
		/// ProgressionFlagsConstants.
		/// </summary>
		public ProgressionFlagsConstants ProgressOrder
		{
			get 
			{
				// The stored integer must follow the numbering of ProgressionFlagsConstants,
				// because it is passed to the codec as is.
				return (ProgressionFlagsConstants)m_J2KOptions.uProgressOrder;
			}
			set 
			{
				m_J2KOptions.uProgressOrder = (int)value;
			}
		}

		/// <summary>
		/// Dimension of the nominal width of the code blocks. The code block width in code blocks must
		/// be smaller than or equal to the precinct size.
		/// </summary>
		public int CodBlockWidth
		{
			get 
			{
				return m_J2KOptions.nCodBlockWidth;
			}
			set 
			{
				// Not checked against the precinct size here.
				m_J2KOptions.nCodBlockWidth = value;
			}
		}

		/// <summary>
		/// Dimension of the nominal height of the code blocks. The code block height in code blocks must
		/// be smaller than or equal to the precinct size.
		/// </summary>
		public int CodBlockHeight
		{
			get 
			{
				return m_J2KOptions.nCodBlockHeight;
			}
			set 
			{
				m_J2KOptions.nCodBlockHeight = value;
			}
		}

		/// <summary>
		/// Code blocks coding mode used. Default is False.
		/// </summary>
		public bool CBS_SelectiveACBypass
		{
			get 
			{
				// Each CBS_ property owns one bit of CodBlockStyleFlags. Setting or clearing one
				// leaves the other style bits unchanged.
				return ((m_J2KOptions.CodBlockStyleFlags & Wrapper.Ltfil.bSelectiveACBypass)
					== Wrapper.Ltfil.bSelectiveACBypass) 
					?	true : false;			
			}
			set 
			{
				if (value)
				{
					m_J2KOptions.CodBlockStyleFlags |= Wrapper.Ltfil.bSelectiveACBypass; 
				}
				else
				{
					// Clears only this bit, by ANDing with its complement.
					m_J2KOptions.CodBlockStyleFlags &= ~Wrapper.Ltfil.bSelectiveACBypass; 
				}
			}
		}

		/// <summary>
		/// Code blocks coding mode used. Default is False.
		/// </summary>
		public bool CBS_ResetContextOnBoundaries
		{
			get 
			{
				return ((m_J2KOptions.CodBlockStyleFlags & Wrapper.Ltfil.bResetContextOnBoundaries)
					== Wrapper.Ltfil.bResetContextOnBoundaries) 
					?	true : false;			
			}
			set 
			{
				if (value)
				{
					m_J2KOptions.CodBlockStyleFlags |= Wrapper.Ltfil.bResetContextOnBoundaries; 
				}
				else
				{
					m_J2KOptions.CodBlockStyleFlags &= ~Wrapper.Ltfil.bResetContextOnBoundaries; 
				}
			}
		}

		/// <summary>
		/// Code blocks coding mode used. Default is False.
		/// </summary>
		public bool CBS_TerminationOnEachPass
		{
			get 
			{
				return ((m_J2KOptions.CodBlockStyleFlags & Wrapper.Ltfil.bTerminationOnEachPass)
					== Wrapper.Ltfil.bTerminationOnEachPass) 
					?	true : false;			
			}
			set 
			{
				if (value)
				{
					m_J2KOptions.CodBlockStyleFlags |= Wrapper.Ltfil.bTerminationOnEachPass; 
				}
				else
				{
					m_J2KOptions.CodBlockStyleFlags &= ~Wrapper.Ltfil.bTerminationOnEachPass; 
				}
			}
		}

		/// <summary>
		/// Code blocks coding mode used. Default is False.
		/// </summary>
		public bool CBS_VerticallyCausalContext
		{
			get 
			{
				return ((m_J2KOptions.CodBlockStyleFlags & Wrapper.Ltfil.bVerticallyCausalContext)
					== Wrapper.Ltfil.bVerticallyCausalContext) 
					?	true : false;			
			}
			set 
			{
				if (value)
				{
					m_J2KOptions.CodBlockStyleFlags |= Wrapper.Ltfil.bVerticallyCausalContext; 
				}
				else
				{
					m_J2KOptions.CodBlockStyleFlags &= ~Wrapper.Ltfil.bVerticallyCausalContext; 
				}
			}
		}

		/// <summary>
		/// Code blocks coding mode used. Default is False.
		/// </summary>
		public bool CBS_PredictableTermination
		{
			get 
			{
				return ((m_J2KOptions.CodBlockStyleFlags & Wrapper.Ltfil.bPredictableTermination)
					== Wrapper.Ltfil.bPredictableTermination) 
					?	true : false;			
			}
			set 
			{
				if (value)
				{
					m_J2KOptions.CodBlockStyleFlags |= Wrapper.Ltfil.bPredictableTermination; 
				}
				else
				{
					m_J2KOptions.CodBlockStyleFlags &= ~Wrapper.Ltfil.bPredictableTermination; 
				}
			}
		}

		/// <summary>
		/// Code blocks coding mode used. Default is False.
		/// </summary>
		public bool CBS_ErrorResilienceSymbol
		{
			get 
			{
				return ((m_J2KOptions.CodBlockStyleFlags & Wrapper.Ltfil.bErrorResilienceSymbol)
					== Wrapper.Ltfil.bErrorResilienceSymbol) 
					?	true : false;			
			}
			set 
			{
				if (value)
				{
					m_J2KOptions.CodBlockStyleFlags |= Wrapper.Ltfil.bErrorResilienceSymbol; 
				}
				else
				{
					m_J2KOptions.CodBlockStyleFlags &= ~Wrapper.Ltfil.bErrorResilienceSymbol; 
				}
			}
		}

		/// <summary>
		/// Set the number of guard bits. Higher values indicate higher quality.
		/// </summary>
		public int GuardBits
		{
			get 
			{
				return m_J2KOptions.uGuardBits;
			}
			set 
			{
				m_J2KOptions.uGuardBits = value;
			}
		}

		/// <summary>
		/// Set the derived base mantissa. Default is 0.
		/// </summary>
		public int DerivedBaseMantissa
		{
			get 
			{
				return m_J2KOptions.nDerived_Base_Mantissa;
			}
			set 
			{
				m_J2KOptions.nDerived_Base_Mantissa = value;
			}
		}

		/// <summary>
		/// Set the derived base exponent.
		/// </summary>
		public int DerivedBaseExponent
		{
			get 
			{
				return m_J2KOptions.nDerived_Base_Exponent;
			}
			set 
			{
				m_J2KOptions.nDerived_Base_Exponent = value;
			}
		}

		/// <summary>
		/// Use the SOP marker. As a feature to entitle the decoding performance loss, packet header marker segments
		/// can be placed contiguously in the main header or any tile-part header. These allow for quick search 
		/// through these marker segments. Default is False.	
		/// </summary>
		public bool UseSOPMarker
		{
			get 
			{
				return m_J2KOptions.bUse_SOP_Marker == 0 ? false : true;
			}
			set 
			{
				m_J2KOptions.bUse_SOP_Marker = value ? -1 : 0;
			}
		}

		/// <summary>
		/// Use the EPH marker. As a feature to entitle the decoding performance loss, packet header marker segments
		/// can be placed contiguously in the main header or any tile-part header. These allow for quick search 
		/// through these marker segments. Default is False.	
		/// </summary>
		public bool UseEPHMarker
		{
			get 
			{
				return m_J2KOptions.bUse_EPH_Marker == 0 ? false : true;
			}
			set 
			{
				m_J2KOptions.bUse_EPH_Marker = value ? -1 : 0;
			}
		}

		/// <summary>
		/// Use the ROI encoding. Default is False.
		/// </summary>
		public bool UseROI
		{
			get 
			{
				return m_J2KOptions.bUse_ROI == 0 ? false : true;
			}
			set 
			{
				m_J2KOptions.bUse_ROI = value ? -1 : 0;
			}
		}

		/// <summary>
		/// Set the ROI control. This can be set to Region or Rectangle. Default
		/// is Region.
		/// </summary>
		public RegionOfInterestConstants ROIControl
		{
			get 
			{
				// Only Region (0) and Rectangle (1) are named. Other integers are stored
				// unchanged.
				return (RegionOfInterestConstants)m_J2KOptions.uROIControl;
			}
			set 
			{
				m_J2KOptions.uROIControl = (Wrapper.Ltfil.J2KREGIONOFINTEREST)value;
			}
		}

		/// <summary>
		/// Sets the region of interest rectangle. Used to indicate important parts of the image
		/// in lossy modes. Default is empty.
		/// </summary>
		public System.Drawing.Rectangle ROIRect
		{
			get 
			{
				// Rebuilt from the four stored edges, so right and bottom are exclusive.
				// Rectangle(10, 20, 30, 40) is stored as left 10, top 20, right 40, bottom 60, and
				// reads back the same.
				return System.Drawing.Rectangle.FromLTRB(
					m_J2KOptions.ROIRect_left,
					m_J2KOptions.ROIRect_top,
					m_J2KOptions.ROIRect_right,
					m_J2KOptions.ROIRect_bottom);
			}
			set 
			{
				// Edges are stored instead of width and height. A negative width leaves right less
				// than left, and it is stored that way.
				m_J2KOptions.ROIRect_left = value.Left;
				m_J2KOptions.ROIRect_top = value.Top;
				m_J2KOptions.ROIRect_right = value.Right;
				m_J2KOptions.ROIRect_bottom = value.Bottom;
			}
		}

		/// <summary>
		/// Sets m_J2KOptions to their default values. 
		/// </summary>
		public void SetDefaults()
		{
			// Overwrites every field, including those set through properties earlier. Call this
			// first, then adjust the properties.
			int ret = Wrapper.Ltfil.L_GetDefaultJ2KOptions(ref m_J2KOptions, 140);

			if (ret != Lterr.SUCCESS)
			{
				throw new Exception((Exception.CodeConstants)ret);
			}
		}

		internal void Set()
		{
			// Pushes the current settings to the codec. Property changes made afterwards need
			// another Set.
			Wrapper.Ltfil.L_SetJ2KOptions(ref m_J2KOptions);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{

		}

		/// <summary>
		/// How the image is compressed.
		/// </summary>
		public enum CompressionControlConstants
		{
			/// <summary>
			/// Save lossless.
			/// </summary>
			Lossless = 0,

			/// <summary>
			/// Save lossy at the specified compression ratio.
			/// </summary>
			Ratio = 1,

			/// <summary>
			/// Save lossy at the specified target file size.
			/// </summary>
			TargetSize = 2,

			/// <summary>
			/// Save lossy using a quality factor.
			/// </summary>
			Qfactor = 3,
		}

		/// <summary>
		/// The progression order of the saved stream.
		/// </summary>
		public enum ProgressionFlagsConstants
		{
			/// <summary>
			/// Layer, resolution, component, position.
			/// </summary>
			LayerResolutionComponentPosition = 0,

			/// <summary>
			/// Resolution, layer, component, position.
			/// </summary>
			ResolutionLayerComponentPosition = 1,

			/// <summary>
			/// Resolution, position, component, layer.
			/// </summary>
			ResolutionPositionComponentLayer = 2,

			/// <summary>
			/// Position, component, resolution, layer.
			/// </summary>
			PositionComponentResolutionLayer = 3,

			/// <summary>
			/// Component, position, resolution, layer.
			/// </summary>
			ComponentPositionResolutionLayer = 4,
		}

		/// <summary>
		/// How the region of interest is given.
		/// </summary>
		public enum RegionOfInterestConstants
		{
			/// <summary>
			/// Use the image region.
			/// </summary>
			Region = 0,

			/// <summary>
			/// Use the ROIRect rectangle.
			/// </summary>
			Rectangle = 1,
		}
	}
}
