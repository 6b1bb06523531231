/*
 * Declares the managed bindings for the native image-processing library Ltimg13n.dll. They consist
 * of integer option constants, packed structs that mirror native parameter blocks, callback
 * delegate types and static extern entry points. Nothing keeps state: callers pick constants or
 * fill a struct, then pass them with a BraraFen.Ltkrn.BITMAPHANDLE by reference to an import, and
 * every import returns an int. A filter argument can be either an unmanaged block sized by
 * BINARYFLTSIZE or SPATIALFLTSIZE, or a small integer id produced by the MAKEINTBFLT and
 * MAKEINTFLT helpers and their named wrappers.
 */
namespace BraraFen
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Has only constants, static methods, nested types and extern declarations, so nothing here
    /// holds per-object state. Constants are grouped by name prefix and come in two kinds. Some are
    /// sequential selector values, one chosen per argument, such as EMBOSS_* running 0 to 7. Others
    /// are single-bit values that can be combined with |, such as SWAP_* being 0x1, 0x2, 0x4, 0x8
    /// and 0x10.
    /// </summary>
    public class Ltimg
    {
        #region enum
		// Bitmap.EmbossBitmap 
		public const int EMBOSS_N =0;
		/// <summary>
		/// Directions go clockwise in steps of one, from N = 0 round to NW = 7, so only one
		/// direction is chosen per value. FLT_EMBOSS_N() through FLT_EMBOSS_NW() below wrap the
		/// same numbers 0 to 7 as filter ids.
		/// </summary>
		public const int EMBOSS_NE =1;
		public const int EMBOSS_E =2;
		public const int EMBOSS_SE =3;
		public const int EMBOSS_S =4;
		public const int EMBOSS_SW =5;
		public const int EMBOSS_W =6;
		public const int EMBOSS_NW =7;

		// way we access bitmap channels
		public const int CHANNEL_MASTER = 0;
		/// <summary>
		/// Sequential values 0 to 3 rather than bits. MASTER is 0, so a zero-initialised channel
		/// argument means the master channel.
		/// </summary>
		public const int CHANNEL_RED = 1;
		public const int CHANNEL_GREEN = 2;
		public const int CHANNEL_BLUE = 3;
		//
		// way to separate color for Bitmap.ColorSeparateBitmap, Bitmap.ColorMergeBitmap (RGB is also for GetLookUpTable)
		public const int COLORSEP_RGB =0;
		/// <summary>
		/// Exclusive choices numbered 0 to 4. RGB is 0, so a zero flags value already selects RGB.
		/// </summary>
		public const int COLORSEP_CMYK =1;
		public const int COLORSEP_HSV =2;
		public const int COLORSEP_HLS =3;
		public const int COLORSEP_CMY =4;
		//
		public const int RGB_SPACE  =0x0001;
		/// <summary>
		/// Single bits, so spaces can be combined; for example, RGB_SPACE | GRAY_SPACE gives 0x5.
		/// </summary>
		public const int YUV_SPACE   =0x0002;
        public const int GRAY_SPACE  =0x0004;

		// used by Bitmap.SwapColors
		public const int SWAP_RG =0x0001;
		/// <summary>
		/// Each swap option has its own bit, from 0x1 up to 0x10, so distinct options never share a
		/// value when combined into nFlags.
		/// </summary>
		public const int SWAP_RB =0x0002;
		public const int SWAP_GB =0x0004;
		public const int SWAP_RGBR =0x0008;
		public const int SWAP_RBGR =0x0010;

		//Bitmap.RegionResize() constants
		public const int RGN_EXPAND =0x0001;
		/// <summary>
		/// EXPAND and CONTRACT are the separate bits 0x1 and 0x2.
		/// </summary>
		public const int RGN_CONTRACT =0x0002;

		// used by Bitmap.CreateFadedMask() function
		public const int FADE_OUTER        =0x0001;
		/// <summary>
		/// Six single-bit flags, 0x1 through 0x20, that can be combined; for example, FADE_OUTER |
		/// FADE_WHITETOBLACK is 0x9.
		/// </summary>
		public const int FADE_DUMPFILL     =0x0002;
		public const int FADE_FILLCOLOR_START    =0x0004;
		public const int FADE_WHITETOBLACK =0x0008;
		public const int FADE_NOTRANSPARENCY =0x0010;
		public const int FADE_TRANSPARENCY_DUMPCOLOR =0x0020;

		//for Bitmap.CombineBitmapExt()  uFlag
        public const int CB_SRC_MASTER     =0x00000000;
        /// <summary>
        /// The flag word packs three four-bit channel selectors: source in bits 16 to 19,
        /// destination in bits 20 to 23 and result in bits 24 to 27. MASTER is 0 in each group, so
        /// an unset group means master. Example: CB_SRC_RED | CB_DST_GREEN | CB_RES_BLUE =
        /// 0x00010000 + 0x00200000 + 0x03000000 = 0x03210000.
        /// </summary>
        public const int CB_SRC_RED        =0x00010000;
        public const int CB_SRC_GREEN      =0x00020000;
        public const int CB_SRC_BLUE       =0x00030000;
        public const int CB_DST_MASTER     =0x00000000;
        public const int CB_DST_RED        =0x00100000;
        public const int CB_DST_GREEN      =0x00200000;
        public const int CB_DST_BLUE       =0x00300000;
        public const int CB_RES_MASTER     =0x00000000;
        public const int CB_RES_RED        =0x01000000;
        public const int CB_RES_GREEN      =0x02000000;
        public const int CB_RES_BLUE       =0x03000000;

		//for Bitmap.AddBitmaps() method 
		public const int BC_AVG =1;
		/// <summary>
		/// AVG is 1 and ADD is 2; no constant here is defined as 0.
		/// </summary>
		public const int BC_ADD =2;
			
		//for Bitmap.AntiAliasBitmap() method, used as antialiasing filter
		public const int ANTIALIAS_1	=0;//SEVEN_POINT_FILTER:
		/// <summary>
		/// Sequential ids 0 to 5; the trailing comments name the kernel each id stands for.
		/// </summary>
		public const int ANTIALIAS_2	=1;//THREE_BY_THREE_FILTER:
		public const int ANTIALIAS_3	=2;//FIVE_BY_FIVE_FILTER:
		public const int ANTIALIAS_DIAG	=3;//DIAGONAL_FILTER:
		public const int ANTIALIAS_HORZ	=4;//HORIZONTAL_FILTER:
		public const int ANTIALIAS_VERT	=5;//VERTICAL_FILTER

		//for Bitmap.SetSpatialFilter() method and Bitmap.SmoothEdgeBitmap():   Edge filter.
		
		public const int EDG_SOBEL_VERT		=0x101;
		/// <summary>
		/// The high byte picks the family (0x1 Sobel, 0x2 Prewitt, 0x3 Laplace, 0x4 gradient) and
		/// the low byte picks the variant. For Sobel and Prewitt, ALL equals VERT | HORZ
		/// numerically, since 0x101 | 0x102 = 0x103. These codes differ from the small FLT_* ids
		/// further down, so one set cannot stand in for the other.
		/// </summary>
		public const int EDG_SOBEL_HORZ		=0x102;
		public const int EDG_SOBEL_ALL		=0x103;
		public const int EDG_PREWITT_VERT	=0x201;
		public const int EDG_PREWITT_HORZ	=0x202;
		public const int EDG_PREWITT_ALL	=0x203;
		public const int EDG_LAPLACE_1		=0x301;
		public const int EDG_LAPLACE_2		=0x302;
		public const int EDG_LAPLACE_3		=0x303;
		public const int EDG_LAPLACE_DIAG	=0x304;
		public const int EDG_LAPLACE_HORZ	=0x305;
		public const int EDG_LAPLACE_VERT	=0x306;
		/// <summary>
		/// Gradient low bytes 1 to 8 follow the same clockwise compass order as EMBOSS_*, shifted
		/// up by one; for example, EDG_GRADIENT_SE is 0x404 while EMBOSS_SE is 3.
		/// </summary>
		public const int EDG_GRADIENT_N	    =0x401;
		public const int EDG_GRADIENT_NE	=0x402;
		public const int EDG_GRADIENT_E		=0x403;
		public const int EDG_GRADIENT_SE	=0x404;
		public const int EDG_GRADIENT_S		=0x405;
		public const int EDG_GRADIENT_SW	=0x406;
		public const int EDG_GRADIENT_W		=0x407;
		public const int EDG_GRADIENT_NW	=0x408;
 
		//for Bitmap.GammaCorrectBitmap()  constants.
        public const int GLT_EXP			=0;
        /// <summary>
        /// Sequential choices 0 to 2.
        /// </summary>
        public const int GLT_LN             =1;
        public const int GLT_LINEAR         =2;

		//for ColoredGrayHalfToneBitmap method, used as 'type' argument.
 		public const int HT_PRINT			=0;//Printer.
 		/// <summary>
 		/// Sequential type ids 0 to 6; only one is chosen per call.
 		/// </summary>
 		public const int HT_VIEW			=1;//Viewer.
 		public const int HT_RECT			=2;//8x8 rectangular circle.
 		public const int HT_CIRC			=3;//8x8 diagonal.
 		public const int HT_ELLIPS			=4;//8x8 elliptical dot.
 		public const int HT_RAND			=5;//8x8 random directed dot.
 		public const int HT_LINEAR			=6;//8x8 Lines.

		//Bitmap.AddFrame() method, used as 'quality' argument.
		public const int FRAME_QUALITY_LOW  =0;
		/// <summary>
		/// LOW is 0 and HIGH is 1.
		/// </summary>
		public const int FRAME_QUALITY_HIGH =1;

		//used for Bitmap.AddFrame(), Use as 'nLocation' argument.
		public const int FRAME_INSIDE =0;
		/// <summary>
		/// The same numbers as BORDER_INSIDE and BORDER_OUTSIDE: 0 for inside and 1 for outside.
		/// </summary>
		public const int FRAME_OUTSIDE =1;

		//for Bitmap.AddBorder(), used as 'nLocation' argument.
		public const int BORDER_INSIDE =0; // border inside the bitmap.
		public const int BORDER_OUTSIDE =1;// border outside the bitmap.

		//for Bitmap.AddBorder(), used as 'nBorderType' argument.
		public const int BORDER_STYLE_TRANSPARENT =0x00;// no use of any color.
		/// <summary>
		/// Sequential style ids 0 to 3; TRANSPARENT is 0, which is also what a zeroed
		/// ADDBORDERINFO.nStyle holds.
		/// </summary>
		public const int BORDER_STYLE_OPAQUE =0x01;// use of primary color.
		public const int BORDER_STYLE_GRADIENT =0x02;// use of Gradient style.
		public const int BORDER_STYLE_TILES =0x03;// use of Image as tiles.

		//used for Bitmap.AddBorder(), used as 'nEffectStyle' argument
		public const int BORDER_EFFECT_CURVEDIN =0x01;// Inner curving effect.
		/// <summary>
		/// Effect ids start at 1, so the 0 that the ADDBORDERINFO constructor writes to
		/// nEffectStyle matches none of these constants.
		/// </summary>
		public const int BORDER_EFFECT_CURVEDOUT =0x02;// Outer curving effect.
		public const int BORDER_EFFECT_RAISED =0x03;// Outer Raised effect.
        
		//for Bitmap.AddBorder, used as 'bShadow' argument.
		public const int BORDER_SHADOW_LEFT =0;  // shadow in left.
		/// <summary>
		/// Sequential choices 0 to 2, not bits.
		/// </summary>
		public const int BORDER_SHADOW_RIGHT =1; // shadow in right.
		public const int BORDER_SHADOW_SURROUND =2; // shadow at all sides

		//for Bitmap.AddBorder(), used as 'bGradientStyle' argument.
		public const int BORDER_GRAD_INSIDEOUT =0;// Use of primary color to secondary color.
		/// <summary>
		/// Sequential choices 0 to 2; INSIDEOUT is the zero value.
		/// </summary>
		public const int BORDER_GRAD_CENTEROUT =1;// Use of primary color, secondary color to primary color.
		public const int BORDER_GRAD_CORNEROUT  =2;// Use of secondary color, primary color to secondary color.

		//specify specific filter  
        public const int BFLT_DONTCARE	=0x100;
		// size of BINARYFLT structure
		public const int BINARYFLY_Size = (12);
		// size of SPATIALFLT structure
		public const int SPATIALFLT_Size = (16);
		/// <summary>
		/// Returns the byte count for a BINARYFLT followed by its whole dim by dim matrix. The
		/// struct itself is 12 bytes and already holds one matrix cell in bfltMatrix, so only
		/// dim*dim-1 more 4-byte cells are added. Example: dim 3 gives 12 + 4 * 8 = 44 bytes; dim 1
		/// gives just 12.
		/// </summary>
		public static int BINARYFLTSIZE(int dim) // from Ltimgcor.h
		{ 
            // hold is only a zero int whose boxed size, 4 bytes, Marshal.SizeOf reports as the
            // size of one matrix cell.
            int hold=0;
			// Marshal.SizeOf(typeof(BINARYFLT)) is 12 here, because the struct is three ints with
			// Pack = 1; that matches BINARYFLY_Size.
			return (Marshal.SizeOf(typeof(BINARYFLT))+Marshal.SizeOf(hold) *(dim*dim-1));
		}
		/// <summary>
		/// Packs a filter number into an IntPtr, so it can go where L_BinaryFilterBitmap expects
		/// its pFilter pointer. The value goes through Int16 first, so in the default unchecked
		/// context only the low 16 bits survive: 65537 becomes 1, and -1 stays -1, sign-extended to
		/// pointer width.
		/// </summary>
		public static IntPtr MAKEINTBFLT(int i)
		{ 
			return (System.IntPtr)((Int16)(i));
		}
		/// <summary>
		/// The binary ids run 0 to 7. Erosion takes 0 to 3 and dilation takes 4 to 7, each in the
		/// order OMNI, HORZ, VERT, DIAG, so a dilation id is the matching erosion id plus 4.
		/// </summary>
		public static IntPtr BFLT_EROSION_OMNI()
		{
			return MAKEINTBFLT(0);
		}
		public static IntPtr BFLT_EROSION_HORZ()
		{
			return MAKEINTBFLT(1);
		}
		public static IntPtr BFLT_EROSION_VERT()
		{
			return MAKEINTBFLT(2);
		}
		public static IntPtr BFLT_EROSION_DIAG()
		{
			return MAKEINTBFLT(3);
		}
		public static IntPtr BFLT_DILATION_OMNI()
		{
			return MAKEINTBFLT(4);
		}
		public static IntPtr BFLT_DILATION_HORZ()
		{
			return MAKEINTBFLT(5);
		}
		public static IntPtr BFLT_DILATION_VERT()
		{
			return MAKEINTBFLT(6);
		}
		public static IntPtr BFLT_DILATION_DIAG()
		{
			return MAKEINTBFLT(7);
		}
		/// <summary>
		/// Same scheme as BINARYFLTSIZE, but with a 16-byte header: the SPATIALFLT holds the first
		/// matrix cell, and dim*dim-1 more ints are added. Example: dim 5 gives 16 + 4 * 24 = 112
		/// bytes.
		/// </summary>
		public static int SPATIALFLTSIZE(int dim) // from Ltimgcor.h
		{
			int hold=0;
			// Marshal.SizeOf(typeof(SPATIALFLT)) is 16, which matches SPATIALFLT_Size, since the
			// struct is four packed ints.
			return (Marshal.SizeOf(typeof(SPATIALFLT)) + Marshal.SizeOf(hold) * (dim * dim - 1));
		}
		/// <summary>
		/// Does the same Int16 truncation and widening as MAKEINTBFLT. The ids it builds are of the
		/// form L_SpatialFilterBitmap accepts in its pFilter IntPtr.
		/// </summary>
		public static IntPtr MAKEINTFLT(int i)
		{
			return (System.IntPtr)((Int16)(i));
		}
		/// <summary>
		/// The spatial ids run from 0 to 32 without gaps: emboss 0 to 7, gradient 8 to 15, Laplace
		/// 16 to 21, Sobel 22 and 23, Prewitt 24 and 25, shift-difference 26 to 28, and
		/// line-segment 29 to 32. All of them fit in Int16, so MAKEINTFLT keeps them unchanged.
		/// </summary>
		public static IntPtr FLT_EMBOSS_N()
		{
			return MAKEINTFLT(0);
		}
		public static IntPtr FLT_EMBOSS_NE()
		{
			return MAKEINTFLT(1);
		}
		public static IntPtr FLT_EMBOSS_E()
		{
			return MAKEINTFLT(2);
		}
		public static IntPtr FLT_EMBOSS_SE()
		{
			return MAKEINTFLT(3);
		}
		public static IntPtr FLT_EMBOSS_S()
		{
			return MAKEINTFLT(4);
		}
		public static IntPtr FLT_EMBOSS_SW()
		{
			return MAKEINTFLT(5);
		}
		public static IntPtr FLT_EMBOSS_W()
		{
			return MAKEINTFLT(6);
		}
		public static IntPtr FLT_EMBOSS_NW()
		{
			return MAKEINTFLT(7);
		}

		/// <summary>
		/// The gradient ids reuse the emboss direction order, offset by 8, so FLT_GRADIENT_SE is 3
		/// + 8 = 11.
		/// </summary>
		public static IntPtr FLT_GRADIENT_N()
		{
			return MAKEINTFLT(8);
		}
		public static IntPtr FLT_GRADIENT_NE()
		{
			return MAKEINTFLT(9);
		}
		public static IntPtr FLT_GRADIENT_E()
		{
			return MAKEINTFLT(10);
		}
		public static IntPtr FLT_GRADIENT_SE()
		{
			return MAKEINTFLT(11);
		}
		public static IntPtr FLT_GRADIENT_S()
		{
			return MAKEINTFLT(12);
		}
		public static IntPtr FLT_GRADIENT_SW()
		{
			return MAKEINTFLT(13);
		}
		public static IntPtr FLT_GRADIENT_W()
		{
			return MAKEINTFLT(14);
		}
		public static IntPtr FLT_GRADIENT_NW()
		{
			return MAKEINTFLT(15);
		}
		/// <summary>
		/// The Laplace ids are the low byte of the matching EDG_LAPLACE_* code plus 15. For
		/// example, EDG_LAPLACE_DIAG is 0x304, low byte 4, and FLT_LAPLACE_DIAG is 19.
		/// </summary>
		public static IntPtr FLT_LAPLACE_1()
		{
			return MAKEINTFLT(16);
		}
		public static IntPtr FLT_LAPLACE_2()
		{
			return MAKEINTFLT(17);
		}
		public static IntPtr FLT_LAPLACE_3()
		{
			return MAKEINTFLT(18);
		}
		public static IntPtr FLT_LAPLACE_DIAG()
		{
			return MAKEINTFLT(19);
		}
		public static IntPtr FLT_LAPLACE_HORZ()
		{
			return MAKEINTFLT(20);
		}
		public static IntPtr FLT_LAPLACE_VERT()
		{
			return MAKEINTFLT(21);
		}
		/// <summary>
		/// Here HORZ takes the lower id (22) and VERT the higher (23), while EDG_SOBEL_VERT has the
		/// lower low byte, so there is no fixed offset between the two Sobel sets.
		/// </summary>
		public static IntPtr FLT_SOBEL_HORZ()
		{
			return MAKEINTFLT(22);
		}
		public static IntPtr FLT_SOBEL_VERT()
		{
			return MAKEINTFLT(23);
		}
		public static IntPtr FLT_PREWITT_HORZ()
		{    
			return MAKEINTFLT(24);
		}
		public static IntPtr FLT_PREWITT_VERT()
		{    
			return MAKEINTFLT(25);
		}
		/// <summary>
		/// The shift-difference ids follow the order DIAG, HORZ, VERT, which differs from the HORZ,
		/// VERT order used by the Laplace pair above.
		/// </summary>
		public static IntPtr FLT_SHIFTDIFF_DIAG()
		{    
			return MAKEINTFLT(26);
		}
		public static IntPtr FLT_SHIFTDIFF_HORZ()
		{    
			return MAKEINTFLT(27);
		}
		public static IntPtr FLT_SHIFTDIFF_VERT()
		{    
			return MAKEINTFLT(28);
		}
		/// <summary>
		/// The line-segment ids 29 to 32 close the spatial id range; 32 is the highest id
		/// MAKEINTFLT is given here.
		/// </summary>
		public static IntPtr FLT_LINESEG_HORZ()
		{    
			return MAKEINTFLT(29);
		}
		public static IntPtr FLT_LINESEG_VERT()
		{    
			return MAKEINTFLT(30);
		}
		public static IntPtr FLT_LINESEG_LTOR()
		{    
			return MAKEINTFLT(31);
		}
		public static IntPtr FLT_LINESEG_RTOL()
		{    
			return MAKEINTFLT(32);
		}	

		// used by PicturizeBitmap
		public const int			PICTURIZE_LOADALL = (0x00000001);
		/// <summary>
		/// LOADALL, RESIZE and RESAMPLE are the bits 0x1, 0x2 and 0x4. The composition options
		/// start at 0x10, so a call such as PICTURIZE_RESAMPLE | PICTURIZE_EQUALUSAGE yields 0x24.
		/// </summary>
		public const int			PICTURIZE_RESIZE = (0x00000002);		/* Use bitmap.Resize.  */
		public const int			PICTURIZE_RESAMPLE = (0x00000004);	/* Use bitmap.Resample.  */
		                                                                                                
		/// <summary>
		/// ONCE, EQUALUSAGE and BESTFIT are separate bits, 0x10, 0x20 and 0x40, so combining them
		/// never changes the low resize bits.
		/// </summary>
		public const int			PICTURIZE_ONCE = (0x00000010);	/* Compose only once.  */
		public const int			PICTURIZE_EQUALUSAGE = (0x00000020);	/* Compose images equally.  */
		public const int			PICTURIZE_BESTFIT = (0x00000040);	/* Compose images in best fit category.  */
		 
		// used by ContourFilterBitmap
		public const int CONTOUR_THIN =(0);
		/// <summary>
		/// Sequential option ids 0 to 4, passed one at a time as the int nOption of
		/// L_ContourFilterBitmap.
		/// </summary>
		public const int CONTOUR_LINK_BLACKWHITE =(1);
		public const int CONTOUR_LINK_GRAY =(2);
		public const int CONTOUR_LINK_COLOR =(3);
		public const int CONTOUR_APPROX_COLOR =(4);
		
		// default values
		public const int DEFAULT_THRESHOLD =(15);
		/// <summary>
		/// These defaults are int, but L_ContourFilterBitmap takes nThreshold, nDeltaDirection and
		/// nMaximumError as Int16. Passing them needs an explicit (short) cast, and 15, 35 and 5
		/// all fit without change.
		/// </summary>
		public const int DEFAULT_DELTADIRECTION =(35);
		public const int DEFAULT_MAXIMUMERROR =(5);

		// constants for SmoothEdge
		public const int SMOOTH_BUMP =0;
		/// <summary>
		/// BUMP, NICK and NONE are the sequential values 0, 1 and 2, not bits.
		/// </summary>
		public const int SMOOTH_NICK =1;
		public const int SMOOTH_NONE =2;

		// constants for SmoothMergeEdge
		public const int SMOOTH_HORIZONTAL_ELEMENT =0;
		/// <summary>
		/// HORIZONTAL is 0 and VERTICAL is 1.
		/// </summary>
		public const int SMOOTH_VERTICAL_ELEMENT =1;

		// constants for LineRemove
        public const int SUCCESS_REMOVE =1;
        /// <summary>
        /// REMOVE is 1 and NOREMOVE is 2, the same numbers as SUCCESS_INVERT and SUCCESS_NOINVERT
        /// below, so an int compared against one group also matches the other.
        /// </summary>
        public const int SUCCESS_NOREMOVE =2;
        /// <summary>
        /// HORIZONTAL and VERTICAL are the distinct bits 1 and 2, so both together give 3.
        /// </summary>
        public const int LINEREMOVE_HORIZONTAL =1;
        public const int LINEREMOVE_VERTICAL =2;

		// constants for InvertedTextRemove
        public const int SUCCESS_INVERT =1;
        public const int SUCCESS_NOINVERT =2;

		// constants for BorderRemove
        public const int BORDER_LEFT =1;
        /// <summary>
        /// Side bits for BORDERREMOVE.uBorderToRemove. They combine freely: LEFT | TOP is 5, and
        /// BORDER_ALL is 1 + 2 + 4 + 8 = 15.
        /// </summary>
        public const int BORDER_RIGHT =2;
        public const int BORDER_TOP =4;
        public const int BORDER_BOTTOM =8;
        public const int BORDER_ALL =BORDER_LEFT|BORDER_RIGHT|BORDER_TOP|BORDER_BOTTOM;
        /// <summary>
        /// -1 has every bit set, unlike the single-bit side constants above it.
        /// </summary>
        public const int BORDER_DELTA_MAX =-1;

		// constants for HolePunchRemove
		public const int HOLEPUNCH_LEFT =1;
        /// <summary>
        /// These locations are sequential 1 to 4, not bits, so 3 means TOP rather than LEFT plus
        /// RIGHT. One of them goes in HOLEPUNCH.iLocation.
        /// </summary>
        public const int HOLEPUNCH_RIGHT =2;
        public const int HOLEPUNCH_TOP =3;
        public const int HOLEPUNCH_BOTTOM =4;

		// constants for StapleRemove
		public const int STAPLE_TOPLEFT =1;
		/// <summary>
		/// Corner values 1 to 4 for STAPLE.iLocation; they are exclusive, not combinable.
		/// </summary>
		public const int STAPLE_TOPRIGHT =2;
		public const int STAPLE_BOTTOMLEFT =3;
		public const int STAPLE_BOTTOMRIGHT =4;

		/// <summary>
		/// The shared flag bits run from 0x1 up to 0x1000, with each constant owning one bit. The
		/// per-operation groups below alias them, so for example LINE_USE_GAP and FLAG_USE_GAP are
		/// the same 0x400.
		/// </summary>
		public const int FLAG_USE_DPI = 0x00000001;
        public const int FLAG_SINGLE_REGION = 0x00000002;
        public const int FLAG_RALNEZO_REGION = 0x00000004;
        public const int FLAG_CALLBACK_REGION = 0x00000008;
        public const int FLAG_IMAGE_UNCHANGED = 0x00000010;
        public const int FLAG_USE_SIZE = 0x00000020;
        public const int FLAG_USE_COUNT = 0x00000040;
        public const int FLAG_USE_LOCATION = 0x00000080;
        public const int FLAG_FAVOR_LONG = 0x00000100;
        public const int FLAG_REMOVE_ENTIRE = 0x00000200;
        public const int FLAG_USE_GAP = 0x00000400;
        public const int FLAG_USE_VARIANCE = 0x00000800;
        public const int FLAG_USE_DIAGONALS = 0x00001000;
		//
		// flags for SMOOTH
        public const int SMOOTH_SINGLE_REGION = 0x00000002;
        /// <summary>
        /// These repeat the FLAG_* values as literal numbers instead of referencing them, so
        /// editing a FLAG_* constant does not carry over to the SMOOTH_* ones.
        /// </summary>
        public const int SMOOTH_RALNEZO_REGION = 0x00000004;
        public const int SMOOTH_IMAGE_UNCHANGED = 0x00000010;
        public const int SMOOTH_FAVOR_LONG = 0x00000100;
        /// <summary>
        /// Works out to 0x2 | 0x4 | 0x10 | 0x100 = 0x116.
        /// </summary>
        public const int SMOOTH_ALLFLAGS = (SMOOTH_SINGLE_REGION|SMOOTH_RALNEZO_REGION|SMOOTH_IMAGE_UNCHANGED|SMOOTH_FAVOR_LONG);
		//
		// flags for LINEREMOVE
        public const int LINE_USE_DPI = FLAG_USE_DPI;
        public const int LINE_SINGLE_REGION = FLAG_SINGLE_REGION;
        public const int LINE_RALNEZO_REGION = FLAG_RALNEZO_REGION;
        public const int LINE_CALLBACK_REGION = FLAG_CALLBACK_REGION;
        public const int LINE_IMAGE_UNCHANGED = FLAG_IMAGE_UNCHANGED;
        public const int LINE_REMOVE_ENTIRE = FLAG_REMOVE_ENTIRE;
        public const int LINE_USE_GAP = FLAG_USE_GAP;
        public const int LINE_USE_VARIANCE = FLAG_USE_VARIANCE;
        /// <summary>
        /// Works out to 0x1 | 0x2 | 0x4 | 0x8 | 0x200 | 0x400 | 0x800 = 0xE0F; LINE_IMAGE_UNCHANGED
        /// (0x10) is not among its terms.
        /// </summary>
        public const int LINE_ALLFLAGS = (LINE_USE_DPI|LINE_SINGLE_REGION|LINE_RALNEZO_REGION|LINE_CALLBACK_REGION|LINE_REMOVE_ENTIRE|LINE_USE_GAP|LINE_USE_VARIANCE);
		//
        // flags for BORDERREMOVE
        public const int BORDER_RALNEZO_REGION = FLAG_RALNEZO_REGION;
        public const int BORDER_CALLBACK_REGION = FLAG_CALLBACK_REGION;
        public const int BORDER_SINGLE_REGION = FLAG_SINGLE_REGION;
        public const int BORDER_IMAGE_UNCHANGED = FLAG_IMAGE_UNCHANGED;
        public const int BORDER_USE_VARIANCE = FLAG_USE_VARIANCE;
        /// <summary>
        /// Works out to 0x4 | 0x8 | 0x2 | 0x10 | 0x800 = 0x81E.
        /// </summary>
        public const int BORDER_ALLFLAGS = (BORDER_RALNEZO_REGION|BORDER_CALLBACK_REGION|BORDER_SINGLE_REGION|BORDER_IMAGE_UNCHANGED|BORDER_USE_VARIANCE);
		//
        // flags for INVERTEDTEXTREMOVE
		public const int INVERTEDTEXT_USE_DPI = FLAG_USE_DPI;
		public const int INVERTEDTEXT_SINGLE_REGION = FLAG_SINGLE_REGION;
		public const int INVERTEDTEXT_RALNEZO_REGION = FLAG_RALNEZO_REGION;
		public const int INVERTEDTEXT_CALLBACK_REGION = FLAG_CALLBACK_REGION;
		public const int INVERTEDTEXT_IMAGE_UNCHANGED = FLAG_IMAGE_UNCHANGED;
		public const int INVERTEDTEXT_USE_DIAGONALS = FLAG_USE_DIAGONALS;
		/// <summary>
		/// Works out to 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x1000 = 0x101F.
		/// </summary>
		public const int INVERTEDTEXT_ALLFLAGS = (INVERTEDTEXT_USE_DPI|INVERTEDTEXT_SINGLE_REGION|INVERTEDTEXT_RALNEZO_REGION|INVERTEDTEXT_CALLBACK_REGION|INVERTEDTEXT_IMAGE_UNCHANGED|INVERTEDTEXT_USE_DIAGONALS);
		//
		// flags for DOTREMOVE
        public const int DOT_USE_DPI = FLAG_USE_DPI;
        public const int DOT_SINGLE_REGION = FLAG_SINGLE_REGION;
        public const int DOT_RALNEZO_REGION = FLAG_RALNEZO_REGION;
        public const int DOT_CALLBACK_REGION = FLAG_CALLBACK_REGION;
        public const int DOT_IMAGE_UNCHANGED = FLAG_IMAGE_UNCHANGED;
        public const int DOT_USE_SIZE = FLAG_USE_SIZE;
		public const int DOT_USE_DIAGONALS = FLAG_USE_DIAGONALS;
		/// <summary>
		/// Works out to 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x20 | 0x1000 = 0x103F.
		/// </summary>
		public const int DOT_ALLFLAGS = (DOT_USE_DPI|DOT_SINGLE_REGION|DOT_RALNEZO_REGION|DOT_CALLBACK_REGION|DOT_IMAGE_UNCHANGED|DOT_USE_SIZE|DOT_USE_DIAGONALS);
		//
		// flags for HOLEPUNCH
		public const int HOLEPUNCH_USE_DPI = FLAG_USE_DPI;
		public const int HOLEPUNCH_SINGLE_REGION = FLAG_SINGLE_REGION;
		public const int HOLEPUNCH_RALNEZO_REGION = FLAG_RALNEZO_REGION;
		public const int HOLEPUNCH_CALLBACK_REGION = FLAG_CALLBACK_REGION;
		public const int HOLEPUNCH_IMAGE_UNCHANGED = FLAG_IMAGE_UNCHANGED;
		public const int HOLEPUNCH_USE_SIZE = FLAG_USE_SIZE;
		public const int HOLEPUNCH_USE_COUNT = FLAG_USE_COUNT;
        public const int HOLEPUNCH_USE_LOCATION = FLAG_USE_LOCATION;
        /// <summary>
        /// The eight low bits 0x1 to 0x80, combined into 0xFF.
        /// </summary>
        public const int HOLEPUNCH_ALLFLAGS = (HOLEPUNCH_USE_DPI|HOLEPUNCH_SINGLE_REGION|HOLEPUNCH_RALNEZO_REGION|HOLEPUNCH_CALLBACK_REGION|HOLEPUNCH_IMAGE_UNCHANGED|HOLEPUNCH_USE_SIZE|HOLEPUNCH_USE_COUNT|HOLEPUNCH_USE_LOCATION);
        //
        // flags for STAPLE
        public const int STAPLE_USE_DPI = FLAG_USE_DPI;
        public const int STAPLE_SINGLE_REGION = FLAG_SINGLE_REGION;
        public const int STAPLE_RALNEZO_REGION = FLAG_RALNEZO_REGION;
        public const int STAPLE_CALLBACK_REGION = FLAG_CALLBACK_REGION;
        public const int STAPLE_IMAGE_UNCHANGED = FLAG_IMAGE_UNCHANGED;
        public const int STAPLE_USE_SIZE = FLAG_USE_SIZE;
        public const int STAPLE_USE_LOCATION = FLAG_USE_LOCATION;
        /// <summary>
        /// Like HOLEPUNCH_ALLFLAGS but without USE_COUNT (0x40), which gives 0xBF.
        /// </summary>
        public const int STAPLE_ALLFLAGS = (STAPLE_USE_DPI|STAPLE_SINGLE_REGION|STAPLE_RALNEZO_REGION|STAPLE_CALLBACK_REGION|STAPLE_IMAGE_UNCHANGED|STAPLE_USE_SIZE|STAPLE_USE_LOCATION);
        //
		// used by ConvertBitmapSignedToUnsigned
		public const int SHIFT_ZERO_TO_CENTER = 0;
		/// <summary>
		/// Sequential choices 0 to 2 for the uShift argument of L_ConvertBitmapSignedToUnsigned.
		/// </summary>
		public const int SHIFT_MIN_TO_ZERO = 1;
		public const int SHIFT_NEG_TO_ZERO = 2;
	
		// size of SMOOTH structure
        public const int SMOOTH_Size = (20);
		// size of HOLEPUNCH structure
		public const int HOLEPUNCH_Size = (44);
        // size of STAPLE structure
		public const int STAPLE_Size = (28);
        // size of DOTREMOVE structure
		public const int DOTREMOVE_Size = (32);
        // size of INVERTEDTEXT structure
		public const int INVERTEDTEXT_Size = (32);
        // size of BORDERREMOVE structure
		public const int BORDERREMOVE_Size = (32);
        // size of LINEREMOVE structure
		public const int LINEREMOVE_Size = (44);
		#endregion

        #region struct
		/// <summary>
		/// Three doubles packed with no padding, 24 bytes in all. L_BalanceColors takes three of
		/// these blocks by reference, and each block has its own toRed, toGreen and toBlue factors.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct BALANCING 
			{
				public Double toRed;
				public Double toGreen;
				public Double toBlue;
				//
				public BALANCING(int dummy)
				{
					// The int argument is ignored; every factor is set to 0, the same result as
					// default(BALANCING).
					toRed = 0;
					toGreen = 0;
					toBlue = 0;
				}
        }
		/// <summary>
		/// Pack = 1 leaves no padding after the one-byte SmoothEdge, so later fields are unaligned.
		/// With a 4-byte pointer the offsets are pBitmapFrame 0, bKeepFrameState 4, bUseMask 8,
		/// crMask 12, SmoothEdge 16, nLocation 17 and nQuality 21, for 25 bytes in all; an 8-byte
		/// pointer shifts each offset after it by 4. Field order is the native order, so reordering
		/// changes what the native side reads.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct ADDFRAMEINFO 
			{
				/// <summary>
				/// Zeroed by the constructor, so a frame bitmap address must be written here before
				/// L_AddFrame reads it.
				/// </summary>
				public IntPtr pBitmapFrame;
				public int bKeepFrameState;
				public int bUseMask;
				public int crMask;
				public byte SmoothEdge;
				/// <summary>
				/// nLocation takes FRAME_INSIDE or FRAME_OUTSIDE, and nQuality takes
				/// FRAME_QUALITY_LOW or FRAME_QUALITY_HIGH.
				/// </summary>
				public int nLocation;
				public int nQuality;

				/// <summary>
				/// The argument is ignored; every field, including the pointer, is cleared to zero.
				/// </summary>
				public ADDFRAMEINFO(int dummy)
				{
					pBitmapFrame = IntPtr.Zero;
					bKeepFrameState = 0;
					bUseMask = 0;
					crMask = 0;
					SmoothEdge = 0;
					nLocation = 0;
					nQuality = 0;
				}
        }
		/// <summary>
		/// Seventeen ints and one pointer, in native order. With Pack = 1 and a 4-byte pointer,
		/// pTileBitmap sits at offset 28 after seven ints and the whole block is 72 bytes. Moving a
		/// field shifts every offset after it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct ADDBORDERINFO 
			{
				public int nLeftThickness;
				public int nTopThickness;
				public int nRightThickness;
				public int nBottomThickness;
				public int nLocation;
				public int nStyle;
				public int nEffectStyle;
				/// <summary>
				/// Zero after construction; it holds the address of a tile bitmap.
				/// </summary>
				public IntPtr pTileBitmap;
				public int nGradientStyle;
				public int crGradientStart;
				public int crGradientEnd;
				public int nCurveIntensity;
				public int bSoftCurve;
				public int bShadow;
				public int nShadowSize;
				public int nShadowDirection;
				public int bBumpyShadow;
				//
				public ADDBORDERINFO(int dummy)
				{
					// Every field starts at zero. For the style fields this means BORDER_INSIDE,
					// BORDER_STYLE_TRANSPARENT and BORDER_GRAD_INSIDEOUT, which are the
					// zero-valued constants.
					nLeftThickness = 0;
					nTopThickness = 0;
					nRightThickness = 0;
					nBottomThickness = 0;
					nLocation = 0;
					nStyle = 0;
					nEffectStyle = 0;
					pTileBitmap = IntPtr.Zero;
					nGradientStyle = 0;
					crGradientStart = 0;
					crGradientEnd = 0;
					nCurveIntensity = 0;
					bSoftCurve = 0;
					bShadow = 0;
					nShadowSize = 0;
					nShadowDirection = 0;
					bBumpyShadow = 0;
				}
        }
		/// <summary>
		/// Twelve packed bytes: bfltMax at offset 0, bfltDim at 4 and bfltMatrix at 8. bfltMatrix
		/// holds only the first matrix cell, and the other dim*dim-1 cells lie past the end of the
		/// struct. A managed BINARYFLT on its own can therefore carry only a 1 by 1 matrix; bigger
		/// filters need an unmanaged buffer of BINARYFLTSIZE(dim) bytes, with cells written from
		/// offset 8 onwards.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct BINARYFLT 
			{
				public int bfltMax;// max allowed primitive value
				public int bfltDim;// dimension of the filter
				public int bfltMatrix;// dimension*dimension array 
				//
				public BINARYFLT(int dummy)
				{
					// The argument is ignored; all three ints are set to zero.
					bfltMax = 0;
					bfltDim = 0;
					bfltMatrix = 0;
				}
        }
		/// <summary>
		/// Sixteen packed bytes: fltDivisor at 0, fltBias at 4, fltDim at 8 and the first matrix
		/// cell at 12. As with BINARYFLT, the remaining fltDim*fltDim-1 cells follow the struct in
		/// memory, which is the space SPATIALFLTSIZE adds.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct SPATIALFLT 
			{
				public int fltDivisor;//divisor after each mask is performed
				public int fltBias;//add this amount
				public int fltDim;//dimension 
				public int fltMatrix;//the odd dimensional matrix pointer.  fltDim * fltDim
				//
				public SPATIALFLT(int dummy)
				{
					// The argument is ignored. fltDivisor, like every other field, is left at
					// zero, so the caller has to fill it in.
					fltDivisor = 0;
					fltBias = 0;
					fltDim = 0;
					fltMatrix = 0;
				}
        }
		/// <summary>
		/// Three ints followed by two pointers. SMOOTH_Size (20) equals 12 + 2 * 4, which is this
		/// layout with 4-byte pointers. Marshal.SizeOf(typeof(SMOOTH)) gives the size for the
		/// pointer width of the running process.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct SMOOTH
			{
				public int iSize;// size of the structure
				/// <summary>
				/// Takes SMOOTH_* bits, which can be combined up to SMOOTH_ALLFLAGS (0x116).
				/// </summary>
				public int uFlags;// flags
				public int iLength;// set minumun length to be considered (in pixels)
				public IntPtr pBitmapRegion; // store the region used internally
				public IntPtr hRgn;// handle to the region leadtools will used and modifiy
				//
				public SMOOTH(int dummy)
				{
					// The argument is ignored; iSize is also left at 0, so the caller sets the
					// size field before passing the struct.
					iSize = 0;
					uFlags = 0;
					iLength = 0;
					pBitmapRegion = IntPtr.Zero;
					hRgn = IntPtr.Zero;
				}
        }
		/// <summary>
		/// Nine ints then two pointers. HOLEPUNCH_Size (44) is 36 + 2 * 4, which assumes 4-byte
		/// pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct HOLEPUNCH
			{
				public int iSize; // size of the structure
				/// <summary>
				/// Takes HOLEPUNCH_* bits, which together make HOLEPUNCH_ALLFLAGS (0xFF).
				/// </summary>
				public int uFlags;// flags
				public int iMinHoleCount; // the size of hole must be above this count.
				public int iMaxHoleCount; // the size of hole must be less than this count..
				public int iMinHoleWidth; // minimum width of the hole
                public int iMinHoleHeight; // minimum height of the hole
                public int iMaxHoleWidth; // max width of the hole
                public int iMaxHoleHeight; // max height of the hole
                /// <summary>
                /// Takes exactly one of HOLEPUNCH_LEFT through HOLEPUNCH_BOTTOM (1 to 4), not a bit
                /// mask.
                /// </summary>
                public int iLocation; // left, rigth, top or bottom
                public IntPtr pBitmapRegion; // store the region used internally
                public IntPtr hRgn; // handle to the region leadtools will used and modifiy
				//
				public HOLEPUNCH(int dummy)
				{
					// The argument is ignored; counts, sizes, location and both handles all start
					// at zero.
					iSize = 0;
					uFlags = 0;
					iMinHoleCount = 0;
					iMaxHoleCount = 0;
					iMinHoleWidth = 0;
					iMinHoleHeight = 0;
					iMaxHoleWidth = 0;
					iMaxHoleHeight = 0;
					iLocation = 0;
					pBitmapRegion = IntPtr.Zero;
					hRgn = IntPtr.Zero;
				}
        }
		/// <summary>
		/// Five ints then two pointers. STAPLE_Size (28) is 20 + 2 * 4, which assumes 4-byte
		/// pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct STAPLE
			{
				public int iSize;// size of the structure
				/// <summary>
				/// Takes STAPLE_* bits, which together make STAPLE_ALLFLAGS (0xBF).
				/// </summary>
				public int uFlags;// flags
				public int iMinLength; // set minumun length of the staple that could be stapled
				public int iMaxLength; // set the max length of the staple.
				/// <summary>
				/// Takes one of STAPLE_TOPLEFT through STAPLE_BOTTOMRIGHT (1 to 4).
				/// </summary>
				public int iLocation;// corner location
				public IntPtr pBitmapRegion;// store the region used internally
				public IntPtr hRgn;// handle to the region leadtools will used and modifiy
				//
				public STAPLE(int dummy)
				{
					// The argument is ignored; iSize and every other field start at zero.
					iSize = 0;
					uFlags = 0;
					iMinLength = 0;
					iMaxLength = 0;
					iLocation = 0;
					pBitmapRegion = IntPtr.Zero;
					hRgn = IntPtr.Zero;
				}
        }
		/// <summary>
		/// Six ints then two pointers. DOTREMOVE_Size (32) is 24 + 2 * 4, which assumes 4-byte
		/// pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct DOTREMOVE
			{
				public int iSize;// size of the structure
				/// <summary>
				/// Takes DOT_* bits, up to DOT_ALLFLAGS (0x103F).
				/// </summary>
				public int uFlags;// flags
				public int iMinDotWidth; // minimum width to consider the dot removeable
                public int iMinDotHeight; // miniumum height to consider the dot removeable							   
                public int iMaxDotWidth; // maximum width of the dot
                public int iMaxDotHeight; // max height of the dot
                public IntPtr pBitmapRegion; // store the region used internally
                public IntPtr hRgn;// handle to the region leadtools will used and modifiy

				public DOTREMOVE(int dummy)
				{
					// Every field, including iSize and both handles, is cleared.
					iSize = 0;
					uFlags = 0;
					iMinDotWidth = 0;
					iMinDotHeight = 0;
					iMaxDotWidth = 0;
					iMaxDotHeight = 0;
					pBitmapRegion = IntPtr.Zero;
					hRgn = IntPtr.Zero;
				}
        }
		/// <summary>
		/// Six ints then two pointers, so INVERTEDTEXT_Size is also 32 with 4-byte pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct INVERTEDTEXT
			{
				public int iSize;// size of the structure
				/// <summary>
				/// Takes INVERTEDTEXT_* bits, up to INVERTEDTEXT_ALLFLAGS (0x101F).
				/// </summary>
				public int uFlags;
				public int iMinInvertWidth;
                public int iMinInvertHeight;
                /// <summary>
                /// The minimum and maximum percentages are plain ints, not fractions.
                /// </summary>
                public int iMinBlackPercent;
                public int iMaxBlackPercent;
                public IntPtr pBitmapRegion; // store the region used internally
                public IntPtr hRgn;// handle to the region leadtools will used and modifiy

				public INVERTEDTEXT(int dummy)
				{
					// Every field starts at zero, including the size and the percentage bounds.
					iSize = 0;
					uFlags = 0;
					iMinInvertWidth = 0;
					iMinInvertHeight = 0;
					iMinBlackPercent = 0;
					iMaxBlackPercent = 0;
					pBitmapRegion = IntPtr.Zero;
					hRgn = IntPtr.Zero;
				}
        }
		/// <summary>
		/// Here hRgn comes before pBitmapRegion, the reverse of SMOOTH, HOLEPUNCH, STAPLE,
		/// DOTREMOVE and INVERTEDTEXT. Sequential layout maps fields by position, so this order has
		/// to stay as declared. Six ints plus two 4-byte pointers give BORDERREMOVE_Size, 32.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct BORDERREMOVE
			{
				public int iSize;// size of the structure
				/// <summary>
				/// Takes BORDER_* region flags, up to BORDER_ALLFLAGS (0x81E). These are separate
				/// from the side bits that go in uBorderToRemove.
				/// </summary>
				public int uFlags;// flags used
				public int uBorderToRemove;// bitfields to remove the border
				public int iBorderPercent;// min percent of the black portion of the tested area 
				public int iWhiteNoiseLength;// maximum width or height to ignore the white noise
				public int iVariance;// allow variance from the precise border size.
				public IntPtr hRgn;// handle to the region leadtools will used and modifiy

				public IntPtr pBitmapRegion; // store the region used internally
				//
				public BORDERREMOVE(int dummy)
				{
					// Every field starts at zero; in particular, uBorderToRemove has no side bit
					// set.
					iSize = 0;
					uFlags = 0;
					uBorderToRemove = 0;
					iBorderPercent = 0;
					iWhiteNoiseLength = 0;
					iVariance = 0;
					hRgn = IntPtr.Zero;
					pBitmapRegion = IntPtr.Zero;;
				}
        }
		/// <summary>
		/// Nine ints then two pointers, with hRgn placed before pBitmapRegion as in BORDERREMOVE.
		/// LINEREMOVE_Size (44) is 36 + 2 * 4, which assumes 4-byte pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct LINEREMOVE
			{
				public int iSize;// size of the structure
				/// <summary>
				/// Takes LINE_* bits, up to LINE_ALLFLAGS (0xE0F). uRemoveFlags further down is a
				/// separate field.
				/// </summary>
				public int uFlags;// flags
				public int iMinLineLength;
                public int iMaxLineWidth;
                public int iWall;
                public int iMaxWallPercent;
                public int iGapLength;
                public int iVariance;
                public int uRemoveFlags;
                public IntPtr hRgn;// handle to the region leadtools will used and modifiy
                public IntPtr pBitmapRegion; // store the region used internally
				//
				public LINEREMOVE(int dummy)
				{
					// Every field starts at zero, including both flag words.
					iSize = 0;
					uFlags = 0;
					iMinLineLength = 0;
					iMaxLineWidth = 0;
					iWall = 0;
					iMaxWallPercent = 0;
					iGapLength = 0;
					iVariance = 0;
					uRemoveFlags = 0;
					hRgn = IntPtr.Zero;
					pBitmapRegion = IntPtr.Zero;
				}
        }
        #endregion

        #region delegate
		//
		// the  proto-types for all the callback function.
		public delegate int PICTURIZECALLBACK(IntPtr bitmapHandleHandle,int x,int y,IntPtr pUserData);
        
		/// <summary>
		/// These callback types carry no UnmanagedFunctionPointer attribute, so the marshaller uses
		/// the platform default calling convention. A ref RECT parameter reaches the managed method
		/// as a copy of the rectangle at the native address. Each trailing pUserData has the same
		/// type as the pUserData parameter of the import that takes the callback.
		/// </summary>
		public delegate int BORDERREMOVECALLBACK(IntPtr hRgn, int uBorderToRemove, ref BraraFen.Win32.RECT pBoundingRect, IntPtr pUserData);

		/// <summary>
		/// DOTREMOVECALLBACK, INVERTEDTEXTCALLBACK and STAPLEREMOVECALLBACK have identical
		/// parameter lists but are distinct types. A method group converts to any of them, but an
		/// instance of one cannot be passed where another is expected.
		/// </summary>
		public delegate int DOTREMOVECALLBACK(IntPtr hRgn, ref BraraFen.Win32.RECT pBoundingRect, int iWhiteCount, int iBlackCount, IntPtr pUserData);

		public delegate int HOLEPUNCHREMOVECALLBACK(IntPtr hRgn, ref BraraFen.Win32.RECT pBoundingRect, int iHoleIndex, int iHoleTotalCount, int iWhiteCount, int iBlackCount, IntPtr pUserData);

		public delegate int INVERTEDTEXTCALLBACK(IntPtr hRgn, ref BraraFen.Win32.RECT pBoundingRect, int iWhiteCount, int iBlackCount, IntPtr pUserData);

		/// <summary>
		/// Unlike the region callbacks, this one receives a start row, start column and length
		/// instead of a bounding RECT.
		/// </summary>
		public delegate int LINEREMOVECALLBACK(IntPtr hRgn,int iStartRow,int iStartCol,int iLength, IntPtr pUserData);
        
		/// <summary>
		/// This is the only callback here without a region handle: it gets the two int selectors
		/// uBumpOrNick and uHorV plus a position and length.
		/// </summary>
		public delegate int SMOOTHCALLBACK(int uBumpOrNick,int iStartRow,int iStartCol,int iLength, int uHorV,IntPtr pUserData);

		public delegate int STAPLEREMOVECALLBACK(IntPtr hRgn, ref BraraFen.Win32.RECT pBoundingRect, int iWhiteCount, int iBlackCount, IntPtr pUserData);
		#endregion

		#region dllimport
		/// <summary>
		/// Every import below binds by name to Ltimg13n.dll with the Winapi convention and returns
		/// an int. Passing a BITMAPHANDLE by ref gives the native code the address of the caller's
		/// struct, so field changes made natively are visible in the caller's variable after the
		/// call.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AddBitmapNoise(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uRange, int uChannel);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AutoTrimBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uThreshold);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AverageFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDim);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_BinaryFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, IntPtr pFilter);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ChangeBitmapContrast(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nChange);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ChangeBitmapHue(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nAngle);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ChangeBitmapIntensity(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nChange);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ChangeBitmapSaturation(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nChange);

		/// <summary>
		/// The int[] is passed as a pointer to its first element. Its length is not sent, so the
		/// native code relies on the array being large enough.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ColorMergeBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int[] pBitmap, int uFlags);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ColorSeparateBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int[] pBitmap, int uFlags);

		/// <summary>
		/// pnAngle is passed by reference, so whatever the native code stores there is read back
		/// into the caller's int. L_DeskewBitmap2 adds a crBack colour argument.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_DeskewBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref int pnAngle);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_DeskewBitmap2(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref int pnAngle, int crBack);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_DespeckleBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle);

		/// <summary>
		/// The SMOOTH block goes by reference and the delegate is converted to a native function
		/// pointer for the duration of the call; a null delegate becomes a null pointer.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_SmoothBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.SMOOTH pSmooth, BraraFen.Ltimg.SMOOTHCALLBACK pfnCallback, IntPtr pUserData);

		/// <summary>
		/// Same pattern as L_SmoothBitmap, using the LINEREMOVE block and its callback type. The
		/// block's iSize and uFlags come from the caller, since the constructor zeroes them.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_LineRemoveBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.LINEREMOVE pLineRemove, BraraFen.Ltimg.LINEREMOVECALLBACK pfnCallback, IntPtr pUserData);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_BorderRemoveBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.BORDERREMOVE pBorderRemove, BraraFen.Ltimg.BORDERREMOVECALLBACK pfnCallback, IntPtr pUserData);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_InvertedTextBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.INVERTEDTEXT pInvertedText, BraraFen.Ltimg.INVERTEDTEXTCALLBACK pfnCallback, IntPtr pUserData);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_DotRemoveBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.DOTREMOVE pDotRemove, BraraFen.Ltimg.DOTREMOVECALLBACK pfnCallback, IntPtr pUserData);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_HolePunchRemoveBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.HOLEPUNCH pHolePunch, BraraFen.Ltimg.HOLEPUNCHREMOVECALLBACK pfnCallback, IntPtr pUserData);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_StapleRemoveBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.STAPLE pStaplePunch, BraraFen.Ltimg.STAPLEREMOVECALLBACK pfnCallback, IntPtr pUserData);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_EmbossBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDirection, int uDepth);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GammaCorrectBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uGamma);

		/// <summary>
		/// Takes the same uThreshold as L_AutoTrimBitmap but fills the caller's RECT by reference.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GetAutoTrimRect(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uThreshold, ref BraraFen.Win32.RECT pRect);

		/// <summary>
		/// The colour count is returned through puCount, not through the int result.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GetBitmapColorCount(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref int puCount);

		/// <summary>
		/// Both bit values come back through ref ints; the parameter is named pBitmap here but is
		/// the same BITMAPHANDLE type.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GetMinMaxBits(ref BraraFen.Ltkrn.BITMAPHANDLE pBitmap, ref int pLowBit, ref int pHighBit);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GetMinMaxVal(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref int pMinVal, ref int pMaxVal);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_HistoContrastBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nChange);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_IntensityDetectBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uLow, int uHigh);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_InvertBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_MaxFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDim);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_MedianFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDim);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_MinFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDim);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_MosaicBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDim);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_OilifyBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDim);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_PosterizeBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uLevels);

		/// <summary>
		/// With no CharSet given, pszDirName is marshalled as an ANSI string.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_PicturizeBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, string pszDirName, int uFlags, int nCellWidth, int nCellHeight, BraraFen.Ltimg.PICTURIZECALLBACK pfnCallback, IntPtr pUserData);

		/// <summary>
		/// This form takes managed byte arrays. L_RemapBitmapHueExt instead takes raw pointers plus
		/// an explicit uLUTLen, so the caller owns and sizes those buffers.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_RemapBitmapHue(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, byte[] pMask, byte[] pHTable, byte[] pSTable, byte[] pVTable);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_RemapBitmapHueExt(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, IntPtr pMask, IntPtr pHTable, IntPtr pSTable, IntPtr pVTable, int uLUTLen);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_SharpenBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nSharpness);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_SolarizeBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uThreshold);

		/// <summary>
		/// pFilter is either an id from an FLT_* wrapper or the address of an unmanaged buffer of
		/// SPATIALFLTSIZE(dim) bytes laid out as SPATIALFLT. L_BinaryFilterBitmap above takes
		/// BFLT_* ids or BINARYFLTSIZE buffers in the same way.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_SpatialFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, IntPtr pFilter);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_StretchBitmapIntensity(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle);

		/// <summary>
		/// pLUT is a raw pointer whose element count is passed separately in uLUTLength; the caller
		/// allocates and frees that memory.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_WindowLevelBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nLowBit, int nHighBit, IntPtr pLUT, int uLUTLength, int nOrderDst);

		/// <summary>
		/// The three Int16 parameters are marshalled as 16-bit values, so int constants such as
		/// DEFAULT_THRESHOLD must be cast to short first.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ContourFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, Int16 nThreshold, Int16 nDeltaDirection, Int16 nMaximumError, int nOption);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GaussianFilterBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nRadius);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_UnsharpMaskBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nAmount, int nRadius, int nThreshold, int uColorType);

		/// <summary>
		/// The two POINTs are passed by value, while the three colour results come back through ref
		/// ints.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_LineProfile(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, BraraFen.Win32.POINT FirstPoint, BraraFen.Win32.POINT SecondPoint, ref int pRed, ref int pGreen, ref int pBlue);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GrayScaleBitmapExt(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int RedFact, int GreenFact, int BlueFact);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_SwapColors(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nFlags);

		/// <summary>
		/// Takes three separate BALANCING blocks by reference, in red, green, blue order.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_BalanceColors(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.BALANCING pRedFact, ref BraraFen.Ltimg.BALANCING pGreenFact, ref BraraFen.Ltimg.BALANCING pBlueFact);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ConvertToColoredGray(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int RedFact, int GreenFact, int BlueFact, int RedGrayFact, int GreenGrayFact, int BlueGrayFact);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_HistoEqualizeBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int nFlag);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_RemoveRedeyeBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int rcNewColor, int uThreshold, int nLightness);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ResizeBitmapRgn(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uInflate, int uFlag, int bAsFrame);

		/// <summary>
		/// Both the source and the mask BITMAPHANDLE go by reference, so the native code can update
		/// the caller's mask handle. uFlag takes FADE_* bits.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_CreateFadedMask(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltkrn.BITMAPHANDLE pMaskBitmap, int nLength, int nFadeRate, int nStepSize, int nInflate, int uFlag, int nMaxGray, int crTransparent);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_FeatherAlphaBlendBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandleDest, int nXDst, int nYDst, int nWidth, int nHeight, ref BraraFen.Ltkrn.BITMAPHANDLE pBitmapSrc, int nXSrc, int nYSrc, ref BraraFen.Ltkrn.BITMAPHANDLE pBitmapMsk);

		/// <summary>
		/// The destination comes first and the source second, each with its own coordinates; nWidth
		/// and nHeight describe the shared area.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AlphaBlendBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandleDest, int nXDst, int nYDst, int nWidth, int nHeight, ref BraraFen.Ltkrn.BITMAPHANDLE pBitmapSrc, int nXSrc, int nYSrc, int nOpacity);

		/// <summary>
		/// uFlag packs the source, destination and result channel selectors shown in the CB_*
		/// constants, for example 0x03210000.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_CombineBitmapExt(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandleDst, int nXDst, int nYDst, int nWidth, int nHeight, ref BraraFen.Ltkrn.BITMAPHANDLE pBitmapSrc, int nXSrc, int nYSrc, int uFlag);

		/// <summary>
		/// hList is an opaque handle; uFlag takes BC_AVG (1) or BC_ADD (2).
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AddBitmaps(IntPtr hList, int uFlag);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AntiAliasBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uThreshold, int uDim, int uFilter);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_EdgeDetectorBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uThreshold, int uFilter);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_MotionBlurBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uDim, int nAngle, int bUnidirectional);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_PicturizeBitmapList(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uxDim, int uyDim, int uLightnessFact, IntPtr hList);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_PicturizeBitmapSingle(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltkrn.BITMAPHANDLE pThumbBitmap, int uxDim, int uyDim, int uGammaFact);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_RemapBitmapIntensity(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, IntPtr pLUT, int uLUTLen, int uChannel);

		/// <summary>
		/// pHisto points to caller-allocated memory, and uHistoLen gives its length in entries.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GetBitmapHistogram(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, IntPtr pHisto, int uHistoLen, int uChannel);

		/// <summary>
		/// The table and the user points are raw pointers with counts passed beside them;
		/// puPointCount is read back by reference.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GetUserLookUpTable(IntPtr pLookupTable, int uLookupLen, IntPtr pUserPoint, int UserPointCount, ref int puPointCount);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_GetFunctionalLookupTable(IntPtr pLookupTable, int uLookupLen, int uStart, int uEnd, int nFactor, int uFlag);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_HalfToneBitmap(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uType, int nAngle, int uDim);

		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_ConvertBitmapSignedToUnsigned(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, int uShift);

		/// <summary>
		/// The whole ADDBORDERINFO goes by reference, so pTileBitmap and the other fields must be
		/// filled before the call.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AddBorder(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.ADDBORDERINFO pAddBorderInfo);

		/// <summary>
		/// ADDFRAMEINFO is passed by reference with its packed, unaligned layout, so its field
		/// order must stay as declared.
		/// </summary>
		[DllImport("Ltimg13n.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern int L_AddFrame(ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle, ref BraraFen.Ltimg.ADDFRAMEINFO pAddFrameInfo);
		#endregion
    }
}
