/*
 * Declares a static P/Invoke layer for the native "ltkrn" library. It holds integer flag
 * constants, a 39-field bitmap descriptor struct, a version record struct, callback delegate
 * types, extern entry points and a few managed helpers. Callers pass a BITMAPHANDLE by ref to the
 * extern functions, so the native side can read and update the caller's struct in place. Helpers
 * such as BitmapWidth, IsGray and IsCompressed then interpret the fields that were filled in.
 * FillFromIntPtr, FillToIntPtr and the IntPtr constructor move the same 156-byte layout between
 * managed structs and raw memory for the overloads that take pointers. Most flag groups occupy
 * separate bit ranges, so one value from each group can be ORed into a single Int32.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraFen
{
   /// <summary>
   /// Every member is a constant, a nested type, an extern or a static method, so no instance state
   /// exists and every member is reached as Ltkrn.Name.
   /// </summary>
   public class Ltkrn
   {
      /// <summary>
      /// Being a compile-time constant is what lets it appear inside the DllImport attribute
      /// arguments below. A new value takes effect only after this assembly is rebuilt. The
      /// concatenated name, extension included, is the library file the runtime tries to load.
      /// </summary>
      internal const string RALNEZO_DLL_VERSION = "13n.dll";

      /// <summary>
      /// Support ids run densely from 0 to 33 with no gaps, so a loop from L_SUPPORT_DOCUMENT to
      /// L_SUPPORT_MAX inclusive visits each one once. They are plain Int32 values of the kind
      /// L_UnlockSupport and L_IsSupportLocked take as iType.
      /// </summary>
      public const System.Int32 L_SUPPORT_DOCUMENT              = 0;           /* Document Formats support                                 */
      public const System.Int32 L_SUPPORT_GIFLZW                = 1;           /* GIF-LZW support                                          */
      public const System.Int32 L_SUPPORT_TIFLZW                = 2;           /* TIF-LZW support                                          */
      public const System.Int32 L_SUPPORT_FPXEXTENSIONS         = 3;           /* FPX Extensions                                           */
      public const System.Int32 L_SUPPORT_OCR                   = 4;           /* OCR Capabilities                                         */
      public const System.Int32 L_SUPPORT_MULTIMEDIA            = 5;           /* Multimedia (AVI) support                                 */
      public const System.Int32 L_SUPPORT_MEDICAL               = 6;           /* Medical Toolkit support                                  */
      public const System.Int32 L_SUPPORT_VECTOR                = 7;           /* Vector Support                                           */
      public const System.Int32 L_SUPPORT_MEDICAL_NET           = 8;           /* Medical.NET Support                                      */
      public const System.Int32 L_SUPPORT_BARCODES_1D           = 9;           /* 1D Barcode Read/Write Support                            */
      public const System.Int32 L_SUPPORT_BARCODES_2D_READ      = 10;          /* 2D Barcode Read Support                                  */
      public const System.Int32 L_SUPPORT_BARCODES_2D_WRITE     = 11;          /* 2D Barcode Write Support                                 */
      public const System.Int32 L_SUPPORT_BARCODES_PDF_READ     = 12;          /* PDF-417 Barcode Read Support                             */
      public const System.Int32 L_SUPPORT_BARCODES_PDF_WRITE    = 13;          /* PDF-417 Barcode Write Support                            */
      public const System.Int32 L_SUPPORT_INTERNET              = 14;          /* Internet Support                                         */
      public const System.Int32 L_SUPPORT_VECTOR_DWG            = 15;          /* DWG/DXF Support                                          */
      public const System.Int32 L_SUPPORT_VECTOR_DXF            = 16;          /* DXF Support                                              */
      public const System.Int32 L_SUPPORT_VECTOR_MISC           = 17;          /* VDS, HGL, VEC, WMF Support                               */
      public const System.Int32 L_SUPPORT_VECTOR_ALL            = 18;          /* All Vector Support                                       */
      public const System.Int32 L_SUPPORT_VECTOR_DWF            = 19;          /* DWF Support                                              */
      public const System.Int32 L_SUPPORT_MRC                   = 20;          /* Mixed Raster Contents Support                            */
      public const System.Int32 L_SUPPORT_PDF                   = 21;          /* PDF Support                                              */
      public const System.Int32 L_SUPPORT_VECTOR_VIEW           = 22;          /* Vector Viewing                                           */
      public const System.Int32 L_SUPPORT_DIGITALPAINT          = 23;          /* Digital Paint Support                                    */
      public const System.Int32 L_SUPPORT_J2K                   = 24;          /* J2K                                                      */
      public const System.Int32 L_SUPPORT_CMW                   = 25;          /* CMW                                                      */
      public const System.Int32 L_SUPPORT_DICOM                 = 26;          /* DICOM                                                    */
      public const System.Int32 L_SUPPORT_EXTGRAY               = 27;          /* EXTENDED GRAYSCALE(00,01,05,16) Support                  */
      public const System.Int32 L_SUPPORT_BITONAL               = 28;          /* BI-TONAL (JBIG) Support                                  */
      public const System.Int32 L_SUPPORT_MEDICAL_SECURITY      = 29;          /* Security for Medical Support                             */
      public const System.Int32 L_SUPPORT_PDF_SAVE              = 30;          /* PDF Save  Support                                        */
      public const System.Int32 L_SUPPORT_OCR_PDF_OUTPUT        = 31;          /* OCR_PDF Save  Support                                    */
      public const System.Int32 L_SUPPORT_BARCODES_DATAMATRIX_READ  = 32;     /* Data Matrix Barcode Read Support                         */
      public const System.Int32 L_SUPPORT_BARCODES_DATAMATRIX_WRITE = 33;     /* Data Matrix Write Read Support                           */
      /// <summary>
      /// This equals the last id, L_SUPPORT_BARCODES_DATAMATRIX_WRITE, rather than a count. A bound
      /// check must therefore use &lt;= L_SUPPORT_MAX, and the number of ids is L_SUPPORT_MAX + 1,
      /// which is 34.
      /// </summary>
      public const System.Int32 L_SUPPORT_MAX                   = 33;          /* Highest valid support type Constant                      */

      /************** Palette conversion flags **************************/
      /* Identity-palette                                                 */
      public const System.Int32 CRF_FIXEDPALETTE                = 0x01;        /* If set, palette contains only the desktop colors         */
      /// <summary>
      /// The palette-choice flags are the single bits 0x01, 0x02, 0x08, 0x10, 0x20 and 0x40, so
      /// they are tested with &amp; and combined with |. The gap at 0x04 is taken by
      /// CRF_BYTEORDERBGR below.
      /// </summary>
      public const System.Int32 CRF_OPTIMIZEDPALETTE            = 0x02;        /* If set, palette contains average 16-colors.              */
      public const System.Int32 CRF_IDENTITYPALETTE             = 0x08;        /* If set, will try to create an identity palette that will */
                                                    /*   bring the image exactly as is.                         */
      public const System.Int32 CRF_USERPALETTE                 = 0x10;        /* If set, palette contains user specified palette.         */
      public const System.Int32 CRF_FASTMATCHPALETTE            = 0x20;        /* If set, an approximation algorithm will be used to build */
      /* a user match table. The result will be less exact, but   */
      /* this will be faster, and requires less memory.           */
      public const System.Int32 CRF_NETSCAPEPALETTE             = 0x40;        /* If set, will create a fixed netscape palette for netscape*/
      public const System.Int32 CRF_BYTEORDERBGR                = 0x04;        /* If set, bytes are ordered as B00, G01 and R02.           */
      /// <summary>
      /// CRF_BYTEORDERRGB is 0, so RGB order is expressed by leaving the 0x04, 0x80 and 0x0800
      /// order bits clear. (flags &amp; CRF_BYTEORDERRGB) is always 0 and cannot detect it. Test
      /// for the absence of the other order bits instead.
      /// </summary>
      public const System.Int32 CRF_BYTEORDERRGB                = 0x00;        /* If 0x00 set (CRF_BYTEORDERBGR not set),
                                                                    bytes are ordered as R00, G01 and B02.   */
      public const System.Int32 CRF_BYTEORDERGRAY               = 0x80;        /* If set, bytes are ordered Gray.                          */
      /// <summary>
      /// This mask keeps the low option bits and clears the dithering field at 0xFF0000. For
      /// example, (CRF_SLOWMATCH | CRF_FLOYDSTEINDITHERING) &amp; CRF_PALETTEOPTIONS is 0x0200. Bit
      /// 0x0400 is clear in 0x0BFF, so (CRF_FAVORPURECOLORS | CRF_SLOWMATCH) &amp;
      /// CRF_PALETTEOPTIONS also gives 0x0200.
      /// </summary>
      public const System.Int32 CRF_PALETTEOPTIONS              = 0x0BFF;      /* The above palette options (16-bit).                      */

      /* Dithering                                                        */
      public const System.Int32 CRF_USERHPALETTE                = 0x0100;      /* If set, hPalette contains User DIB Color Table.          */
      /// <summary>
      /// These option bits sit at 0x0100, 0x0200, 0x0400 and 0x0800. That is above the byte-sized
      /// palette bits and below the dithering field, so they share one Int32 with both without
      /// overlap.
      /// </summary>
      public const System.Int32 CRF_SLOWMATCH                   = 0x0200;      /* If set, slwer but more accurate                          */
      public const System.Int32 CRF_FAVORPURECOLORS             = 0x0400;      /* If set, the method check for pure colors before checking */
      /* all the colors in the palette, faster if there are a lot */
      /* of pure colors in the image.                             */
      public const System.Int32 CRF_BYTEORDERROMM               = 0x0800;      /* If set, bytes are ordered as B00, G01 and R02.           */
      /// <summary>
      /// The dithering choices are a field in bits 16-23, not independent bits. Each value is the
      /// matching method number shifted left 16; for example, CRF_SIERRADITHERING 0x40000 is
      /// SIERRA_DITHERING 4 &lt;&lt; 16. Only one belongs in a flags value, because ORing two mixes
      /// their numbers: 0x10000 | 0x20000 is 0x30000, CRF_BURKESDITHERING.
      /// </summary>
      public const System.Int32 CRF_NODITHERING                 = 0x00000;     /* There is no dithering.                                   */
      public const System.Int32 CRF_FLOYDSTEINDITHERING         = 0x10000;     /* Entire image is dithered by the Floyd Stein algorithm.   */
      public const System.Int32 CRF_STUCKIDITHERING             = 0x20000;     /* Entire image is dithered by Stucki algorithm.            */
      public const System.Int32 CRF_BURKESDITHERING             = 0x30000;     /* Entire image is dithered by Burkes algorithm.            */
      public const System.Int32 CRF_SIERRADITHERING             = 0x40000;     /* Entire image is dithered by Sierra algorithm.            */
      public const System.Int32 CRF_STEVENSONARCEDITHERING      = 0x50000;     /* Entire image is dithered Stevenson Arce algorithm.       */
      public const System.Int32 CRF_JARVISDITHERING             = 0x60000;     /* Entire image is dithered Jarvis-Judica-Nike algorithm.   */
      public const System.Int32 CRF_ORDEREDDITHERING            = 0x70000;     /* Entire image is dithered using Ordered Dither Matrix.    */
      public const System.Int32 CRF_CLUSTEREDDITHERING          = 0x80000;     /* Entire image is dithered using Clustered Dither Matrix.  */
      /// <summary>
      /// To read the method back, AND with this mask and shift right 16. For example, (0x70000
      /// &amp; 0xFF0000) &gt;&gt; 16 is 7, ORDERED_DITHERING. CRF_NODITHERING is 0, so a field of
      /// zero selects no dithering.
      /// </summary>
      public const System.Int32 CRF_DITHERINGOPTIONS            = 0xFF0000;    /* The above dithering options.                             */

      /* Flags for RGBQUAD structure used in Palette                      */
      public const System.Int32 RGB_RESERVED                    = 0x01;        /* Reserved entry.  Palette used in animation            */
      /// <summary>
      /// RGB_RESERVED and RGB_EMPTY are distinct bits, 0x01 and 0x02, so both can be set in the
      /// same palette entry flag byte.
      /// </summary>
      public const System.Int32 RGB_EMPTY                       = 0x02;        /* Entry not used.  Cell ignored by animation displays.  */

      /************** Bitmap mixing flags *******************************/
      public const System.Int32 CB_SRC_NOP                      = 0x000;     /* NOP src                                                  */
      public const System.Int32 CB_SRC_NOT                      = 0x001;     /* NOT(src)                                                 */
      public const System.Int32 CB_SRC_0                        = 0x002;     /* Forec src to 0                                           */
      public const System.Int32 CB_SRC_1                        = 0x003;     /* Force src to 1                                           */

      /// <summary>
      /// The destination modifiers are the source modifiers shifted left 4; for example, CB_DST_NOT
      /// 0x010 is CB_SRC_NOT 0x001 &lt;&lt; 4.
      /// </summary>
      public const System.Int32 CB_DST_NOP                      = 0x000;     /* NOP dst                                                  */
      public const System.Int32 CB_DST_NOT                      = 0x010;     /* NOT(dst)                                                 */
      public const System.Int32 CB_DST_0                        = 0x020;     /* Forec dst to 0                                           */
      public const System.Int32 CB_DST_1                        = 0x030;     /* Force dst to 1                                           */

      /// <summary>
      /// The twelve operations count from 0x000 to 0xB00 in the third hex digit, so they are a
      /// number, not bits. ORing two of them yields a third, for example CB_OP_OR | CB_OP_XOR is
      /// 0x300, CB_OP_ADD.
      /// </summary>
      public const System.Int32 CB_OP_AND                       = 0x000;     /* AND                                                      */
      public const System.Int32 CB_OP_OR                        = 0x100;     /* OR                                                       */
      public const System.Int32 CB_OP_XOR                       = 0x200;     /* XOR                                                      */
      public const System.Int32 CB_OP_ADD                       = 0x300;     /* ADD                                                      */
      public const System.Int32 CB_OP_SUBSRC                    = 0x400;     /* SUBTRACT SRC                                             */
      public const System.Int32 CB_OP_SUBDST                    = 0x500;     /* SUBTRACT DST                                             */
      public const System.Int32 CB_OP_MUL                       = 0x600;     /* MULTIPLY                                                 */
      public const System.Int32 CB_OP_DIVSRC                    = 0x700;     /* DIVIDE SRC                                               */
      public const System.Int32 CB_OP_DIVDST                    = 0x800;     /* DIVIDE DST                                               */
      public const System.Int32 CB_OP_AVG                       = 0x900;     /* AVERAGE                                                  */
      public const System.Int32 CB_OP_MIN                       = 0xA00;     /* MIN                                                      */
      public const System.Int32 CB_OP_MAX                       = 0xB00;     /* MAX                                                      */

      /// <summary>
      /// The result modifiers repeat the 0-3 pattern of the source and destination groups, moved
      /// into bits 12-13 in steps of 0x1000.
      /// </summary>
      public const System.Int32 CB_RES_NOP                      = 0x0000;    /* NOP result                                               */
      public const System.Int32 CB_RES_NOT                      = 0x1000;    /* NOT(result)                                              */
      public const System.Int32 CB_RES_0                        = 0x2000;    /* Forec result to 0                                        */
      public const System.Int32 CB_RES_1                        = 0x3000;    /* Force result to 1                                        */

      /// <summary>
      /// This evaluates to 0x120, which is CB_SRC_NOP | CB_DST_0 | CB_OP_OR | CB_RES_NOP. The
      /// destination is forced to 0 and then ORed with the unchanged source, so the result equals
      /// the source. The zero terms in the expression contribute nothing.
      /// </summary>
      public const System.Int32 L_SRC_COPY                      = (0x0|0x0|0x0|0x120);
                                                  /* Flags for copying bitmaps with no change                 */

      /****************** Gray conversion flags *************************/
      public const System.Int32 GRAY_NO                         = 0;           /* Do not gray the destination image                        */
      /// <summary>
      /// These are consecutive values 0 to 3, not distinct bits, so ORing two gives another member:
      /// GRAY_ORDEREDNORMAL | GRAY_ORDEREDINVERSE is 3, GRAY_NOTORDERED.
      /// </summary>
      public const System.Int32 GRAY_ORDEREDNORMAL              = 1;           /* Gray the destination from top to bottom                  */
      public const System.Int32 GRAY_ORDEREDINVERSE             = 2;           /* Gray the destination from bottom to top                  */
      public const System.Int32 GRAY_NOTORDERED                 = 3;           /* Gray the destination in ??? order                        */

      /* Product levels.                                                  */
      public const System.Int32 TOOLKIT_LEVEL_DOCUMENT          = 0;           /* The Document level                                       */
      /// <summary>
      /// These are consecutive level numbers 0 to 2, compared as whole values, not bits.
      /// </summary>
      public const System.Int32 TOOLKIT_LEVEL_RASTER            = 1;           /* The Raster level                                         */
      public const System.Int32 TOOLKIT_LEVEL_MEDICAL           = 2;           /* The Medical level                                        */

      /* Dithering methods.                                               */
      public const System.Int32 NO_DITHERING                    = 0;           /* There is no dithering.                                   */
      /// <summary>
      /// These are unshifted method numbers 0 to 8. The CRF_ and RES_ dithering constants are these
      /// same numbers shifted left 16, so a right shift maps back: RES_JARVISDITHERING 0x60000
      /// &gt;&gt; 16 is 6, JARVIS_DITHERING.
      /// </summary>
      public const System.Int32 FLOYD_STEIN_DITHERING           = 1;           /* Entire image is dithered by the Floyd Stein algorithm.   */
      public const System.Int32 STUCKI_DITHERING                = 2;           /* Entire image is dithered by Stucki algorithm.            */
      public const System.Int32 BURKES_DITHERING                = 3;           /* Entire image is dithered by Burkes algorithm.            */
      public const System.Int32 SIERRA_DITHERING                = 4;           /* Entire image is dithered by Sierra algorithm.            */
      public const System.Int32 STEVENSON_ARCE_DITHERING        = 5;           /* Entire image is dithered Stevenson Arce algorithm.       */
      public const System.Int32 JARVIS_DITHERING                = 6;           /* Entire image is dithered Jarvis-Judica-Nike algorithm.   */
      public const System.Int32 ORDERED_DITHERING               = 7;           /* Entire image is dithered using Ordered Dither Matrix.    */
      public const System.Int32 CLUSTERED_DITHERING             = 8;           /* Entire image is dithered using Clustered Dither Matrix.  */
      /// <summary>
      /// This equals CLUSTERED_DITHERING, the highest member, so a range check reads 0 &lt;= m
      /// &lt;= LAST_DITHERING and covers nine methods.
      /// </summary>
      public const System.Int32 LAST_DITHERING                  = 8;           /* Highest valid dither type                                */

      /* Byte Orders */
      public const System.Int32 ORDER_RGB                       = 0;           /* RGB                                                      */
      /// <summary>
      /// The byte-order codes 0 to 6 are an enumeration and differ from the CRF_BYTEORDER bit
      /// values. ORDER_BGR is 1 while CRF_BYTEORDERBGR is 0x04, so one set cannot stand in for the
      /// other. IsGray compares BITMAPHANDLE.Order against ORDER_GRAY, so Order is read as one of
      /// these codes.
      /// </summary>
      public const System.Int32 ORDER_BGR                       = 1;           /* BGR.                                                     */
      public const System.Int32 ORDER_GRAY                      = 2;           /* Gray.                                                    */
      public const System.Int32 ORDER_RGBORGRAY                 = 3;           /* Order will be RGB or Gray                                */
      public const System.Int32 ORDER_BGRORGRAY                 = 4;           /* Order will be BGR or Gray                                */
      public const System.Int32 ORDER_ROMM                      = 5;           /* ROMM-RGB                                                 */
      public const System.Int32 ORDER_BGRORGRAYORROMM           = 6;           /* Order will ve BGR, Gray, or ROMM                         */

      /* Used by L_RotateBitmapViewPerspective, and L_FlipBitmapViewPerspective
         to rotate or flip the bitmap view perspective                                 */
      public const System.Int32 TOP_LEFT                        = 0;
      /// <summary>
      /// Most perspective codes carry two names that share one value; for example, TOP_RIGHT and
      /// BOTTOM_LEFT180 are both 1, and RIGHT_TOP and TOP_LEFT90 are both 4. The codes declared are
      /// 0 to 5, 7 and 8.
      /// </summary>
      public const System.Int32 BOTTOM_LEFT                     = 2;
      public const System.Int32 TOP_RIGHT                       = 1;
      /// <summary>
      /// IsFlipped reports 1 for this code while IsBasic and IsRotated report 0.
      /// </summary>
      public const System.Int32 BOTTOM_LEFT180                  = 1;
      public const System.Int32 BOTTOM_RIGHT                    = 3;
      public const System.Int32 TOP_LEFT180                     = 3;
      /// <summary>
      /// The codes 4, 5, 7 and 8 are exactly the ones IsRotated accepts. For them, BitmapWidth and
      /// BitmapHeight swap the stored Width and Height.
      /// </summary>
      public const System.Int32 RIGHT_TOP                       = 4;
      public const System.Int32 TOP_LEFT90                      = 4;
      public const System.Int32 LEFT_BOTTOM                     = 8;
      public const System.Int32 TOP_LEFT270                     = 8;             
      public const System.Int32 LEFT_TOP                        = 5;
      public const System.Int32 BOTTOM_LEFT90                   = 5;              
      public const System.Int32 RIGHT_BOTTOM                    = 7;
      public const System.Int32 BOTTOM_LEFT270                  = 7;              

      /* flags for L_SizeBitmap */
      public const System.Int32 SIZE_NORMAL                     = 0;           /* No flags - normal sizing                                 */
      /// <summary>
      /// The SIZE_ flags are the single bits 1, 2 and 4 on top of SIZE_NORMAL 0, so they can be
      /// ORed. The numbers 2 and 4 reappear as ROTATE_RESAMPLE and ROTATE_BICUBIC.
      /// </summary>
      public const System.Int32 SIZE_FAVORBLACK                 = 1;           /* If set, favors black (when a pixel is black in           */
      /*   the original image, it's black in the output image too)*/
      public const System.Int32 SIZE_RESAMPLE                   = 2;           /* Uses resample method                                     */
      public const System.Int32 SIZE_BICUBIC                    = 4;           /* Uses cubic interpolation method                          */

      /* Flags for L_ConvertBufferExt                                     */
      public const System.Int32 CVT_SRCGRAY                     = 0x01;        /* If set, source palette is treated as a grayscale palette */
      /// <summary>
      /// These are four independent bits, 0x01, 0x02, 0x04 and 0x08, so any subset can be combined
      /// with |. For example, CVT_SRCGRAY | CVT_SRCUSEBITS is 0x05.
      /// </summary>
      public const System.Int32 CVT_DSTGRAY                     = 0x02;        /* If set, destination palette is treated as a gray palette */
      public const System.Int32 CVT_SRCUSEBITS                  = 0x04;        /* If set, use valid bits being set instead of bits per     */
      /*   pixel, must use for grayscale source                   */
      public const System.Int32 CVT_DSTUSEBITS                  = 0x08;        /* If set, use valid bits being set instead of bits per     */
      /*   pixel, must use for grayscale destination              */

      public const System.Int32 COLORREF_GRAY16                 = 0x04000000;
                                                  /* Flags for L_GetPixelColor and L_PutPixelColor            */

      /* Flags used in L_RotateBitmap (hi-word)                           */
      public const System.Int32 ROTATE_RESIZE                   = 1;           /* Resize destination image to contain the entire           */
      /*   source image                                           */
      public const System.Int32 ROTATE_RESAMPLE                 = 2;           /* Uses resample method                                     */
      /// <summary>
      /// The ROTATE_ values are distinct bits and can be ORed, so ROTATE_RESIZE | ROTATE_BICUBIC is
      /// 5. They are declared with these unshifted values.
      /// </summary>
      public const System.Int32 ROTATE_BICUBIC                  = 4;           /* Uses cubic interpolation method                          */

      /* Flags for L_ResizeBitmap, used in the low word of the uFlags     */
      public const System.Int32 RES_ORDERRGB                    = 0x00;        /* If 0x00 set, destination palette is standard             */
      /// <summary>
      /// The low-word RES_ order values reuse the CRF byte-order bits exactly: 0x00, 0x04, 0x80 and
      /// 0x0800. RES_RESAMPLE 0x10 and RES_BICUBIC 0x20 sit on the bit positions of CRF_USERPALETTE
      /// and CRF_FASTMATCHPALETTE, so a RES_ value read as a CRF_ value changes meaning.
      /// </summary>
      public const System.Int32 RES_ORDERBGR                    = 0x04;        /* If set, destination palette has reversed (BGR) entries   */
      public const System.Int32 RES_ORDERGRAY                   = 0x80;        /* If set, destination palette has only gray entries        */
      public const System.Int32 RES_ORDERROMM                   = 0x0800;      /* If set, destination palette has reversed ROMM entries    */
      /// <summary>
      /// RES_NORMAL is 0, so point sampling is what remains when neither 0x10 nor 0x20 is set.
      /// </summary>
      public const System.Int32 RES_NORMAL                      = 0x00;        /* If 0x00 set, uses point sampling                         */
      public const System.Int32 RES_RESAMPLE                    = 0x10;        /* If set, uses resample method                             */
      public const System.Int32 RES_BICUBIC                     = 0x20;        /* If set, uses cubic interpolation method                  */
      /* Flags for L_ResizeBitmap, used in the most significant word      */
      public const System.Int32 RES_NODITHERING                 = 0x00000;     /* There is no dithering.                                   */
      /// <summary>
      /// This high-word field matches the CRF_ dithering values bit for bit; for example,
      /// RES_STUCKIDITHERING and CRF_STUCKIDITHERING are both 0x20000. The method is recovered with
      /// (uFlags &amp; RES_DITHERINGOPTIONS) &gt;&gt; 16.
      /// </summary>
      public const System.Int32 RES_FLOYDSTEINDITHERING         = 0x10000;     /* Entire image is dithered by the Floyd Stein algorithm.   */
      public const System.Int32 RES_STUCKIDITHERING             = 0x20000;     /* Entire image is dithered by Stucki algorithm.            */
      public const System.Int32 RES_BURKESDITHERING             = 0x30000;     /* Entire image is dithered by Burkes algorithm.            */
      public const System.Int32 RES_SIERRADITHERING             = 0x40000;     /* Entire image is dithered by Sierra algorithm.            */
      public const System.Int32 RES_STEVENSONARCEDITHERING      = 0x50000;     /* Entire image is dithered Stevenson Arce algorithm.       */
      public const System.Int32 RES_JARVISDITHERING             = 0x60000;     /* Entire image is dithered Jarvis-Judica-Nike algorithm.   */
      public const System.Int32 RES_ORDEREDDITHERING            = 0x70000;     /* Entire image is dithered using Ordered Dither Matrix.    */
      public const System.Int32 RES_CLUSTEREDDITHERING          = 0x80000;     /* Entire image is dithered using Clustered Dither Matrix.  */
      public const System.Int32 RES_DITHERINGOPTIONS            = 0xFF0000;    /* The above dithering options.                             */

      /* Flags for L_CreateDIBHandle                                      */
      public const System.Int32 DIB_BITMAPINFOHEADER            = 0;           /* The BITMAPINFOHEADER format                              */
      /// <summary>
      /// These are consecutive codes 0, 1 and 2 naming the three Windows DIB header layouts. They
      /// are compared as whole values, not bits.
      /// </summary>
      public const System.Int32 DIB_BITMAPV4HEADER              = 1;           /* The BITMAPV4HEADER format                                */
      public const System.Int32 DIB_BITMAPV5HEADER              = 2;           /* The BITMAPV5HEADER format                                */

      /// <summary>
      /// This matches the 39 Int32 fields of BITMAPHANDLE: 39 * 4 = 156 bytes with Pack=1 and no
      /// padding. FillFromIntPtr, FillToIntPtr and the IntPtr constructor each walk exactly this
      /// many bytes, so a raw block for them needs at least 156 bytes. Adding or removing a field
      /// means changing this value and all three walkers together.
      /// </summary>
      public const System.Int32 BITMAPHANDLE_Size               = 156;/* Size of BITMAPHANDLE structure */
      /// <summary>
      /// This adds up VERSIONINFO: a 60-character Product buffer, three Int32 fields (3 * 4 = 12)
      /// and two 16-character buffers, for 60 + 12 + 16 + 16 = 104 bytes. One byte per character
      /// holds because the struct's StructLayout sets no CharSet, so ByValTStr marshals as ANSI.
      /// </summary>
      public const System.Int32 VERSIONINFO_Size                = 60 + 3*4 + 16 + 16; /* Size of the VERSIONINFO structure */

      /// <summary>
      /// Each memory type is a separate power of two, so the types combine with |. TYPE_CONV is
      /// also the bit that IsAllocated looks for in BITMAPHANDLE.Flags.
      /// </summary>
      public const System.Int32 TYPE_CONV                       = 0x1;          /* Convention memory (i.e. normal allocation)               */
      public const System.Int32 TYPE_USER                       = 0x2;          /* Memory is supplied by the user                           */
      public const System.Int32 TYPE_TILED                      = 0x4;          /* Tiled memory                                             */
      public const System.Int32 TYPE_NOTILED                    = 0x8;          /* No-tiled memory                                          */
      public const System.Int32 TYPE_DISK                       = 0x80;         /* Memory must be saved to disk                             */
      public const System.Int32 TYPE_NODISK                     = 0x100;        /* Memory must not be saved to disk                         */
      public const System.Int32 TYPE_COMPRESSED                 = 0x200;        /* Memory is compressed                                     */

      /// <summary>
      /// This is a managed mirror of the native bitmap descriptor: 39 Int32 fields in declaration
      /// order with Pack=1, so passing it by ref hands over one 156-byte block. Handle and pointer
      /// members store addresses as 32-bit numbers, which managed code here only copies and never
      /// dereferences. As a value type, assignment copies every field, and the copy still names the
      /// same native pixels and palette.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack=1)] 
      public struct BITMAPHANDLE 
      {
         public Int32     hData;                    /* 32-bit Memory handle                                     */
         public Int32     pData;                    /* 32-bit pointer to the first line in the memory           */
         /// <summary>
         /// Width and Height are the stored dimensions before the view perspective is applied.
         /// BitmapWidth and BitmapHeight swap them when IsRotated returns 1.
         /// </summary>
         public Int32     Width;                    /* Width of the bitmap, in pixels                           */
         public Int32     Height;                   /* Height of the bitmap, in pixels                          */
         public Int32     BitsPerPixel;             /* Bits per pixel of the bitmap data                        */
         public Int32     BytesPerLine;             /* Number of bytes reserved                                 */
         public Int32     CurrentPos;               /* Don't touch                                              */
         public Int32     CurrentRow;               /* Don't touch                                              */
         /// <summary>
         /// IsAllocated reads bit 0x1 (TYPE_CONV) of Flags, and IsCompressed reads bit 0x100.
         /// </summary>
         public Int32     Flags;                    /* Bitmap flags                                             */
         public Int32     nColors;                  /* Number of colors in the bitmap                           */
         public Int32     pPalette;                 /* Pointer to the bitmap palette 'must not free this'       */
         /// <summary>
         /// ViewPerspective holds one of the perspective codes above. IsBasic, IsRotated and
         /// IsFlipped compare it for equality, so for 3, 6 or any other unlisted value all three
         /// return 0.
         /// </summary>
         public Int32     ViewPerspective;          /* View perspective of the bitmap (flipped or rotated)      */
         /// <summary>
         /// Order is compared by IsGray against ORDER_GRAY only. Codes such as ORDER_RGBORGRAY
         /// therefore count as not gray there.
         /// </summary>
         public Int32     Order;                    /* The original data byte ordering (RGB, BGR or Gray)       */
         public Int32     Size;                     /* Don't touch. Size of this structure                      */
         public Int32     pDitherData;              /* Don't touch. Internal dithering data pointer             */
         public Int32     DitheringMethod;          /* The method used for color dithering                      */
         public Int32     pRgnInfo;                 /* Don't touch                                              */
         public Int32     XResolution;              /* Horizontal resolution of the bitmap                      */
         public Int32     YResolution;              /* Vertical resolution of the bitmap                        */
         public Int32     Left;                     /* Left offset of the image                                 */
         public Int32     Top;                      /* Top offset of the image                                  */
         public Int32     Delay;                    /* Delay time                                               */
         public Int32     Background;               /* Background color                                         */
         public Int32     Transparency;             /* Transparency                                             */
         public Int32     DisposalMethod;           /* Disposal method                                          */
         public Int32     LowBit;                   /* Low bit in BITMAPHANDLE scale                            */
         public Int32     HighBit;                  /* High bit in BITMAPHANDLE scale                           */
         public Int32     pLUT;                     /* Look-Up table used to map from source image to display  */
         public Int32     LUTLength;                /* LUT length                                               */
         public Int32     DataOffset;               /* Data offset from beginning of file                       */
         public Int32     MinVal;                   /* Min Value                                                */
         public Int32     MaxVal;                   /* Max Value                                                */
         public Int32     PaintLowBit;              /* Low bit of the paint interface                           */
         public Int32     PaintHighBit;             /* High bit of the paint interface                          */
         public Int32     PaintGamma;               /* Gamma of the paint interface                             */
         public Int32     PaintContrast;            /* Contrast of the paint interface                          */
         public Int32     PaintIntensity;           /* Intensity of the paint interface                         */
         public Int32     pPaintLUT;                /* Look-Up table used to map from source image to display   */
         public Int32     Reserved;                 /* Reserved                                                 */

         /// <summary>
         /// The dummy argument is ignored, and every field is set to 0. This gives the same state
         /// as default(BITMAPHANDLE) or as calling Zero() on an existing value. A struct
         /// constructor must assign every field before returning, which is why all 39 are listed.
         /// </summary>
         public BITMAPHANDLE(Int32 dummy)
         {
            hData = 0;
            pData = 0;
            Width = 0;
            Height = 0;
            BitsPerPixel = 0;
            BytesPerLine = 0;
            CurrentPos = 0;
            CurrentRow = 0;
            Flags = 0;
            nColors = 0;
            pPalette = 0;
            ViewPerspective = 0;
            Order = 0;
            Size = 0;
            pDitherData = 0;
            DitheringMethod = 0;
            pRgnInfo = 0;
            XResolution = 0;
            YResolution = 0;
            Left = 0;
            Top = 0;
            Delay = 0;
            Background = 0;
            Transparency = 0;
            DisposalMethod = 0;
            LowBit = 0;
            HighBit = 0;
            pLUT = 0;
            LUTLength = 0;
            DataOffset = 0;
            MinVal = 0;
            MaxVal = 0;
            PaintLowBit = 0;
            PaintHighBit = 0;
            PaintGamma = 0;
            PaintContrast = 0;
            PaintIntensity = 0;
            pPaintLUT = 0;
            Reserved = 0;
         }

         /// <summary>
         /// Builds a managed copy of a native descriptor by reading 39 consecutive Int32 values
         /// from pBitmapHandle in the order the fields are declared. The caller must pass a
         /// non-zero pointer to at least BITMAPHANDLE_Size (156) readable bytes. Any reordering of
         /// the fields must be repeated here, in FillFromIntPtr and in FillToIntPtr. The unsafe
         /// modifier requires the project to allow unsafe code.
         /// </summary>
         public unsafe BITMAPHANDLE(System.IntPtr pBitmapHandle)
         {
            Int32* ptr = (Int32*)pBitmapHandle.ToPointer();
            // Each ptr++ advances 4 bytes, since ptr is an Int32*, so the nth read comes from byte
            // offset 4 * (n - 1). hData is at offset 0, Width at 8, and Reserved, the 39th field,
            // at 152.
            hData = *ptr; ptr++;
            pData = *ptr; ptr++;
            Width = *ptr; ptr++;
            Height = *ptr; ptr++;
            BitsPerPixel = *ptr; ptr++;
            BytesPerLine = *ptr; ptr++;
            CurrentPos = *ptr; ptr++;
            CurrentRow = *ptr; ptr++;
            Flags = *ptr; ptr++;
            nColors = *ptr; ptr++;
            pPalette = *ptr; ptr++;
            ViewPerspective = *ptr; ptr++;
            Order = *ptr; ptr++;
            Size = *ptr; ptr++;
            pDitherData = *ptr; ptr++;
            DitheringMethod = *ptr; ptr++;
            pRgnInfo  = *ptr; ptr++;
            XResolution = *ptr; ptr++;
            YResolution = *ptr; ptr++;
            Left = *ptr; ptr++;
            Top = *ptr; ptr++;
            Delay = *ptr; ptr++;
            Background = *ptr; ptr++;
            Transparency = *ptr; ptr++;
            DisposalMethod = *ptr; ptr++;
            LowBit = *ptr; ptr++;
            HighBit = *ptr; ptr++;
            pLUT = *ptr; ptr++;
            LUTLength = *ptr; ptr++;
            DataOffset = *ptr; ptr++;
            MinVal = *ptr; ptr++;
            MaxVal = *ptr; ptr++;
            PaintLowBit = *ptr; ptr++;
            PaintHighBit = *ptr; ptr++;
            PaintGamma = *ptr; ptr++;
            PaintContrast = *ptr; ptr++;
            PaintIntensity = *ptr; ptr++;
            pPaintLUT = *ptr; ptr++;
            // The last read leaves ptr unadvanced, so exactly 156 bytes are read in total.
            Reserved = *ptr;                  
         }

         /// <summary>
         /// Resets every field of this instance to 0 in place. Only the managed numbers are
         /// cleared; whatever native memory the old handle and pointer values referred to is left
         /// as it was.
         /// </summary>
         public void Zero()
         {
            hData = 0;
            pData = 0;
            Width = 0;
            Height = 0;
            BitsPerPixel = 0;
            BytesPerLine = 0;
            CurrentPos = 0;
            CurrentRow = 0;
            Flags = 0;
            nColors = 0;
            pPalette = 0;
            ViewPerspective = 0;
            Order = 0;
            Size = 0;
            pDitherData = 0;
            DitheringMethod = 0;
            pRgnInfo = 0;
            XResolution = 0;
            YResolution = 0;
            Left = 0;
            Top = 0;
            Delay = 0;
            Background = 0;
            Transparency = 0;
            DisposalMethod = 0;
            LowBit = 0;
            HighBit = 0;
            pLUT = 0;
            LUTLength = 0;
            DataOffset = 0;
            MinVal = 0;
            MaxVal = 0;
            PaintLowBit = 0;
            PaintHighBit = 0;
            PaintGamma = 0;
            PaintContrast = 0;
            PaintIntensity = 0;
            pPaintLUT = 0;
            Reserved = 0;   
         }

         /// <summary>
         /// Overwrites every field of this instance with the matching field of bitmapHandle, which
         /// is only read and is left unchanged. Afterwards both structs hold the same handle and
         /// pointer values, so they refer to the same native pixels, palette and tables, and
         /// nothing is duplicated. Plain struct assignment produces the same field values.
         /// </summary>
         public void Copy(ref BITMAPHANDLE bitmapHandle)
         {
            hData = bitmapHandle.hData;
            pData = bitmapHandle.pData;
            Width = bitmapHandle.Width;
            Height = bitmapHandle.Height;
            BitsPerPixel = bitmapHandle.BitsPerPixel;
            BytesPerLine = bitmapHandle.BytesPerLine;
            CurrentPos = bitmapHandle.CurrentPos;
            CurrentRow = bitmapHandle.CurrentRow;
            Flags = bitmapHandle.Flags;
            nColors = bitmapHandle.nColors;
            pPalette = bitmapHandle.pPalette;
            ViewPerspective = bitmapHandle.ViewPerspective;
            Order = bitmapHandle.Order;
            Size = bitmapHandle.Size;
            pDitherData = bitmapHandle.pDitherData;
            DitheringMethod = bitmapHandle.DitheringMethod;
            pRgnInfo = bitmapHandle.pRgnInfo;
            XResolution = bitmapHandle.XResolution;
            YResolution = bitmapHandle.YResolution;
            Left = bitmapHandle.Left;
            Top = bitmapHandle.Top;
            Delay = bitmapHandle.Delay;
            Background = bitmapHandle.Background;
            Transparency = bitmapHandle.Transparency;
            DisposalMethod = bitmapHandle.DisposalMethod;
            LowBit = bitmapHandle.LowBit;
            HighBit = bitmapHandle.HighBit;
            pLUT = bitmapHandle.pLUT;
            LUTLength = bitmapHandle.LUTLength;
            DataOffset = bitmapHandle.DataOffset;
            MinVal = bitmapHandle.MinVal;
            MaxVal = bitmapHandle.MaxVal;
            PaintLowBit = bitmapHandle.PaintLowBit;
            PaintHighBit = bitmapHandle.PaintHighBit;
            PaintGamma = bitmapHandle.PaintGamma;
            PaintContrast = bitmapHandle.PaintContrast;
            PaintIntensity = bitmapHandle.PaintIntensity;
            pPaintLUT = bitmapHandle.pPaintLUT;
            Reserved = bitmapHandle.Reserved;
         }
      }

      /// <summary>
      /// A sequential, byte-packed 104-byte record with fixed-length inline text buffers, passed by
      /// ref to L_VersionInfo so the native side can write into it.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack=1)]
      public struct VERSIONINFO
      {
         /// <summary>
         /// ByValTStr embeds the text as a 60-character buffer inside the struct, not as a pointer.
         /// Going to native code, a longer string is cut to fit together with its terminating null.
         /// Coming back, the characters up to the first null become the managed string.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst=60)]
         public string Product;                  /* Product name                                             */
         public Int32     Level;                    /* Level of the product                                     */
         public Int32     MajorNumber;              /* Version's MajorNumber value                              */
         public Int32     MinorNumber;              /* Version's MinorNumber value                              */
         /// <summary>
         /// Date and Time each use a 16-character inline buffer, so each holds at most 15
         /// characters plus the terminating null.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
         public string Date;                     /* Version date                                             */
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
         public string Time;                     /* Version time                                             */

         /// <summary>
         /// The dummy argument is ignored. The three strings start empty and the three numbers
         /// start at 0, so every field is assigned as a struct constructor requires.
         /// </summary>
         public VERSIONINFO(Int32 dummy)
         {
            Product = "";
            Level = 0;
            MajorNumber = 0;
            MinorNumber = 0;
            Date = "";
            Time = "";
         }
      }


      /* Callback functions                                                                                       */
      public delegate Int32 STATUSCALLBACK(Int32 nPercentComplete, System.IntPtr pUserData);
      /// <summary>
      /// A delegate passed to an extern function is turned into a native function pointer for that
      /// call. If native code stores the pointer and calls it later, the delegate object must stay
      /// referenced, for example in a static field, for that whole time. Otherwise the garbage
      /// collector may reclaim it.
      /// </summary>
      public delegate Int32 HOTKEYCALLBACK(Int32 nHotKey, Int32 uHotKeyModifiers, System.IntPtr pUserData);
      /// <summary>
      /// The bitmap arrives by ref, and the row data arrives as a raw pointer plus a line count.
      /// The handler reads that memory through the pointer, and its Int32 return value goes back to
      /// the native caller.
      /// </summary>
      public delegate Int32 COLORRESCALLBACK(ref BITMAPHANDLE bitmapHandle, System.IntPtr pBuffer, Int32 nLines, System.IntPtr pUserData);
      /// <summary>
      /// SizeParamIndex = 4 makes the marshaler size pBuffer from the fifth parameter, uBytes (0
      /// bitmapHandle, 1 pBuffer, 2 nRow, 3 nCol, 4 uBytes). The managed array the handler sees
      /// therefore holds uBytes bytes.
      /// </summary>
      public delegate Int32 RESIZECALLBACK(ref BITMAPHANDLE bitmapHandle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] byte[] pBuffer, Int32 nRow, Int32 nCol, Int32 uBytes, System.IntPtr pUserData);
      /// <summary>
      /// REDIRECTOPEN returns an Int32 descriptor that the read, write, seek and close delegates
      /// receive as FD. All five are handed over together through L_RedirectIO.
      /// </summary>
      public delegate Int32 REDIRECTOPEN(string pFile, Int32 nMode, Int32 nShare, System.IntPtr pUserData);
      /// <summary>
      /// pData is a raw pointer to nCount bytes, so the handler moves the data itself, for example
      /// with Marshal.Copy.
      /// </summary>
      public delegate Int32 REDIRECTREAD(Int32 FD, System.IntPtr pData, Int32 nCount, System.IntPtr pUserData);
      public delegate Int32 REDIRECTWRITE(Int32 FD, System.IntPtr pData, Int32 nCount, System.IntPtr pUserData);
      /// <summary>
      /// lnPos is an Int32, so offsets above 2,147,483,647 bytes cannot be expressed through this
      /// signature.
      /// </summary>
      public delegate Int32 REDIRECTSEEK(Int32 FD, Int32 lnPos, Int32 nOrigin, System.IntPtr pUserData);
      public delegate Int32 REDIRECTCLOSE(Int32 FD, System.IntPtr pUserData);

      #region External methods

      /// <summary>
      /// Every import loads the DLL named "ltkrn" + RALNEZO_DLL_VERSION. Changing RALNEZO_DLL_VERSION
      /// retargets all of them at once.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_UnlockSupport")]
      public static extern void L_UnlockSupport(Int32 iType, string pKey);

      /// <summary>
      /// The native Int32 comes back unchanged with no conversion to bool, so callers compare it
      /// with 0 themselves.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_IsSupportLocked")]
      public static extern Int32 L_IsSupportLocked(Int32 iType);

      /// <summary>
      /// Every BITMAPHANDLE parameter is passed by ref. Because the struct contains only Int32
      /// fields, the marshaler passes the address of the caller's 156-byte value, and field changes
      /// made by native code are visible in the caller's variable after the call.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_AccessBitmap")]
      public static extern void L_AccessBitmap(ref BITMAPHANDLE bitmapHandle);

      /// <summary>
      /// nMemoryType takes an Int32 such as an OR of TYPE_ bits. The Int32 result is returned as
      /// the native side produced it.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_AllocateBitmap")]
      public static extern Int32 L_AllocateBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nMemoryType);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ChangeBitmapHeight")]
      public static extern Int32 L_ChangeBitmapHeight(ref BITMAPHANDLE bitmapHandle, Int32 nHeight);

      /// <summary>
      /// Two overloads bind the same entry point. This one takes the source bitmap by ref.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ChangeBitmapViewPerspective")]
      public static extern Int32 L_ChangeBitmapViewPerspective(ref BITMAPHANDLE bitmapHandle, ref BITMAPHANDLE bitmapHandleDst, Int32 ViewPerspective);

      /// <summary>
      /// This overload takes the source as a plain Int32 instead of a ref struct, so the number
      /// passed goes to native code in the position where the other overload puts the struct's
      /// address.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ChangeBitmapViewPerspective")]
      public static extern Int32 L_ChangeBitmapViewPerspective(Int32 bitmapHandle, ref BITMAPHANDLE bitmapHandleDst, Int32 ViewPerspective);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ChangeFromDIB")]
      public static extern Int32 L_ChangeFromDIB(ref BITMAPHANDLE bitmapHandle, System.IntPtr hDIB);

      /// <summary>
      /// The result is a raw handle in an IntPtr. Nothing in this class frees it, so releasing it
      /// is up to the caller.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ChangeToDIB")]
      public static extern System.IntPtr L_ChangeToDIB(ref BITMAPHANDLE bitmapHandle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ChangeToDIB2")]
      public static extern System.IntPtr L_ChangeToDIB2(ref BITMAPHANDLE bitmapHandle, Int32 uType);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ClearBitmap")]
      public static extern Int32 L_ClearBitmap(ref BITMAPHANDLE bitmapHandle);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ClearNegativePixels")]
      public static extern Int32 L_ClearNegativePixels(ref BITMAPHANDLE bitmapHandle);

      /// <summary>
      /// Three overloads share this entry point and differ in how the palette and callback travel.
      /// A ref RGBQUAD passes the address of the caller's RGBQUAD value.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ColorResBitmap")]
      public static extern Int32 L_ColorResBitmap(ref BITMAPHANDLE bitmapHandleSrc, ref BITMAPHANDLE bitmapHandleDst, Int32 nBitsPerPixel, Int32 uFlags, ref BraraFen.Win32.RGBQUAD pPalette, System.IntPtr hPalette, Int32 uColors, COLORRESCALLBACK pfnCallback, System.IntPtr pUserData);

      /// <summary>
      /// Passing the palette as an IntPtr allows IntPtr.Zero or a pointer to memory the caller
      /// prepared.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ColorResBitmap")]
      public static extern Int32 L_ColorResBitmap(ref BITMAPHANDLE bitmapHandleSrc, ref BITMAPHANDLE bitmapHandleDst, Int32 nBitsPerPixel, Int32 uFlags, System.IntPtr pPalette, System.IntPtr hPalette, Int32 uColors, COLORRESCALLBACK pfnCallback, System.IntPtr pUserData);

      /// <summary>
      /// The callback here is a raw IntPtr, so IntPtr.Zero can be passed where the other overloads
      /// need a COLORRESCALLBACK delegate.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ColorResBitmap")]
      public static extern Int32 L_ColorResBitmap(ref BITMAPHANDLE bitmapHandleSrc, ref BITMAPHANDLE bitmapHandleDst, Int32 nBitsPerPixel, Int32 uFlags, System.IntPtr pPalette, System.IntPtr hPalette, Int32 uColors, System.IntPtr pfnCallback, System.IntPtr pUserData);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ColorResBitmapList")]
      public static extern Int32 L_ColorResBitmapList(System.IntPtr hList, Int32 nBitsPerPixel, Int32 uFlags, ref BraraFen.Win32.RGBQUAD pPalette, System.IntPtr hPalette, Int32 uColors);

      /// <summary>
      /// This overload takes the palette as an IntPtr, so IntPtr.Zero can be passed in place of a
      /// ref RGBQUAD.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ColorResBitmapList")]
      public static extern Int32 L_ColorResBitmapList(System.IntPtr hList, Int32 nBitsPerPixel, Int32 uFlags, System.IntPtr pPalette, System.IntPtr hPalette, Int32 uColors);
      
      /// <summary>
      /// uFlags takes a combination of CB_ fields, for example L_SRC_COPY, which is 0x120.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CombineBitmap")]
      public static extern Int32 L_CombineBitmap(ref BITMAPHANDLE bitmapHandleDst, Int32 nXDst, Int32 nYDst, Int32 nWidth, Int32 nHeight, ref BITMAPHANDLE bitmapHandleSrc, Int32 nXSrc, Int32 nYSrc, Int32 uFlags);
      
      /// <summary>
      /// The byte[] arguments marshaled as LPArray of U1 pass a pointer to the array contents with
      /// no length attached. The integer arguments are the only size information the native side
      /// receives.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CompressRow")]
      public static extern Int32 L_CompressRow([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pRunBuffer, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nCol, Int32 nWidth);
      
      /// <summary>
      /// nWidth and nRows are the only extent the native side receives. Both arrays must already be
      /// large enough for the rows they describe.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CompressRows")]
      public static extern Int32 L_CompressRows([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pRunBuffer, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nWidth, Int32 nRows);
      
      /// <summary>
      /// A byte[] of a blittable element type is pinned for the duration of the call, so writes the
      /// native side makes into pBuffer land directly in the managed array.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertBuffer")]
      public static extern Int32 L_ConvertBuffer([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nWidth, Int32 nBitsPerPixelSrc, Int32 nBitsPerPixelDst, Int32 nOrderSrc, Int32 nOrderDst, ref BraraFen.Win32.RGBQUAD pPaletteSrc, ref BraraFen.Win32.RGBQUAD pPaletteDst);

      /// <summary>
      /// Four overloads of L_ConvertBufferExt cover every combination of ref RGBQUAD and IntPtr for
      /// the source and destination palettes. Either palette can therefore be passed as IntPtr.Zero
      /// independently of the other.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertBufferExt")]
      public static extern Int32 L_ConvertBufferExt([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nWidth, Int32 nBitsPerPixelSrc, Int32 nBitsPerPixelDst, Int32 nOrderSrc, Int32 nOrderDst, ref BraraFen.Win32.RGBQUAD pPaletteSrc, ref BraraFen.Win32.RGBQUAD pPaletteDst, Int32 uFlags, Int32 uLowBit, Int32 uHighBit);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertBufferExt")]
      public static extern Int32 L_ConvertBufferExt([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)]
byte[] pBuffer, Int32 nWidth, Int32 nBitsPerPixelSrc, Int32 nBitsPerPixelDst, Int32 nOrderSrc, Int32 nOrderDst, System.IntPtr pPaletteSrc, System.IntPtr pPaletteDst, Int32 uFlags, Int32 uLowBit, Int32 uHighBit);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertBufferExt")]
      public static extern Int32 L_ConvertBufferExt([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nWidth, Int32 nBitsPerPixelSrc, Int32 nBitsPerPixelDst, Int32 nOrderSrc, Int32 nOrderDst, System.IntPtr pPaletteSrc, ref BraraFen.Win32.RGBQUAD pPaletteDst, Int32 uFlags, Int32 uLowBit, Int32 uHighBit);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertBufferExt")]
      public static extern Int32 L_ConvertBufferExt([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nWidth, Int32 nBitsPerPixelSrc, Int32 nBitsPerPixelDst, Int32 nOrderSrc, Int32 nOrderDst, ref BraraFen.Win32.RGBQUAD pPaletteSrc, System.IntPtr pPaletteDst, Int32 uFlags, Int32 uLowBit, Int32 uHighBit);
      
      /// <summary>
      /// pInfo is passed by ref and pBits as a pinned array. Neither carries a length, so the array
      /// size must agree with what pInfo describes.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertFromDIB")]
      public static extern Int32 L_ConvertFromDIB(ref BITMAPHANDLE bitmapHandle, ref BraraFen.Win32.BITMAPINFO pInfo, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBits);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertToDIB")]
      public static extern System.IntPtr L_ConvertToDIB(ref BITMAPHANDLE bitmapHandle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ConvertToDIB2")]
      public static extern System.IntPtr L_ConvertToDIB2(ref BITMAPHANDLE bitmapHandle, Int32 uType);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CopyBitmap")]
      public static extern Int32 L_CopyBitmap(ref BITMAPHANDLE bitmapHandleDst, ref BITMAPHANDLE bitmapHandleSrc);

      /// <summary>
      /// This overload takes the destination as a raw pointer, such as a block of at least 156
      /// bytes that FillFromIntPtr can afterwards read into a managed BITMAPHANDLE.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CopyBitmap")]
      public static extern Int32 L_CopyBitmap(System.IntPtr bitmapHandleDst, ref BITMAPHANDLE bitmapHandleSrc);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CopyBitmapData")]
      public static extern Int32 L_CopyBitmapData(ref BITMAPHANDLE bitmapHandleDst, ref BITMAPHANDLE bitmapHandleSrc);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CopyBitmapHandle")]
      public static extern void L_CopyBitmapHandle(ref BITMAPHANDLE bitmapHandleDst, ref BITMAPHANDLE bitmapHandleSrc);
      
      /// <summary>
      /// phList is passed by ref so the native side can write a list handle into the caller's
      /// IntPtr variable.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CopyBitmapListItems")]
      public static extern Int32 L_CopyBitmapListItems(ref System.IntPtr phList, System.IntPtr hList, Int32 uIndex, Int32 uCount);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CopyBitmapRect")]
      public static extern Int32 L_CopyBitmapRect(ref BITMAPHANDLE bitmapHandleDst, ref BITMAPHANDLE bitmapHandleSrc, Int32 nCol, Int32 nRow, Int32 uWidth, Int32 uHeight);
      
      /// <summary>
      /// pData and dwSize pass a caller block as a raw address plus a byte count. The palette here
      /// is a ref RGBQUAD.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CreateBitmap")]
      public static extern Int32 L_CreateBitmap(ref BITMAPHANDLE bitmapHandle, Int32 uMemory, Int32 uWidth, Int32 uHeight, Int32 uBitsPerPixel, Int32 uOrder, ref BraraFen.Win32.RGBQUAD pPalette, Int32 uViewPerspective, System.IntPtr pData, Int32 dwSize);

      /// <summary>
      /// This overload takes the palette as an IntPtr, so IntPtr.Zero can be passed instead of a
      /// ref RGBQUAD.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CreateBitmap")]
      public static extern Int32 L_CreateBitmap(ref BITMAPHANDLE bitmapHandle, Int32 uMemory, Int32 uWidth, Int32 uHeight, Int32 uBitsPerPixel, Int32 uOrder, System.IntPtr pPalette, Int32 uViewPerspective, System.IntPtr pData, Int32 dwSize);

      /// <summary>
      /// The handle comes back through the ref phList, separately from the Int32 return value.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CreateBitmapList")]
      public static extern Int32 L_CreateBitmapList(ref System.IntPtr phList);

      /// <summary>
      /// The returned DC is released with L_DeleteRalnezoDC.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CreateRalnezoDC")]
      public static extern System.IntPtr L_CreateRalnezoDC(ref BITMAPHANDLE bitmapHandle);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CreateUserMatchTable")]
      public static extern System.IntPtr L_CreateUserMatchTable(ref BraraFen.Win32.RGBQUAD pPalette, Int32 uColors);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_DefaultDithering")]
      public static extern Int32 L_DefaultDithering(Int32 uMethod);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_DeleteBitmapListItems")]
      public static extern Int32 L_DeleteBitmapListItems(System.IntPtr hList, Int32 uIndex, Int32 uCount);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_DestroyBitmapList")]
      public static extern Int32 L_DestroyBitmapList(System.IntPtr hList);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_DeleteRalnezoDC")]
      public static extern Int32 L_DeleteRalnezoDC(System.IntPtr hDC);
      
      /// <summary>
      /// Both arrays are pinned only while the call runs, and no length travels with them, so each
      /// must hold a full line for the bitmap.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_DitherLine")]
      public static extern Int32 L_DitherLine(ref BITMAPHANDLE bitmapHandle, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBufferSrc, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBufferDst);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_DupPalette")]
      public static extern System.IntPtr L_DupPalette(System.IntPtr hPalette);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ExpandRow")]
      public static extern Int32 L_ExpandRow([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pRunBuffer, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nCol, Int32 nWidth);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ExpandRows")]
      public static extern Int32 L_ExpandRows([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pRun, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pBuffer, Int32 nWidth, Int32 nRows);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_FillBitmap")]
      public static extern Int32 L_FillBitmap(ref BITMAPHANDLE bitmapHandle, Int32 crFill);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_FlipBitmap")]
      public static extern Int32 L_FlipBitmap(ref BITMAPHANDLE bitmapHandle);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_FreeBitmap")]
      public static extern void L_FreeBitmap(ref BITMAPHANDLE bitmapHandle);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_FreeUserMatchTable")]
      public static extern Int32 L_FreeUserMatchTable(System.IntPtr pTable);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapAlpha")]
      public static extern Int32 L_GetBitmapAlpha(ref BITMAPHANDLE bitmapHandle, System.IntPtr pAlpha);
      
      /// <summary>
      /// The ref RGBQUAD passes the address of the caller's value, while nIndex and nCount are the
      /// range the native side is told about.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapColors")]
      public static extern Int32 L_GetBitmapColors(ref BITMAPHANDLE bitmapHandle, Int32 nIndex, Int32 nCount, ref BraraFen.Win32.RGBQUAD pPalette);

      /// <summary>
      /// The count comes back through the ref puCount, separately from the Int32 return value.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapListCount")]
      public static extern Int32 L_GetBitmapListCount(System.IntPtr hList, ref Int32 puCount);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapListItem")]
      public static extern Int32 L_GetBitmapListItem(System.IntPtr hList, Int32 uIndex, ref BITMAPHANDLE bitmapHandle);
      
      /// <summary>
      /// pBuffer is a raw IntPtr, so the marshaler pins nothing. The caller supplies at least
      /// uBytes bytes of memory that stays put for the call, such as AllocHGlobal memory or a
      /// pinned array.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapRow")]
      public static extern Int32 L_GetBitmapRow(ref BITMAPHANDLE bitmapHandle, System.IntPtr pBuffer, Int32 nRow, Int32 uBytes);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapRowCol")]
      public static extern Int32 L_GetBitmapRowCol(ref BITMAPHANDLE bitmapHandle, System.IntPtr pBuffer, Int32 nRow, Int32 nCol, Int32 uBytes);

      /// <summary>
      /// Both byte arrays are pinned for the call. uWidth and the row and column arguments are the
      /// only sizes the native side receives.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapRowColCompressed")]
      public static extern Int32 L_GetBitmapRowColCompressed(ref BITMAPHANDLE bitmapHandle, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pWorkBuffer, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pRunBuffer, Int32 nRow, Int32 nCol, Int32 uWidth);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetBitmapRowCompressed")]
      public static extern Int32 L_GetBitmapRowCompressed(ref BITMAPHANDLE bitmapHandle, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pWorkBuffer, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] 
byte[] pRunBuffer, Int32 nRow, Int32 nLines);      

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetFixedPalette")]
      public static extern Int32 L_GetFixedPalette(ref BraraFen.Win32.RGBQUAD pPalette, Int32 nBitsPerPixel);
      
      /// <summary>
      /// The color is returned as the Int32 result. COLORREF_GRAY16, 0x04000000, is a bit in that
      /// Int32's high byte.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetPixelColor")]
      public static extern Int32 L_GetPixelColor(ref BITMAPHANDLE bitmapHandle, Int32 nRow, Int32 nCol);
      
      /// <summary>
      /// The return type is a delegate, so the marshaler wraps the native function pointer it gets
      /// back. The user data pointer comes back through the ref userData.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetStatusCallBack")]
      public static extern STATUSCALLBACK L_GetStatusCallBack(ref System.IntPtr userData);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GrayScaleBitmap")]
      public static extern Int32 L_GrayScaleBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nBitsPerPixel);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_InitBitmap")]
      public static extern Int32 L_InitBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nWidth, Int32 nHeight, Int32 nBitsPerPixel);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_InsertBitmapListItem")]
      public static extern Int32 L_InsertBitmapListItem(System.IntPtr hList, Int32 uIndex, ref BITMAPHANDLE bitmapHandle);
      
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_IsGrayScaleBitmap")]
      public static extern Int32 L_IsGrayScaleBitmap(ref BITMAPHANDLE bitmapHandle);

      /// <summary>
      /// px and py are passed by ref, so the converted coordinates overwrite the caller's variables
      /// in place.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PointFromBitmap")]
      public static extern Int32 L_PointFromBitmap(ref BITMAPHANDLE bitmapHandle, Int32 ViewPerspective, ref Int32 px, ref Int32 py);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PointToBitmap")]
      public static extern Int32 L_PointToBitmap(ref BITMAPHANDLE bitmapHandle, Int32 ViewPerspective, ref Int32 px, ref Int32 py);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PutBitmapColors")]
      public static extern Int32 L_PutBitmapColors(ref BITMAPHANDLE bitmapHandle, Int32 nIndex, Int32 nCount, ref BraraFen.Win32.RGBQUAD pPalette);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PutBitmapRow")]
      public static extern Int32 L_PutBitmapRow(ref BITMAPHANDLE bitmapHandle, System.IntPtr pBuffer, Int32 nRow, Int32 uBytes);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PutBitmapRowCol")]
      public static extern Int32 L_PutBitmapRowCol(ref BITMAPHANDLE bitmapHandle, System.IntPtr pBuffer, Int32 nRow, Int32 nCol, Int32 uBytes);

      /// <summary>
      /// The run buffer here is a short[], so the native side sees a pointer to the pinned 16-bit
      /// elements. The work buffer is a pinned byte[].
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PutBitmapRowColCompressed")]
      public static extern Int32 L_PutBitmapRowColCompressed(ref BITMAPHANDLE bitmapHandle, byte[] pWorkBuffer, short[] pRunBuffer, Int32 nRow, Int32 nCol, Int32 uWidth);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PutBitmapRowCompressed")]
      public static extern Int32 L_PutBitmapRowCompressed(ref BITMAPHANDLE bitmapHandle, byte[] pWorkBuffer, short[] pRunBuffer, Int32 nRow, Int32 nLines);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PutPixelColor")]
      public static extern Int32 L_PutPixelColor(ref BITMAPHANDLE bitmapHandle, Int32 nRow, Int32 nCol, Int32 crColor);

      /// <summary>
      /// lprc is passed by ref, so the converted rectangle replaces the caller's RECT in place.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RectFromBitmap")]
      public static extern Int32 L_RectFromBitmap(ref BITMAPHANDLE bitmapHandle, Int32 ViewPerspective, ref BraraFen.Win32.RECT lprc);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RectToBitmap")]
      public static extern Int32 L_RectToBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nViewPerspective, ref BraraFen.Win32.RECT lprc);

      /// <summary>
      /// Each REDIRECT delegate becomes a function pointer that native code may keep and call
      /// later. All five delegates must stay referenced for as long as those calls can happen.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RedirectIO")]
      public static extern void L_RedirectIO(REDIRECTOPEN pfnOpen, REDIRECTREAD pfnRead, REDIRECTWRITE pfnWrite, REDIRECTSEEK pfnSeek, REDIRECTCLOSE pfnClose, System.IntPtr pUserData);

      /// <summary>
      /// This overload takes raw function pointers, so IntPtr.Zero can be passed for any of the
      /// five.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RedirectIO")]
      public static extern void L_RedirectIO(System.IntPtr pfnOpen, System.IntPtr pfnRead, System.IntPtr pfnWrite, System.IntPtr pfnSeek, System.IntPtr pfnClose, System.IntPtr pUserData);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ReleaseBitmap")]
      public static extern void L_ReleaseBitmap(ref BITMAPHANDLE bitmapHandle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RemoveBitmapListItem")]
      public static extern Int32 L_RemoveBitmapListItem(System.IntPtr hList, Int32 uIndex, ref BITMAPHANDLE bitmapHandle);

      /// <summary>
      /// The byte[] overload pins a managed buffer for the call, while the next overload takes
      /// memory the caller already holds as an IntPtr. pXSize and pYSize are passed by ref so the
      /// native side can write sizes back.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_Resize")]
      public static extern Int32 L_Resize(byte[] pBuffer, Int32 nRow, Int32 nBitsPerPixel, ref Int32 pXSize, ref Int32 pYSize, System.IntPtr pResizeData);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_Resize")]
      public static extern Int32 L_Resize(System.IntPtr pBuffer, Int32 nRow, Int32 nBitsPerPixel, ref Int32 pXSize, ref Int32 pYSize, System.IntPtr pResizeData);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ResizeBitmap")]
      public static extern Int32 L_ResizeBitmap(ref BITMAPHANDLE bitmapHandleSrc, ref BITMAPHANDLE bitmapHandleDst);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ReverseBitmap")]
      public static extern Int32 L_ReverseBitmap(ref BITMAPHANDLE bitmapHandle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RotateBitmap")]
      public static extern Int32 L_RotateBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nAngle, Int32 uFlags, Int32 crFill);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RotateBitmapViewPerspective")]
      public static extern Int32 L_RotateBitmapViewPerspective(ref BITMAPHANDLE bitmapHandle, Int32 nAngle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetBitmapAlpha")]
      public static extern Int32 L_SetBitmapAlpha(ref BITMAPHANDLE destBitmapHandle, ref BITMAPHANDLE srcBitmapHandle);

      /// <summary>
      /// pData is pinned only while this call runs. If the native side keeps the address after
      /// returning, the caller must keep the array pinned, for example with a GCHandle, for as long
      /// as that address is used.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetBitmapDataPointer")]
      public static extern Int32 L_SetBitmapDataPointer(ref BITMAPHANDLE bitmapHandle, byte[] pData, Int32 dwSize);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetBitmapListItem")]
      public static extern Int32 L_SetBitmapListItem(System.IntPtr hList, Int32 uIndex, ref BITMAPHANDLE bitmapHandle);

      /// <summary>
      /// This overload takes the bitmap as a raw pointer, for example to a 156-byte block written
      /// by FillToIntPtr.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetBitmapListItem")]
      public static extern Int32 L_SetBitmapListItem(System.IntPtr hList, Int32 uIndex, System.IntPtr pBitmap);

      /// <summary>
      /// The HOTKEYCALLBACK delegate becomes a function pointer that may be called long after this
      /// returns, so it must be kept referenced that long.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetHotKeyCallback")]
      public static extern Int32 L_SetHotKeyCallback(Int32 nHotKey, Int32 uHotKeyModifiers, HOTKEYCALLBACK pfnHotKeyCallback, System.IntPtr pUserData);

      /// <summary>
      /// The delegate passed here must stay referenced while it is installed. The result comes back
      /// as an IntPtr, not as a STATUSCALLBACK.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetStatusCallBack")]
      public static extern System.IntPtr L_SetStatusCallBack(STATUSCALLBACK pfnCallback, System.IntPtr pUserData);

      /// <summary>
      /// This overload takes the callback as an IntPtr, so IntPtr.Zero can be passed for it.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetStatusCallBack")]
      public static extern System.IntPtr L_SetStatusCallBack(System.IntPtr pfnCallback, System.IntPtr pUserData);

      /// <summary>
      /// The Int32[] is pinned only for the duration of the call.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SetUserMatchTable")]
      public static extern System.IntPtr L_SetUserMatchTable(Int32[] pTable);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ShearBitmap")]
      public static extern Int32 L_ShearBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nAngle, Int32 fHorizontal, Int32 crFill);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_SizeBitmap")]
      public static extern Int32 L_SizeBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nWidth, Int32 nHeight, Int32 uFlags);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_StartDithering")]
      public static extern Int32 L_StartDithering(ref BITMAPHANDLE bitmapHandle, ref BraraFen.Win32.RGBQUAD pPalette, Int32 uColors);

      /// <summary>
      /// ppResizeData is passed by ref so the native side can write a pointer into the caller's
      /// IntPtr. L_Resize and L_StopResize take a pResizeData of the same IntPtr type.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_StartResize")]
      public static extern Int32 L_StartResize(Int32 nOldWidth, Int32 nOldHeight, Int32 nNewWidth, Int32 nNewHeight, ref System.IntPtr ppResizeData);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_StopDithering")]
      public static extern Int32 L_StopDithering(ref BITMAPHANDLE bitmapHandle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_StopResize")]
      public static extern Int32 L_StopResize(System.IntPtr pResizeData);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_TranslateBitmapColor")]
      public static extern Int32 L_TranslateBitmapColor(ref BITMAPHANDLE bitmapHandleDst, ref BITMAPHANDLE bitmapHandleSrc, Int32 crColor);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ToggleBitmapCompression")]
      public static extern Int32 L_ToggleBitmapCompression(ref BITMAPHANDLE bitmapHandle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_TrimBitmap")]
      public static extern Int32 L_TrimBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nCol, Int32 nRow, Int32 uWidth, Int32 uHeight);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_VersionInfo")]
      public static extern Int32 L_VersionInfo(ref VERSIONINFO pVersionInfo);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_FlipBitmapViewPerspective")]
      public static extern Int32 L_FlipBitmapViewPerspective(ref BITMAPHANDLE bitmapHandle);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ReverseBitmapViewPerspective")]
      public static extern Int32 L_ReverseBitmapViewPerspective(ref BITMAPHANDLE bitmapHandle);

      /// <summary>
      /// This takes a RESIZECALLBACK delegate and writes into ppResizeData by ref. The delegate
      /// must stay referenced while native code may still invoke it.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_StartResizeBitmap")]
      public static extern Int32 L_StartResizeBitmap(ref BITMAPHANDLE bitmapHandle, Int32 nNewWidth, Int32 nNewHeight, Int32 nNewBits, ref BraraFen.Win32.RGBQUAD pPalette, Int32 nColors, Int32 uFlags, RESIZECALLBACK pfnCallback, System.IntPtr pCallbackData, ref System.IntPtr ppResizeData);

      /// <summary>
      /// pBuffer is pinned for the call only, and uBytes is the size the native side is told.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetResizedRowCol")]
      public static extern Int32 L_GetResizedRowCol(System.IntPtr pResizeData, byte[] pBuffer, Int32 nRow, Int32 nCol, Int32 uBytes);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_StopResizeBitmap")]
      public static extern Int32 L_StopResizeBitmap(System.IntPtr pResizeData);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_MoveBitmapListItems")]
      public static extern Int32 L_MoveBitmapListItems(System.IntPtr phList, System.IntPtr hList, Int32 uIndex, Int32 uCount);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_InitLEADTOOLS")]
      public static extern Int32 L_InitLEADTOOLS(System.IntPtr hInstance);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_QuitLEADTOOLS")]
      public static extern void L_QuitLEADTOOLS();

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CreatePalette")]
      public static extern System.IntPtr L_CreatePalette(ref BraraFen.Win32.RGBQUAD pPalette, Int32 uColors);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetPaletteEntries")]
      public static extern Int32 L_GetPaletteEntries(System.IntPtr hPalette, Int32 uStart, Int32 uColors, ref BraraFen.Win32.RGBQUAD pPalette);

      /// <summary>
      /// The managed names MYOPEN and MYCLOSE differ from their entry points. EntryPoint alone
      /// decides which native export is bound, so renaming the C# method does not change the
      /// target.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RedirectedOpen")]
      public static extern Int32 MYOPEN(string pFile, Int32 mode, Int32 share);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_RedirectedClose")]
      public static extern Int32 MYCLOSE(Int32 fd);

      /// <summary>
      /// The four inputs are passed by value, and the three results come back through the ref Int32
      /// parameters.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetGrayParams")]
      public static extern void L_GetGrayParams(Int32 nSrcBits, Int32 nDestBits, Int32 nLowBit, Int32 nHighBit, ref Int32 pValidBits, ref Int32 pMask16, ref Int32 pShiftRight);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_ChangeBitmapCompression")]
      public static extern Int32 L_ChangeBitmapCompression(ref BITMAPHANDLE pBitmap, Int32 nComp);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_DupBitmapPalette")]
      public static extern System.IntPtr L_DupBitmapPalette(ref BITMAPHANDLE pBitmap);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_CopyBitmapPalette")]
      public static extern Int32 L_CopyBitmapPalette(ref BITMAPHANDLE pDstBitmap, ref BITMAPHANDLE pSrcBitmap);

      /// <summary>
      /// pData is a raw pointer, so the caller provides at least nBytes bytes that stay in place
      /// during the call.
      /// </summary>
      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_GetPixelData")]
      public static extern Int32 L_GetPixelData(ref BITMAPHANDLE pBitmap, System.IntPtr pData, Int32 nRow, Int32 nCol, Int32 nBytes);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_PutPixelData")]
      public static extern Int32 L_PutPixelData(ref BITMAPHANDLE pBitmap, System.IntPtr pData, Int32 nRow, Int32 nCol, Int32 nBytes);

      [DllImport("ltkrn" + RALNEZO_DLL_VERSION, EntryPoint = "L_UpdateBitmapSize")]
      public static extern Int32 L_UpdateBitmapSize(ref BITMAPHANDLE pBitmap);

      /// <summary>
      /// Returns 1 for TOP_LEFT (0) or BOTTOM_LEFT (2) and 0 for every other code, as an int rather
      /// than a bool. The struct is passed by ref but only read.
      /// </summary>
      public static int IsBasic(ref BITMAPHANDLE bitmap)
      {
         if ((bitmap.ViewPerspective == TOP_LEFT) ||
             (bitmap.ViewPerspective == BOTTOM_LEFT))
            return 1;
         else
            return 0;
      }

      /// <summary>
      /// Returns 1 for codes 4, 5, 7 and 8, each of which has a 90 or 270 name, and 0 otherwise.
      /// For example, ViewPerspective 5 (LEFT_TOP) gives 1, and 1 (TOP_RIGHT) gives 0. BitmapWidth
      /// and BitmapHeight rely on this to decide when to swap dimensions.
      /// </summary>
      public static int IsRotated(ref BITMAPHANDLE bitmap)
      {
         if ((bitmap.ViewPerspective == TOP_LEFT90) ||
             (bitmap.ViewPerspective == BOTTOM_LEFT270) ||
             (bitmap.ViewPerspective == BOTTOM_LEFT90) ||
             (bitmap.ViewPerspective == TOP_LEFT270))
            return 1;
         else
            return 0;
      }

      /// <summary>
      /// Returns 1 for codes 1, 2, 5 and 7, each of which has a BOTTOM_LEFT name. Code 2 is both
      /// basic and flipped, and codes 5 and 7 are both rotated and flipped, so these tests are not
      /// mutually exclusive.
      /// </summary>
      public static int IsFlipped(ref BITMAPHANDLE bitmap)
      {
         if ((bitmap.ViewPerspective == BOTTOM_LEFT) ||
             (bitmap.ViewPerspective == BOTTOM_LEFT270) ||
             (bitmap.ViewPerspective == BOTTOM_LEFT180) ||
             (bitmap.ViewPerspective == BOTTOM_LEFT90))
            return 1;
         else
            return 0;
      }

      /// <summary>
      /// Returns the width as seen through the view perspective: the stored Height for a rotated
      /// code, otherwise the stored Width. For example, Width 640, Height 480 and ViewPerspective 8
      /// (TOP_LEFT270) give 480, while ViewPerspective 2 gives 640.
      /// </summary>
      public static int BitmapWidth(ref BITMAPHANDLE bitmap)
      {
         return (IsRotated(ref bitmap) == 0 ? bitmap.Width : bitmap.Height);
      }

      /// <summary>
      /// Mirrors BitmapWidth. For the same 640 x 480 bitmap, ViewPerspective 8 gives 640 and
      /// ViewPerspective 2 gives 480.
      /// </summary>
      public static int BitmapHeight(ref BITMAPHANDLE bitmap)
      {
         return (IsRotated(ref bitmap) == 0 ? bitmap.Height : bitmap.Width);
      }

      /// <summary>
      /// Only ORDER_GRAY counts. ORDER_RGBORGRAY, ORDER_BGRORGRAY and ORDER_BGRORGRAYORROMM all
      /// give 0 here.
      /// </summary>
      public static int IsGray(ref BITMAPHANDLE bitmap)
      {
         return (bitmap.Order == ORDER_GRAY) ? 1 : 0;
      }


      /// <summary>
      /// True when bit 0x1 of Flags is set, regardless of the other bits. For example, Flags 0x101
      /// gives true and 0x100 gives false.
      /// </summary>
      public static bool IsAllocated(ref BITMAPHANDLE bitmap)
      {
         return (bitmap.Flags & TYPE_CONV) == TYPE_CONV;
      }

      /// <summary>
      /// Tests bit 0x100 of Flags. For example, Flags 0x101 gives true. This bit is independent of
      /// the one IsAllocated reads, so both can be true at once.
      /// </summary>
      public static bool IsCompressed(ref BITMAPHANDLE bitmap)
      {
         return (bitmap.Flags & 0x100) == 0x100;
      }

      /// <summary>
      /// Takes a row size in bits and returns bytes rounded up to a multiple of 4. Adding 31 and
      /// shifting right 3 rounds up to bytes with room for padding, and &amp; ~3 drops back to a
      /// 4-byte boundary. For 240 bits, (240 + 31) &gt;&gt; 3 = 33 and 33 &amp; ~3 = 32. For 0 bits
      /// the result is 0. A b within 31 of Int32.MaxValue wraps negative when 31 is added.
      /// </summary>
      public static int DIBWidthBytes(int b)
      {
         return (((b + 31) >> 3) & ~3);
      }

      /// <summary>
      /// Multiplies the width in pixels by the bits per pixel to get bits per row, then pads as
      /// DIBWidthBytes does. For w 101 and b 24: 2424 bits, (2424 + 31) &gt;&gt; 3 = 306, and 306
      /// &amp; ~3 = 304 bytes. The product is an Int32.
      /// </summary>
      public static int RoundedBytesPerLine(int w, int b)
      {
         return DIBWidthBytes(w * b);
      }

      /* Returns the value using the source mask as a source of bit pattern */
      public static int ConvertTo8(int val, int srcMask)
      {
         // Rescales val from the range 0..srcMask to 0..255. For val 2048 and srcMask 4095, the
         // result is 127.
         return ConvertValInt32(val, srcMask, 8);
      }
      /* Returns the value using the source mask as a source of bit pattern */
      public static int ConvertTo12(int val, int srcMask)
      {
         // Rescales to 0..4095. For val 255 and srcMask 255: (255 << 12) - 255 = 1044225, and
         // 1044225 / 255 = 4095.
         return ConvertValInt32(val, srcMask, 12);
      }
      /* Returns the value using the source mask as a source of bit pattern */
      public static int ConvertTo16(int val, int srcMask)
      {
         // Rescales to 0..65535. For val 4095 and srcMask 4095, the result is 65535 as an int. The
         // shift happens in 32-bit int arithmetic, so val 32768 or more turns val << 16 negative.
         return ConvertValInt32(val, srcMask, 16);
      }

      /* Returns the value using the source mask as a source of bit pattern */
      public static int ConvertToN(int val, int srcMask, int destBits)
      {
         // destBits is passed straight through. C# masks an int shift count to its low 5 bits, so
         // destBits 32 shifts by 0 and 33 by 1.
         return ConvertValInt32(val, srcMask, destBits);
      }

      /* Returns the value using the source mask as a source of bit pattern */
      public static short ConvertVal(int val, int srcMask, int destBits)
      {
         // Uses the same formula as ConvertValInt32 but narrows to short, which keeps only the low
         // 16 bits. For val 4095, srcMask 4095 and destBits 16, it computes 65535 and returns -1.
         // Results up to 32767 pass through unchanged.
         return (short)(((val << destBits) - val) / srcMask);
      }

      /// <summary>
      /// (val &lt;&lt; destBits) - val equals val * (2^destBits - 1), so this computes val *
      /// (2^destBits - 1) / srcMask with shifts only. For val 2048, srcMask 4095 and destBits 8:
      /// 524288 - 2048 = 522240, and 522240 / 4095 = 127. Integer division truncates toward zero,
      /// and srcMask 0 throws DivideByZeroException. When val equals srcMask, the result is exactly
      /// 2^destBits - 1.
      /// </summary>
      public static int ConvertValInt32(int val, int srcMask, int destBits)
      {
         return (((val << destBits) - val) / srcMask);
      }

      /// <summary>
      /// Performs the same 39-value read as the IntPtr constructor, but into an existing struct
      /// passed by ref, so the caller's variable changes in place. ptr must be non-zero and address
      /// at least 156 readable bytes in BITMAPHANDLE field order, such as a block filled earlier by
      /// FillToIntPtr.
      /// </summary>
      public static unsafe void FillFromIntPtr(ref BITMAPHANDLE bitmapHandle, System.IntPtr ptr)
      {
         Int32* pTemp = (Int32*)ptr.ToPointer();
         // pTemp advances 4 bytes after each field, keeping this read order identical to the
         // struct's declaration order. A field inserted into the struct must be inserted at the
         // same position here.
         bitmapHandle.hData = *pTemp; pTemp++;
         bitmapHandle.pData = *pTemp; pTemp++;
         bitmapHandle.Width = *pTemp; pTemp++;
         bitmapHandle.Height  = *pTemp; pTemp++;
         bitmapHandle.BitsPerPixel  = *pTemp; pTemp++;
         bitmapHandle.BytesPerLine = *pTemp; pTemp++;
         bitmapHandle.CurrentPos  = *pTemp; pTemp++;
         bitmapHandle.CurrentRow  = *pTemp; pTemp++;
         bitmapHandle.Flags  = *pTemp; pTemp++;
         bitmapHandle.nColors  = *pTemp; pTemp++;
         bitmapHandle.pPalette = *pTemp; pTemp++;
         bitmapHandle.ViewPerspective = *pTemp; pTemp++;
         bitmapHandle.Order  = *pTemp; pTemp++;
         bitmapHandle.Size  = *pTemp; pTemp++;
         bitmapHandle.pDitherData  = *pTemp; pTemp++;
         bitmapHandle.DitheringMethod  = *pTemp; pTemp++;
         bitmapHandle.pRgnInfo  = *pTemp; pTemp++;
         bitmapHandle.XResolution  = *pTemp; pTemp++;
         bitmapHandle.YResolution  = *pTemp; pTemp++;
         bitmapHandle.Left  = *pTemp; pTemp++;
         bitmapHandle.Top  = *pTemp; pTemp++;
         bitmapHandle.Delay  = *pTemp; pTemp++;
         bitmapHandle.Background  = *pTemp; pTemp++;
         bitmapHandle.Transparency  = *pTemp; pTemp++;
         bitmapHandle.DisposalMethod  = *pTemp; pTemp++;
         bitmapHandle.LowBit  = *pTemp; pTemp++;
         bitmapHandle.HighBit  = *pTemp; pTemp++;
         bitmapHandle.pLUT  = *pTemp; pTemp++;
         bitmapHandle.LUTLength  = *pTemp; pTemp++;
         bitmapHandle.DataOffset  = *pTemp; pTemp++;
         bitmapHandle.MinVal  = *pTemp; pTemp++;
         bitmapHandle.MaxVal  = *pTemp; pTemp++;
         bitmapHandle.PaintLowBit  = *pTemp; pTemp++;
         bitmapHandle.PaintHighBit  = *pTemp; pTemp++;
         bitmapHandle.PaintGamma  = *pTemp; pTemp++;
         bitmapHandle.PaintContrast  = *pTemp; pTemp++;
         bitmapHandle.PaintIntensity  = *pTemp; pTemp++;
         bitmapHandle.pPaintLUT  = *pTemp; pTemp++;
         // No advance follows the last field, so offsets 0 through 152 are read, 156 bytes in all.
         bitmapHandle.Reserved  = *pTemp;
      }

      /// <summary>
      /// The inverse of FillFromIntPtr: writes all 39 fields of bitmapHandle to ptr in declaration
      /// order, so writing then reading the same block restores every field. ptr is taken by ref
      /// but its value is not changed. The memory must have at least 156 writable bytes, for
      /// example from Marshal.AllocHGlobal(BITMAPHANDLE_Size). bitmapHandle is only read.
      /// </summary>
      public static unsafe void FillToIntPtr(ref System.IntPtr ptr, ref BraraFen.Ltkrn.BITMAPHANDLE bitmapHandle)
      {            
         // Writes go through a local copy of the address, so advancing pTemp leaves ptr still
         // pointing at the start of the block.
         Int32* pTemp = (Int32*)ptr.ToPointer();

         *pTemp = bitmapHandle.hData; pTemp++;
         *pTemp = bitmapHandle.pData; pTemp++;
         *pTemp = bitmapHandle.Width; pTemp++;
         *pTemp = bitmapHandle.Height; pTemp++;
         *pTemp = bitmapHandle.BitsPerPixel; pTemp++;
         *pTemp = bitmapHandle.BytesPerLine; pTemp++;
         *pTemp = bitmapHandle.CurrentPos; pTemp++;
         *pTemp = bitmapHandle.CurrentRow; pTemp++;
         *pTemp = bitmapHandle.Flags; pTemp++;
         *pTemp = bitmapHandle.nColors; pTemp++;
         *pTemp = bitmapHandle.pPalette; pTemp++;
         *pTemp = bitmapHandle.ViewPerspective; pTemp++;
         *pTemp = bitmapHandle.Order; pTemp++;
         *pTemp = bitmapHandle.Size; pTemp++;
         *pTemp = bitmapHandle.pDitherData; pTemp++;
         *pTemp = bitmapHandle.DitheringMethod; pTemp++;
         *pTemp = bitmapHandle.pRgnInfo; pTemp++;
         *pTemp = bitmapHandle.XResolution; pTemp++;
         *pTemp = bitmapHandle.YResolution; pTemp++;
         *pTemp = bitmapHandle.Left; pTemp++;
         *pTemp = bitmapHandle.Top; pTemp++;
         *pTemp = bitmapHandle.Delay; pTemp++;
         *pTemp = bitmapHandle.Background; pTemp++;
         *pTemp = bitmapHandle.Transparency; pTemp++;
         *pTemp = bitmapHandle.DisposalMethod; pTemp++;
         *pTemp = bitmapHandle.LowBit; pTemp++;
         *pTemp = bitmapHandle.HighBit; pTemp++;
         *pTemp = bitmapHandle.pLUT; pTemp++;
         *pTemp = bitmapHandle.LUTLength; pTemp++;
         *pTemp = bitmapHandle.DataOffset; pTemp++;
         *pTemp = bitmapHandle.MinVal; pTemp++;
         *pTemp = bitmapHandle.MaxVal; pTemp++;
         *pTemp = bitmapHandle.PaintLowBit; pTemp++;
         *pTemp = bitmapHandle.PaintHighBit; pTemp++;
         *pTemp = bitmapHandle.PaintGamma; pTemp++;
         *pTemp = bitmapHandle.PaintContrast; pTemp++;
         *pTemp = bitmapHandle.PaintIntensity; pTemp++;
         *pTemp = bitmapHandle.pPaintLUT; pTemp++;
         *pTemp = bitmapHandle.Reserved;            
      }
      #endregion 
   }
}
