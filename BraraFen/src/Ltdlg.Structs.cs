/*
 * Declares a callback delegate and a set of value types whose field order and byte layout are
 * fixed for exchange with unmanaged code through the interop marshaler. Each struct opens with an
 * int nSize and packs its fields with no padding. Each also has a constructor that takes one
 * ignored int and sets every field to zero, IntPtr.Zero or an empty string. The types hold no
 * shared state and call nothing: a caller creates one, fills its fields and hands it across the
 * boundary. Where a struct has pointer-sized members, its byte size differs between 32-bit and
 * 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraFen
{
	public partial class Ltdlg
	{
		/// <summary>
		/// Holds no state of its own here. The structs below are nested types reached as
		/// Ltdlg.FILEOPENPARM and so on, and they need no Ltdlg instance.
		/// </summary>
		public Ltdlg()
		{
		}
		
		/// <summary>
		/// When an instance goes to unmanaged code as a function pointer, the marshaler maps its
		/// two ints and IntPtr to the native arguments. The managed delegate must stay referenced
		/// for as long as native code may call it, or the garbage collector can reclaim it and a
		/// later call lands on freed memory.
		/// </summary>
		public delegate void COMMDLGHELPCB(int u, int n, IntPtr p);

		#region Structs

		/// <summary>
		/// Pack=1 drops all alignment padding, so each field starts right after the previous one.
		/// With the default ANSI character set, Marshal.SizeOf gives 4 + 260 + 3 pointers + 5 ints:
		/// 308 bytes in a 64-bit process and 296 in a 32-bit one.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct FILEOPENPARM
		{
			public int  nSize;
			/// <summary>
			/// ByValTStr embeds the name as a fixed 260-character buffer inside the struct rather
			/// than as a pointer. The marshaler copies the string into that buffer and terminates
			/// it, so a longer path does not fit whole.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]public string szFileName;
			public IntPtr    pBitmap;
			public IntPtr    pThumbnail;
			public IntPtr    pFileInfo;
			public int  nPageNumber;
			public int  nPasses;
			public int   bLoadCompressed;
			public int   bLoadRotated;
			public int   bPreviewEnabled;
			/// <summary>
			/// C# structs before version 10 cannot declare a parameterless constructor, so the int
			/// argument only allows an explicit one and is never read. Unlike
			/// default(FILEOPENPARM), which leaves szFileName null, this sets it to an empty
			/// string. nSize stays zero and is left to the caller.
			/// </summary>
			public FILEOPENPARM(int dummy)
			{
				nSize = 0;
				szFileName = "";
				pBitmap = IntPtr.Zero;
				pThumbnail = IntPtr.Zero;
				pFileInfo = IntPtr.Zero;
				nPageNumber = 0;
				nPasses = 0;
				bLoadCompressed = 0;
				bLoadRotated = 0;
				bPreviewEnabled = 0;
			}
		}

		/// <summary>
		/// Packed like FILEOPENPARM: nSize at offset 0, the 260-byte inline name at 4, pBitmap at
		/// 264, then thirteen ints. That gives 324 bytes in a 64-bit process and 320 in a 32-bit
		/// one.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct FILESAVEPARM
		{
			public int  nSize;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]public string szFileName;
			public IntPtr    pBitmap;
			public int   nBitsPerPixel;
			public int   nFormat;
			public int   nQFactor;
			public int  uSaveMulti;
			public int  bSaveInterlaced;
			public int  bSaveProgressive;
			public int  nPasses;
			public int  bSaveWithStamp;
			public int   nStampBits;
			public int   nStampWidth;
			public int   nStampHeight;
			public int  nPageNumber;
			public int   nSubTypeIndex;
			/// <summary>
			/// Under the definite-assignment rules of older C#, every field must be assigned before
			/// a struct constructor returns. That is why all sixteen fields are listed, even though
			/// each one becomes zero or empty.
			/// </summary>
			public FILESAVEPARM(int dummy)
			{
				nSize = 0;
				szFileName = "";
				pBitmap = IntPtr.Zero;
				nBitsPerPixel = 0;
				nFormat = 0;
				nQFactor = 0;
				uSaveMulti = 0;
				bSaveInterlaced = 0;
				bSaveProgressive = 0;
				nPasses = 0;
				bSaveWithStamp = 0;
				nStampBits = 0;
				nStampWidth = 0;
				nStampHeight = 0;
				nPageNumber = 0;
				nSubTypeIndex = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct FILESAVEFORMAT
		{
			public int  nSize;
			public int   nFormat;
			public int  uSubFormats;
			public FILESAVEFORMAT(int dummy)
			{
				nSize = 0;
				nFormat = 0;
				uSubFormats = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct EFXDLGPARM
		{
			public int  nSize;
			public int  uEffect;
			public int  uGrain;
			public int  uDelay;
			public int  uMaxPass;
			public int   bTransparent;
			public int  crTransparent;
			public int  uWandWidth;
			public int  crWand;
			/// <summary>
			/// Since every field here is numeric, this yields the same value as
			/// default(EFXDLGPARM). It lets callers write new EFXDLGPARM(0) in the same style as
			/// the other structs.
			/// </summary>
			public EFXDLGPARM(int dummy)
			{
				nSize = 0;
				uEffect = 0;
				uGrain = 0;
				uDelay = 0;
				uMaxPass = 0;
				bTransparent = 0;
				crTransparent = 0;
				uWandWidth = 0;
				crWand = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETNOISEDLGPARM
		{
			public int  nSize;
			public int  uRange;
			public int  uChannel;
			public GETNOISEDLGPARM(int dummy)
			{
				nSize = 0;
				uRange = 0;
				uChannel = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETCHANGEDLGPARM
		{
			public int  nSize;
			public int   nChange;
			public int  uProcess;
			public GETCHANGEDLGPARM(int dummy)
			{
				nSize = 0;
				nChange = 0;
				uProcess = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct HALFTONEDLGPARM
		{
			public int  nSize;
			public int   nAngle;
			public int  uType;
			public HALFTONEDLGPARM(int dummy)
			{
				nSize = 0;
				nAngle = 0;
				uType = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct CANVASRESIZEDLGPARM
		{
			public int  nSize;
			public int  nCurrentWidth;
			public int  nCurrentHeight;
			/// <summary>
			/// Win32.POINT is embedded inline, so its fields occupy the bytes right after
			/// nCurrentHeight rather than being reached through a pointer. Every later field shifts
			/// by its size.
			/// </summary>
			public Win32.POINT ptTopLeft;
			public int  nNewWidth;
			public int  nNewHeight;
			public int  crBkgnd;
			public int nVerticalPositioning;
			public int nHorizentalPositioning;
			public int nCustomVerticalPos;
			public int nCustomHorizentalPos;
			public CANVASRESIZEDLGPARM(int dummy)
			{
				// Assigning the whole value first zeroes every field and makes ptTopLeft
				// definitely assigned up front. The member-wise writes to ptTopLeft.x and
				// ptTopLeft.y therefore do not have to cover every field of Win32.POINT, and the
				// assignments below only repeat values already set.
				this = new CANVASRESIZEDLGPARM();
				nSize = 0;
				nCurrentWidth = 0;
				nCurrentHeight = 0;
				ptTopLeft.x = 0;
				ptTopLeft.y = 0;
				nNewWidth = 0;
				nNewHeight = 0;
				crBkgnd = 0;
				nVerticalPositioning = 0;
				nHorizentalPositioning = 0;
				nCustomVerticalPos = 0;
				nCustomHorizentalPos = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct COLORRESDLGPARM
		{
			public int  nSize;
			public int   nBitsPerPixel;
			public int  uColorResFlags;
			public IntPtr  hpalCustom;
			public COLORRESDLGPARM(int dummy)
			{
				nSize = 0;
				nBitsPerPixel = 0;
				uColorResFlags = 0;
				hpalCustom = IntPtr.Zero;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct COMBINEDLGPARM
		{
			public int  nSize;
			public int   nColorChannel1;
			public int   nColorChannel2;
			public int  bUseAllChannels;
			public int  bResizeSource;
			public int  nMixFunction;
			public int   nDstImageDepth;
			public int  bInvertSource1;
			public int  bInvertSource2;
			/// <summary>
			/// An IntPtr field crosses as a bare address: the marshaler neither copies the data
			/// behind it nor frees it. Whoever sets pszSourceImages owns that memory and must keep
			/// it valid while the struct is in use.
			/// </summary>
			public IntPtr    pszSourceImages;
			public int  nActiveSourceImage1;
			public int  nActiveSourceImage2;
			public COMBINEDLGPARM(int dummy)
			{
				nSize = 0;
				nColorChannel1 = 0;
				nColorChannel2 = 0;
				bUseAllChannels = 0;
				bResizeSource = 0;
				nMixFunction = 0;
				nDstImageDepth = 0;
				bInvertSource1 = 0;
				bInvertSource2 = 0;
				pszSourceImages = IntPtr.Zero;
				nActiveSourceImage1 = 0;
				nActiveSourceImage2 = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETANGLEDLGPARM
		{
			public int  nSize;
			public int   nAngle;
			public int   bFlag;
			public int  uResize;
			public int  crBack;
			public GETANGLEDLGPARM(int dummy)
			{
				nSize = 0;
				nAngle = 0;
				bFlag = 0;
				uResize = 0;
				crBack = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct AUTOTRIMDLGPARM
		{
			public int  nSize;
			public int   nThreshold;
			public AUTOTRIMDLGPARM(int dummy)
			{
				nSize = 0;
				nThreshold = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETSIZEDLGPARM
		{
			public int  nSize;
			public int   nWidth;
			public int   nHeight;
			public int  uResize;
			public int   nResolutionX;
			public int   nResolutionY;
			public GETSIZEDLGPARM(int dummy)
			{
				nSize = 0;
				nWidth = 0;
				nHeight = 0;
				uResize = 0;
				nResolutionX = 0;
				nResolutionY = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct PICTURIZEDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// Unlike szFileName in FILEOPENPARM, szPath is a pointer rather than an inline buffer.
			/// A string placed here must first be copied into unmanaged memory, for example with
			/// Marshal.StringToHGlobalAnsi or StringToHGlobalUni, and the caller must release it
			/// afterwards.
			/// </summary>
			public IntPtr szPath;
			public int  nCellWidth;
			public int  nCellHeight;
			public int  uResize;
			public PICTURIZEDLGPARM(int dummy)
			{
				nSize = 0;
				szPath = IntPtr.Zero;
				nCellWidth = 0;
				nCellHeight = 0;
				uResize = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct PALETTEEDITORDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// With no padding, hpal sits at offset 4, so Marshal.SizeOf reports 12 bytes in a
			/// 64-bit process and 8 in a 32-bit one. The pointer is not aligned to its natural
			/// boundary.
			/// </summary>
			public IntPtr  hpal;
			public PALETTEEDITORDLGPARM(int dummy)
			{
				nSize = 0;
				hpal = IntPtr.Zero;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct PNGIMAGEOPTIMIZERDLGPARM
		{
			public int  nSize;
			public int  crTransparent;
			public int  nPalType;
			public int  bAddWindowsColors;
			public int  nDitherType;
			public int  nBitsPerPixel;
			public int  nNumOfColors;
			public int  nTransparencyTolerance;
			public int   bTransparent;
			public PNGIMAGEOPTIMIZERDLGPARM(int dummy)
			{
				nSize = 0;
				crTransparent = 0;
				nPalType = 0;
				bAddWindowsColors = 0;
				nDitherType = 0;
				nBitsPerPixel = 0;
				nNumOfColors = 0;
				nTransparencyTolerance = 0;
				bTransparent = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GIFIMAGEOPTIMIZERDLGPARM
		{
			/// <summary>
			/// The first nine fields match PNGIMAGEOPTIMIZERDLGPARM in order and type, so their
			/// offsets agree. bInterlaced is the only extra field, appended at offset 36 after nine
			/// 4-byte ints.
			/// </summary>
			public int  nSize;
			public int  crTransparent;
			public int  nPalType;
			public int  bAddWindowsColors;
			public int  nDitherType;
			public int  nBitsPerPixel;
			public int  nNumOfColors;
			public int  nTransparencyTolerance;
			public int   bTransparent;
			public int   bInterlaced;
			public GIFIMAGEOPTIMIZERDLGPARM(int dummy)
			{
				nSize = 0;
				crTransparent = 0;
				nPalType = 0;
				bAddWindowsColors = 0;
				nDitherType = 0;
				nBitsPerPixel = 0;
				nNumOfColors = 0;
				nTransparencyTolerance = 0;
				bTransparent = 0;
				bInterlaced = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct JPGIMAGEOPTIMIZERDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// bQuality is a single byte, so with Pack=1 nFormat follows at offset 5 instead of 8.
			/// The struct is 4 + 1 + 3 × 4 = 17 bytes, and changing this field's type shifts every
			/// later offset.
			/// </summary>
			public byte  bQuality;
			public int   nFormat;
			public int   bProgressive;
			public int  bWithStamp;
			public JPGIMAGEOPTIMIZERDLGPARM(int dummy)
			{
				nSize = 0;
				bQuality = 0;
				nFormat = 0;
				bProgressive = 0;
				bWithStamp = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct FILEASSOCIATIONSDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// szForamts is an IntPtr, so any text behind it lives in unmanaged memory that the
			/// setter allocates, keeps valid and releases.
			/// </summary>
			public IntPtr szForamts;
			public FILEASSOCIATIONSDLGPARM(int dummy)
			{
				nSize = 0;
				szForamts = IntPtr.Zero;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct NEWDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// szFileName is a pointer here, not an inline buffer as in FILESAVEPARM.
			/// Marshal.SizeOf reports 32 bytes in a 64-bit process and 28 in a 32-bit one.
			/// </summary>
			public IntPtr szFileName;
			public int  uWidth;
			public int  uHeight;
			public int  uResolution;
			public int  uBitsPerPixel;
			public int  crBack;
			public NEWDLGPARM(int dummy)
			{
				nSize = 0;
				szFileName = IntPtr.Zero;
				uWidth = 0;
				uHeight = 0;
				uResolution = 0;
				uBitsPerPixel = 0;
				crBack = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETEMBOSSDLGPARM
		{
			public int  nSize;
			public int  uDepth;
			public int  uDirection;
			public GETEMBOSSDLGPARM(int dummy)
			{
				nSize = 0;
				uDepth = 0;
				uDirection = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETFILTERDLGPARM
		{
			public int  nSize;
			public int  pSpatialFlt;
			public int  pBinaryFlt;
			public int  bSpatialFilter;
			public GETFILTERDLGPARM(int dummy)
			{
				nSize = 0;
				pSpatialFlt = 0;
				pBinaryFlt = 0;
				bSpatialFilter = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETGAMMADLGPARM
		{
			public int  nSize;
			public int  nRedValue;
			public int  nGreenValue;
			public int  nBlueValue;
			public int   bAllChannels;
			public GETGAMMADLGPARM(int dummy)
			{
				nSize = 0;
				nRedValue = 0;
				nGreenValue = 0;
				nBlueValue = 0;
				bAllChannels = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETRANGEDLGPARM
		{
			public int  nSize;
			public int  uLow;
			public int  uHigh;
			public GETRANGEDLGPARM(int dummy)
			{
				nSize = 0;
				uLow = 0;
				uHigh = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct CONTOURFILTERDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// The three shorts take two bytes each at offsets 4, 6 and 8. That puts nOption at 10
			/// and uOptionFlags at 14, for 18 bytes in all.
			/// </summary>
			public short  nThreshold;
			public short  nDeltaDirection;
			public short  nMaxError;
			public int   nOption;
			public int  uOptionFlags;
			public CONTOURFILTERDLGPARM(int dummy)
			{
				nSize = 0;
				nThreshold = 0;
				nDeltaDirection = 0;
				nMaxError = 0;
				nOption = 0;
				uOptionFlags = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct FEATHERSELECTIONDLGPARM
		{
			public int  nSize;
			public int   nLength;
			public int  nFadeRate;
			public int  nStepSize;
			public int   bOutside;
			public FEATHERSELECTIONDLGPARM(int dummy)
			{	
				nSize = 0;
				nLength = 0;
				nFadeRate = 0;
				nStepSize = 0;
				bOutside = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct DLGBITMAPLISTITEM
		{
			public int  nSize;
			public IntPtr  pBitmap;
			/// <summary>
			/// Marshal.SizeOf reports 20 bytes in a 64-bit process and 12 in a 32-bit one. Offset
			/// arithmetic over packed items must use that reported size rather than a fixed number.
			/// </summary>
			public IntPtr szFileName;
			public DLGBITMAPLISTITEM(int dummy)
			{	
				nSize = 0;
				pBitmap = IntPtr.Zero;
				szFileName = IntPtr.Zero;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct DLGBITMAPLIST
		{
			public int  nSize;
			/// <summary>
			/// pBitmapList is an untyped address with nCount beside it. The struct records neither
			/// what the address points at nor who frees it, so the code that fills it settles both.
			/// </summary>
			public IntPtr  pBitmapList;
			public int  nCount;
			public DLGBITMAPLIST(int dummy)
			{
				nSize = 0;
				pBitmapList = IntPtr.Zero;
				nCount = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct UNDERLAYDLGPARM
		{
			public int  nSize;
			public int  uOptions;
			public int   nUnderlayBitmapIndex;
			public UNDERLAYDLGPARM(int dummy)
			{	
				nSize = 0;
				uOptions = 0;
				nUnderlayBitmapIndex = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct ADDBORDERDLGPARM
		{
			public int  nSize;
			public int   nTileBitmapIndex;
			public IntPtr lpAddBorderinfo;
			public ADDBORDERDLGPARM(int dummy)
			{	
				nSize = 0;
				nTileBitmapIndex = 0;
				lpAddBorderinfo = IntPtr.Zero;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct ADDFRAMEDLGPARM
		{
			public int  nSize;
			public int   bUseMask;
			public int  crMask;
			public int   nPlacement;
			/// <summary>
			/// bTolerance is one byte at offset 16, which puts nFrameBitmapIndex at 17 and makes
			/// the whole struct 21 bytes. That odd size holds only because Pack=1 suppresses
			/// padding.
			/// </summary>
			public byte   bTolerance;
			public int  nFrameBitmapIndex;
			public ADDFRAMEDLGPARM(int dummy)
			{	
				nSize = 0;
				bUseMask = 0;
				crMask = 0;
				nPlacement = 0;
				bTolerance = 0;
				nFrameBitmapIndex = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct SHAPEDLGPARM
		{
			public int  nSize;
			public int  uShape;
			public int  crBack;
			public int  uBackStyle;
			public int  crFill;
			public int  uFillStyle;
			public int  crBorder;
			public int  uBorderStyle;
			public int  uBorderWidth;
			public int  crInnerHilite;
			public int  crInnerShadow;
			public int  uInnerStyle;
			public int  uInnerWidth;
			public int  crOuterHilite;
			public int  crOuterShadow;
			public int  uOuterStyle;
			public int  uOuterWidth;
			public int   nShadowX;
			public int   nShadowY;
			public int  crShadow;
			public SHAPEDLGPARM(int dummy)
			{	
				nSize = 0;
				uShape = 0;
				crBack = 0;
				uBackStyle = 0;
				crFill = 0;
				uFillStyle = 0;
				crBorder = 0;
				uBorderStyle = 0;
				uBorderWidth = 0;
				crInnerHilite = 0;
				crInnerShadow = 0;
				uInnerStyle = 0;
				uInnerWidth = 0;
				crOuterHilite = 0;
				crOuterShadow = 0;
				uOuterStyle = 0;
				uOuterWidth = 0;
				nShadowX = 0;
				nShadowY = 0;
				crShadow = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct TEXTDLGPARM
		{
			public int  nSize;
			public IntPtr pszSampleText;
			public int  nMaxCount;
			public int   nAngle;
			public int  uStyle;
			public int  uAlign;
			public int   bWordWrap;
			/// <summary>
			/// hFont is at offset 32 in a 64-bit process and 28 in a 32-bit one, because
			/// pszSampleText before it changes width. Every later field moves with it.
			/// </summary>
			public IntPtr   hFont;
			public int  crText;
			public int  crHilite;
			public int  crShadow;
			public int   nXDepth;
			public int   nYDepth;
			public int   bUseForeImage;
			public TEXTDLGPARM(int dummy)
			{
				nSize = 0;
				pszSampleText = IntPtr.Zero;
				nMaxCount = 0;
				nAngle = 0;
				uStyle = 0;
				uAlign = 0;
				bWordWrap = 0;
				hFont = IntPtr.Zero;
				crText = 0;
				crHilite = 0;
				crShadow = 0;
				nXDepth = 0;
				nYDepth = 0;
				bUseForeImage = 0;
			}
		}
		
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GRADDLGPARM
		{
			public int  nSize;
			public int  uStyle;
			public int  crStart;
			public int  crEnd;
			public int uSteps;
			public GRADDLGPARM(int dummy)
			{	
				nSize = 0;
				uStyle = 0;
				crStart = 0;
				crEnd = 0;
				uSteps = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct TRANSDLGPARM
		{
			public int  nSize;
			public int  uTransition;
			public int  crBack;
			public int  crFore;
			public int  uSteps;
			/// <summary>
			/// From here on the fields repeat EFXDLGPARM's fields after nSize, with the same names
			/// and types. They start at offset 20 here rather than 4, so one struct cannot be read
			/// through the other's layout.
			/// </summary>
			public int  uEffect;
			public int  uGrain;
			public int  uDelay;
			public int  uMaxPass;
			public int   bTransparent;
			public int  crTransparent;
			public int  uWandWidth;
			public int  crWand;
			public TRANSDLGPARM(int dummy)
			{	nSize = 0;
				uTransition = 0;
				crBack = 0;
				crFore = 0;
				uSteps = 0;
				uEffect = 0;
				uGrain = 0;
				uDelay = 0;
				uMaxPass = 0;
				bTransparent = 0;
				crTransparent = 0;
				uWandWidth = 0;
				crWand = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GETDIRECTORYDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// pszDirectory, pszFilter and pszTitle are all raw addresses, so the struct owns none
			/// of the text. With Pack=1 they fall at offsets 4, 16 and 28 in a 64-bit process, and
			/// at 4, 12 and 20 in a 32-bit one.
			/// </summary>
			public IntPtr   pszDirectory;
			public int  nBuffSize;
			public IntPtr pszFilter;
			public int  nFilterIndex;
			public IntPtr   pszTitle;
			public GETDIRECTORYDLGPARM(int dummy)
			{
			  nSize = 0;
			  pszDirectory = IntPtr.Zero;
			  nBuffSize = 0;
			  pszFilter = IntPtr.Zero;
			  nFilterIndex = 0;
			  pszTitle = IntPtr.Zero;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct WINDOWLEVELDLGPARM
		{
			public int  nSize;
			/// <summary>
			/// pLUT is carried as a bare address and uLUTLength as a separate int. Nothing in the
			/// struct checks one against the other.
			/// </summary>
			public IntPtr  pLUT;
			public int uLUTLength;
			public int  nLowBit;
			public int  nHighBit;
			public int  nLow;
			public int  nHigh;
			public int  crStart;
			public int  crEnd;
			public WINDOWLEVELDLGPARM(int dummy)
			{	nSize = 0;
				pLUT = IntPtr.Zero;
				uLUTLength = 0;
				nLowBit = 0;
				nHighBit = 0;
				nLow = 0;
				nHigh = 0;
				crStart = 0;
				crEnd = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct COLORDLGPARM
		{
			public int  nSize;
			public int  crColor;
			public int  uColorSpace;
			public int  uColorModel;
		  public IntPtr hpalCustom;
		  public COLORDLGPARM(int dummy)
			{	nSize = 0;
				crColor = 0;
				uColorSpace = 0;
				uColorModel = 0;
				hpalCustom = IntPtr.Zero;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct COLOREDGRAYDLGPARM
		{
			public int  nSize;
			public int  nRedFact;
			public int  nGreenFact;
			public int  nBlueFact;
			public int  nRedGrayFact;
			public int  nGreenGrayFact;
			public int  nBlueGrayFact;
		  public COLOREDGRAYDLGPARM(int dummy)
			{
				nSize = 0;
				nRedFact = 0;
				nGreenFact = 0;
				nBlueFact = 0;
				nRedGrayFact = 0;
				nGreenGrayFact = 0;
				nBlueGrayFact = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GAUSSIANFILTERDLGPARM
		{
			public int  nSize;
			public int  nRadius;
			public GAUSSIANFILTERDLGPARM(int dummy)
			{	nSize = 0;
				nRadius = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct UNSHARPMASKDLGPARM
		{
			public int  nSize;
			public int  nAmount;
			public int  nRadius;
			public int  nThreshold;
			public int  uFlags;
			public UNSHARPMASKDLGPARM(int dummy)
			{
				nSize = 0;
				nAmount = 0;
				nRadius = 0;
				nThreshold = 0;
				uFlags = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct ANTIALIASDLGPARM
		{
			public int  nSize;
			public int  uThreshold;
			public int  uDim;
			public int  uFilter;
			public ANTIALIASDLGPARM(int dummy)
			{
				nSize = 0;
				uThreshold = 0;
				uDim = 0;
				uFilter = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct EDGEDETECTORDLGPARM
		{
			public int  nSize;
			public int  uThreshold;
			public int  uFilter;
			public EDGEDETECTORDLGPARM(int dummy)
			{
				nSize = 0;
				uThreshold = 0;
				uFilter = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct REMOVEREDEYEDLGPARM
		{
			public int  nSize;
			public int  rcNewColor;
			public int  uThreshold;
			public int  nLightness;
			public REMOVEREDEYEDLGPARM(int dummy)
			{
				nSize = 0;
				rcNewColor = 0;
				uThreshold = 0;
				nLightness = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct MOTIONBLURDLGPARM
		{
			public int  nSize;
			public int  uDim;
			public int   nAngle;
			public int   bUnidirectional;
			public MOTIONBLURDLGPARM(int dummy)
			{
				nSize = 0;
				uDim = 0;
				nAngle = 0;
				bUnidirectional = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct GRAYSCALEDLGPARM
		{
			public int  nSize;
			public int   nBitsPerPixel;
			public GRAYSCALEDLGPARM(int dummy)
			{
				nSize = 0;
				nBitsPerPixel = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct SWAPCOLORSDLGPARM
		{
			public int  nSize;
			public int  uFlags;
			public SWAPCOLORSDLGPARM(int dummy)
			{
				nSize = 0;
				uFlags = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct HISTOEQUALIZEDLGPARM
		{
			public int  nSize;
			public int  uFlags;
			public HISTOEQUALIZEDLGPARM(int dummy)
			{
	      nSize = 0;
				uFlags = 0;
			}
	  } 

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct DLGSTATUSCALLBACKPREVIEWDATA
    {
     public int nSize;
     /// <summary>
     /// With pProcessedBitmap at offset 4, the struct is 12 bytes in a 64-bit process and 8 in a
     /// 32-bit one.
     /// </summary>
     public IntPtr pProcessedBitmap; 

     public DLGSTATUSCALLBACKPREVIEWDATA(int dummy)
     {
       nSize = 0;
       pProcessedBitmap = IntPtr.Zero;
     }
    } 
    
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct DLGSTATUSCALLBACKDATA
    {
    	public int nSize;
    	public int nDataType;
    	/// <summary>
    	/// lpData is an untyped address whose layout this struct does not fix, and nDataType is the
    	/// only other field beside it. Reading the memory behind lpData therefore needs a type
    	/// chosen outside this struct, for example through Marshal.PtrToStructure.
    	/// </summary>
    	public IntPtr lpData;
    	
      public DLGSTATUSCALLBACKDATA(int dummy)
      {
       nSize = 0;
       nDataType = 0;
       lpData = IntPtr.Zero;
      }
    }

		#endregion
	}
}
