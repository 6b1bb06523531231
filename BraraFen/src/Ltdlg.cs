/*
 * Declares, as one part of the partial class Ltdlg, the integer constants and the P/Invoke entry
 * points for the dialog functions exported by ltdlg13n.dll. Each extern method takes an owner
 * window handle and, in most cases, a bitmap handle and a parameter structure, all passed by ref.
 * Data therefore flows both ways: the caller fills the structure and flag word, and the native
 * code can change the structure and bitmap before returning an int status. The constants supply
 * those flag words, selector values, help identifiers and structure byte counts, and optional
 * delegates give the native side a way back into managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraFen
{
   public partial class Ltdlg
   {
      /// <summary>
      /// 260 matches the Windows MAX_PATH character count, so a buffer sized by it holds a path of
      /// at most 259 characters plus the terminating null character.
      /// </summary>
      public const int L_MAXPATH = 260;
      /// <summary>
      /// A fixed byte count rather than a value computed at run time, so it has to be changed by
      /// hand if the matching native layout changes.
      /// </summary>
      public const int FILEOPENPARM_Size = 296;
      
      /// <summary>
      /// The SAVE_ values are consecutive numbers 0 to 3, not single bits, so exactly one of them
      /// is chosen. ORing them gives a different member: SAVE_APPEND | SAVE_REPLACE is 1 | 2 = 3,
      /// which reads back as SAVE_INSERT.
      /// </summary>
      public const int SAVE_OVERWRITE = 0;
      public const int SAVE_APPEND = 1;
      public const int SAVE_REPLACE = 2;
      public const int SAVE_INSERT = 3;

      /// <summary>
      /// The _Size constants from here to HISTOEQUALIZEDLGPARM_Size are fixed byte counts. Several
      /// of them are odd or not multiples of four, such as JPGIMAGEOPTIMIZERDLGPARM_Size 17,
      /// CONTOURFILTERDLGPARM_Size 18 and ADDFRAMEDLGPARM_Size 21. Marshal.SizeOf of a sequential
      /// struct that holds any four-byte field always yields a multiple of four, so these values
      /// cannot be replaced by such a computation without changing them.
      /// </summary>
      public const int FILESAVEPARM_Size = 320;
      public const int FILESAVEFORMAT_Size = 12;
      public const int EFXDLGPARM_Size = 36;
      public const int GETNOISEDLGPARM_Size = 12;
      public const int GETCHANGEDLGPARM_Size = 12;
      public const int HALFTONEDLGPARM_Size = 12;
      public const int CANVASRESIZEDLGPARM_Size = 48;
      public const int COLORRESDLGPARM_Size = 16;
      public const int COMBINEDLGPARM_Size = 48;
      public const int GETANGLEDLGPARM_Size = 20;
      public const int AUTOTRIMDLGPARM_Size = 8;
      public const int GETSIZEDLGPARM_Size = 32;
      public const int PICTURIZEDLGPARM_Size = 20;
      public const int PALETTEEDITORDLGPARM_Size = 8;
      public const int PNGIMAGEOPTIMIZERDLGPARM_Size = 36;
      public const int GIFIMAGEOPTIMIZERDLGPARM_Size = 40;
      public const int JPGIMAGEOPTIMIZERDLGPARM_Size = 17;
      public const int FILEASSOCIATIONSDLGPARM_Size = 8;
      public const int NEWDLGPARM_Size = 28;
      public const int GETEMBOSSDLGPARM_Size = 12;
      public const int GETFILTERDLGPARM_Size = 16;
      public const int GETGAMMADLGPARM_Size = 20;
      public const int GETRANGEDLGPARM_Size = 12;
      public const int CONTOURFILTERDLGPARM_Size = 18;
      public const int FEATHERSELECTIONDLGPARM_Size = 20;
      public const int DLGBITMAPLISTITEM_Size = 12;
      public const int DLGBITMAPLIST_Size = 12;
      public const int UNDERLAYDLGPARM_Size = 12;
      public const int ADDBORDERDLGPARM_Size = 12;
      public const int ADDFRAMEDLGPARM_Size = 21;
      public const int SHAPEDLGPARM_Size = 80;
      public const int TEXTDLGPARM_Size = 56;
      public const int GRADDLGPARM_Size = 20;
      public const int TRANSDLGPARM_Size = 52;
      public const int GETDIRECTORYDLGPARM_Size = 24;
      public const int WINDOWLEVELDLGPARM_Size = 36;
      public const int COLORDLGPARM_Size = 20;
      public const int COLOREDGRAYDLGPARM_Size = 28;
      public const int GAUSSIANFILTERDLGPARM_Size = 8;
      public const int UNSHARPMASKDLGPARM_Size = 20;
      public const int ANTIALIASDLGPARM_Size = 16;
      public const int EDGEDETECTORDLGPARM_Size = 12;
      public const int REMOVEREDEYEDLGPARM_Size = 16;
      public const int MOTIONBLURDLGPARM_Size = 16;
      public const int GRAYSCALEDLGPARM_Size = 8;
      public const int SWAPCOLORSDLGPARM_Size = 8;
      public const int HISTOEQUALIZEDLGPARM_Size = 8;

      /// <summary>
      /// The DLG_HELP_ identifiers are distinct, consecutive values from 1 through 48, with one per
      /// dialog and no gaps or repeats. They are compared by equality and never combined as bits,
      /// so a new identifier would take 49 to keep every existing value unique.
      /// </summary>
      public const int DLG_HELP_FILEOPEN = 1;
      public const int DLG_HELP_FILESAVE = 2;
      public const int DLG_HELP_COLORRES = 3;
      public const int DLG_HELP_GETANGLE = 4;
      public const int DLG_HELP_GETSIZE = 5;
      public const int DLG_HELP_GETFILTER = 6;
      public const int DLG_HELP_GETCHANGE = 7;
      public const int DLG_HELP_GETRANGE = 8;
      public const int DLG_HELP_GETGAMMA = 9;
      public const int DLG_HELP_GETNOISE = 10;
      public const int DLG_HELP_GETEMBOSS = 11;
      public const int DLG_HELP_WINDOWLEVEL = 12;
      public const int DLG_HELP_GETEFFECT = 13;
      public const int DLG_HELP_GETSHAPE = 14;
      public const int DLG_HELP_GETTEXT = 15;
      public const int DLG_HELP_GETGRADIENT = 16;
      public const int DLG_HELP_GETTRANSITION = 17;
      public const int DLG_HELP_GETDIR = 18;
      public const int DLG_HELP_GETRES = 19;
      public const int DLG_HELP_CONTOUR = 20;
      public const int DLG_HELP_HALFTONE = 21;
      public const int DLG_HELP_COLOR = 22;
      public const int DLG_HELP_PDF = 23;
      public const int DLG_HELP_CANVASRESIZE = 24;
      public const int DLG_HELP_FRAME = 25;
      public const int DLG_HELP_COMBINE = 26;
      public const int DLG_HELP_FEATHER = 27;
      public const int DLG_HELP_ASSOCIATION = 28;
      public const int DLG_HELP_GIFOPTIMIZER = 29;
      public const int DLG_HELP_ADDBORDER = 30;
      public const int DLG_HELP_IMAGEMAPPER = 31;
      public const int DLG_HELP_JEPGOPTIMIZER = 32;
      public const int DLG_HELP_NEW = 33;
      public const int DLG_HELP_PNGOPTIMIZER = 34;
      public const int DLG_HELP_PALEDITE = 35;
      public const int DLG_HELP_PICTURIZE = 36;
      public const int DLG_HELP_UNDERLAY = 37;
      public const int DLG_HELP_AUTOTRIM = 38;
      public const int DLG_HELP_COLOREDGRAY = 39;
      public const int DLG_HELP_GAUSSIANFILTER = 40;
      public const int DLG_HELP_UNSHARPMASK = 41;
      public const int DLG_HELP_ANTIALIAS = 42;
      public const int DLG_HELP_EDGEDETECTOR = 43;
      public const int DLG_HELP_REMOVEREDEYE = 44;
      public const int DLG_HELP_MOTIONBLUR = 45;
      public const int DLG_HELP_GRAYSCALE = 46;
      public const int DLG_HELP_SWAPCOLORS = 47;
      public const int DLG_HELP_HISTOEQUALIZE = 48;

      /// <summary>
      /// The DLG_FO_ values are single-bit masks that are combined with |. For example,
      /// DLG_FO_MULTIPAGE | DLG_FO_SHOWPREVIEW is 0x04 | 0x40 = 0x44. A bit is tested with (flags
      /// &amp; mask) != 0. Bit 0x100 is left unassigned in this sequence.
      /// </summary>
      public const int DLG_FO_AUTOPROCESS = 0x00000001;
      public const int DLG_FO_PROGRESSIVE = 0x00000002;
      public const int DLG_FO_MULTIPAGE = 0x00000004;
      public const int DLG_FO_LOADROTATED = 0x00000008;
      public const int DLG_FO_LOADCOMPRESSED = 0x00000010;
      public const int DLG_FO_FILEINFO = 0x00000020;
      public const int DLG_FO_SHOWPREVIEW = 0x00000040;
      public const int DLG_FO_SHOWSTAMP = 0x00000080;
      public const int DLG_FO_DELPAGE = 0x00000200;
      public const int DLG_FO_RESDLG = 0x00000400;
      public const int DLG_FO_NOFILEMUSTEXIST = 0x00000800;
      public const int DLG_FO_NOPATHMUSTEXIST = 0x00001000;
      /// <summary>
      /// This value uses a different prefix, but its bit 0x2000 continues the DLG_FO_ sequence
      /// without colliding with any of them, so it can share the same flag word.
      /// </summary>
      public const int DLG_GETRES_95CONTEXTHELP = 0x00002000;
      public const int DLG_FO_FILEINFO_TOTALPAGES = 0x00004000;
      public const int DLG_FO_FILEINFO_PDFDLG = 0x00008000;
      public const int DLG_FO_ENABLESIZING = 0x00010000;

      /// <summary>
      /// The DLG_FS_ save-option bits run from 0x01 to 0x10, then jump to 0x100 for
      /// DLG_FS_ENABLESIZING. Bits 0x20 to 0x80 are not assigned here.
      /// </summary>
      public const int DLG_FS_AUTOPROCESS = 0x00000001;
      public const int DLG_FS_PROGRESSIVE = 0x00000002;
      public const int DLG_FS_MULTIPAGE = 0x00000004;
      public const int DLG_FS_STAMP = 0x00000008 ;
      public const int DLG_FS_QFACTOR = 0x00000010;
      public const int DLG_FS_ENABLESIZING = 0x00000100;

      /// <summary>
      /// Sub-format values restart at 0x1 for every format group. A DLG_FS_SUB_ value therefore
      /// only has meaning together with the format it belongs to: DLG_FS_SUB_CMP_NONPROGRESSIVE,
      /// DLG_FS_SUB_JPEG24_YUV_444, DLG_FS_SUB_TIFF1_CCITT and DLG_FS_SUB_BMP_UNCOMPRESSED are all
      /// equal to 1. Within a single group, each member has its own bit.
      /// </summary>
      public const int DLG_FS_SUB_CMP_NONPROGRESSIVE = 0x00000001;
      public const int DLG_FS_SUB_CMP_PROGRESSIVE = 0x00000002;
      
      /// <summary>
      /// The seven 24-bit JPEG sub-formats take bits 0x01 through 0x40. The lossless variant has
      /// the highest bit, after the three YUV and three progressive sampling choices.
      /// </summary>
      public const int DLG_FS_SUB_JPEG24_YUV_444 = 0x00000001;	
      public const int DLG_FS_SUB_JPEG24_YUV_422 = 0x00000002;
      public const int DLG_FS_SUB_JPEG24_YUV_411 = 0x00000004;
      public const int DLG_FS_SUB_JPEG24_PROG_444 = 0x00000008;
      public const int DLG_FS_SUB_JPEG24_PROG_422 = 0x00000010;
      public const int DLG_FS_SUB_JPEG24_PROG_411 = 0x00000020;
      public const int DLG_FS_SUB_JPEG24_LOSSLESS = 0x00000040;
      /// <summary>
      /// A new group starts here and the count goes back to 1. DLG_FS_SUB_JPEG12_YUV_400 therefore
      /// equals DLG_FS_SUB_JPEG24_YUV_444, and the two can only be told apart by the group in use.
      /// </summary>
      public const int DLG_FS_SUB_JPEG12_YUV_400 = 0x00000001;
      public const int DLG_FS_SUB_JPEG12_LOSSLESS = 0x00000002;
      public const int DLG_FS_SUB_JPEG8_YUV_400 = 0x00000001;
      public const int DLG_FS_SUB_JPEG8_PROG_400 = 0x00000002;
      public const int DLG_FS_SUB_JPEG8_LOSSLESS = 0x00000004;
      public const int DLG_FS_SUB_J2K_STREAM = 0x00000001;
      public const int DLG_FS_SUB_J2K_JP2 = 0x00000002;
      public const int DLG_FS_SUB_DICOM8_GRAY = 0x00000001;
      public const int DLG_FS_SUB_DICOM8_COLOR = 0x00000002;
      public const int DLG_FS_SUB_DICOM_RLE_GRAY = 0x00000001;
      public const int DLG_FS_SUB_DICOM_RLE_COLOR = 0x00000002;
      public const int DLG_FS_SUB_DICOM_JPEG_GRAY = 0x00000004;
      public const int DLG_FS_SUB_DICOM_LOSSLESSJPEG_GRAY = 0x00000008;
      public const int DLG_FS_SUB_DICOM_JPEG_COLOR = 0x00000010;
      public const int DLG_FS_SUB_DICOM_LOSSLESSJPEG_COLOR = 0x00000020;
      public const int DLG_FS_SUB_FAX_G3_1D = 0x00000001;
      public const int DLG_FS_SUB_FAX_G3_2D = 0x00000002;
      public const int DLG_FS_SUB_FAX_G4 = 0x00000004;
      public const int DLG_FS_SUB_EXIF_UNCOMPRESSEDRGB = 0x00000001;
      public const int DLG_FS_SUB_EXIF_UNCOMPRESSEDYCC = 0x00000002;
      public const int DLG_FS_SUB_EXIF_JPEG_411 = 0x00000004;
      public const int DLG_FS_SUB_EXIF_JPEG_422 = 0x00000008;
      public const int DLG_FS_SUB_FPX_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_FPX_SINGLECOLOR = 0x00000002;
      public const int DLG_FS_SUB_FPX_DEFQFACTOR = 0x00000004;
      public const int DLG_FS_SUB_FPX_SPECQFACTOR = 0x00000008;
      public const int DLG_FS_SUB_GIF_INTERLACED89A = 0x00000001;
      public const int DLG_FS_SUB_GIF_NONINTERLACED89A = 0x00000002;
      public const int DLG_FS_SUB_OS2_VER1 = 0x00000001;
      public const int DLG_FS_SUB_OS2_VER2 = 0x00000002;	
      /// <summary>
      /// The 1-bit TIFF group has seven members, 0x01 through 0x40. Like every other sub-format
      /// group, it reuses bits that other groups also assign.
      /// </summary>
      public const int DLG_FS_SUB_TIFF1_CCITT = 0x00000001;
      public const int DLG_FS_SUB_TIFF1_CCITT_G3_1D = 0x00000002;
      public const int DLG_FS_SUB_TIFF1_CCITT_G3_2D = 0x00000004;
      public const int DLG_FS_SUB_TIFF1_CCITT_G4 = 0x00000008;
      public const int DLG_FS_SUB_TIFF1_UNCOMPRESSEDRGB = 0x00000010;
      public const int DLG_FS_SUB_TIFF1_RLERGB = 0x00000020;
      public const int DLG_FS_SUB_TIFF1_LZWRGB = 0x00000040;
      public const int DLG_FS_SUB_TIFFOTHER_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_TIFFOTHER_RLE = 0x00000002;
      public const int DLG_FS_SUB_TIFFOTHER_LZW = 0x00000004;
      public const int DLG_FS_SUB_TIFF8_UNCOMPRESSEDRGB = 0x00000001;
      public const int DLG_FS_SUB_TIFF8_RLERGB = 0x00000002;
      public const int DLG_FS_SUB_TIFF8_JPEG_GRAY_YCC = 0x00000004;
      public const int DLG_FS_SUB_TIFF8_LOSSLESSJPEG = 0x00000008;
      public const int DLG_FS_SUB_TIFF8_LZWRGB = 0x00000010;
      public const int DLG_FS_SUB_TIFF8_JBIG = 0x00000020;
      public const int DLG_FS_SUB_TIFF8_CMP = 0x00000040;
      public const int DLG_FS_SUB_TIFF8_J2K = 0x00000080;
      public const int DLG_FS_SUB_TIFF8_CMW = 0x00000100;
      /// <summary>
      /// The TIFF groups for different bit depths assign the same compression name to different
      /// bits. For example, LZW is 0x10 for 12-bit, 0x08 for 16-bit and 0x0400 (LZWRGB) for 24-bit.
      /// A value copied from one depth's group is wrong for another depth.
      /// </summary>
      public const int DLG_FS_SUB_TIFF12_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_TIFF12_RLE = 0x00000002;
      public const int DLG_FS_SUB_TIFF12_LOSSLESSJPEG = 0x00000004;
      public const int DLG_FS_SUB_TIFF12_JPEG_GRAY_YCC = 0x00000008;
      public const int DLG_FS_SUB_TIFF12_LZW = 0x00000010;
      public const int DLG_FS_SUB_TIFF12_J2K = 0x00000020;
      public const int DLG_FS_SUB_TIFF12_CMW = 0x00000040;
      public const int DLG_FS_SUB_TIFF16_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_TIFF16_RLE = 0x00000002;
      public const int DLG_FS_SUB_TIFF16_LOSSLESSJPEG = 0x00000004;
      public const int DLG_FS_SUB_TIFF16_LZW = 0x00000008;
      public const int DLG_FS_SUB_TIFF16_J2K = 0x00000010;
      public const int DLG_FS_SUB_TIFF16_CMW = 0x00000020;
      /// <summary>
      /// This is the widest sub-format group, with seventeen members from 0x1 up to 0x10000
      /// (DLG_FS_SUB_TIFF24_CMW). It still fits easily in the 32-bit int.
      /// </summary>
      public const int DLG_FS_SUB_TIFF24_UNCOMPRESSEDRGB = 0x00000001;
      public const int DLG_FS_SUB_TIFF24_UNCOMPRESSEDCMYK = 0x00000002;
      public const int DLG_FS_SUB_TIFF24_UNCOMPRESSEDYCC = 0x00000004;
      public const int DLG_FS_SUB_TIFF24_RLERGB = 0x00000008;
      public const int DLG_FS_SUB_TIFF24_RLECMYK = 0x00000010;
      public const int DLG_FS_SUB_TIFF24_RLEYCC = 0x00000020;
      public const int DLG_FS_SUB_TIFF24_JPEG_YCC_444 = 0x00000040;
      public const int DLG_FS_SUB_TIFF24_JPEG_YCC_422 = 0x00000080;
      public const int DLG_FS_SUB_TIFF24_JPEG_YCC_411 = 0x00000100;
      public const int DLG_FS_SUB_TIFF24_LOSSLESSJPEG = 0x00000200;
      public const int DLG_FS_SUB_TIFF24_LZWRGB = 0x00000400;
      public const int DLG_FS_SUB_TIFF24_LZWCMYK = 0x00000800;
      public const int DLG_FS_SUB_TIFF24_LZWYCC = 0x00001000;
      public const int DLG_FS_SUB_TIFF24_CMP_NONPROGRESSIVE = 0x00002000;
      public const int DLG_FS_SUB_TIFF24_CMP_PROGRESSIVE = 0x00004000;
      public const int DLG_FS_SUB_TIFF24_J2K = 0x00008000;
      public const int DLG_FS_SUB_TIFF24_CMW = 0x00010000;
      public const int DLG_FS_SUB_TIFF32_UNCOMPRESSEDRGB = 0x00000001;
      public const int DLG_FS_SUB_TIFF32_UNCOMPRESSEDCMYK = 0x00000002;
      public const int DLG_FS_SUB_TIFF32_RLERGB = 0x00000004;
      public const int DLG_FS_SUB_TIFF32_RLECMYK = 0x00000008;
      public const int DLG_FS_SUB_TIFF32_LZWRGB = 0x00000010;
      public const int DLG_FS_SUB_TIFF32_LZWCMYK = 0x00000020;
      public const int DLG_FS_SUB_TIFF48_UNCOMPRESSEDRGB = 0x00000001;
      public const int DLG_FS_SUB_TIFF48_LZWRGB = 0x00000002;
      public const int DLG_FS_SUB_TIFF64_UNCOMPRESSEDRGB = 0x00000001;
      public const int DLG_FS_SUB_TIFF64_LZWRGB = 0x00000002;
      public const int DLG_FS_SUB_BMP_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_BMP_RLECOMPRESSED = 0x00000002;
      public const int DLG_FS_SUB_WFX_CCITT_G3_1D = 0x00000001;
      public const int DLG_FS_SUB_WFX_CCITT_G4 = 0x00000002;
      public const int DLG_FS_SUB_PPM_ASCII = 0x00000001;
      public const int DLG_FS_SUB_PPM_BINARY = 0x00000002;
      public const int DLG_FS_SUB_PGM_ASCII = 0x00000001;
      public const int DLG_FS_SUB_PGM_BINARY = 0x00000002;
      public const int DLG_FS_SUB_PBM_ASCII = 0x00000001;
      public const int DLG_FS_SUB_PBM_BINARY = 0x00000002;
      public const int DLG_FS_SUB_IFF_ILBM_RLE = 0x00000001;
      public const int DLG_FS_SUB_IFF_CAT_RLE = 0x00000002;
      public const int DLG_FS_SUB_SGI_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_SGI_RLECOMPRESSED = 0x00000002;
      /// <summary>
      /// The PDF groups for 1-, 8- and 24-bit images each start again at 0x1.
      /// DLG_FS_SUB_PDF24_UNCOMPRESSED and DLG_FS_SUB_PDF1_UNCOMPRESSED are both 1.
      /// </summary>
      public const int DLG_FS_SUB_PDF1_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_PDF1_CCITT_G3_1D = 0x00000002;
      public const int DLG_FS_SUB_PDF1_CCITT_G3_2D = 0x00000004;
      public const int DLG_FS_SUB_PDF1_CCITT_G4 = 0x00000008;
      public const int DLG_FS_SUB_PDF8_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_PDF8_LOSSLESSJPEG = 0x00000002;
      public const int DLG_FS_SUB_PDF24_UNCOMPRESSED = 0x00000001;
      public const int DLG_FS_SUB_PDF24_YUV_444 = 0x00000002;
      public const int DLG_FS_SUB_PDF24_YUV_422 = 0x00000004;
      public const int DLG_FS_SUB_PDF24_YUV_411 = 0x00000008;

      /// <summary>
      /// Only bit 0x2 is defined for this prefix. Bit 0x1 is not assigned here.
      /// </summary>
      public const int DLG_GD_95CONTEXTHELP = 0x00000002;

      /// <summary>
      /// 0x80000000 is a uint literal larger than int.MaxValue, so the cast to int needs unchecked
      /// to compile, and the result is int.MinValue (-2147483648). Because this flag is the sign
      /// bit, any word that contains it is negative. Test it with (flags &amp; DLG_IMG_AUTOPROCESS)
      /// != 0, not with a &gt; 0 comparison.
      /// </summary>
      public const int DLG_IMG_AUTOPROCESS = unchecked((int)0x80000000);
      /// <summary>
      /// The DLG_IMG_ option bits sit at the top of the word, from 0x00100000 up to 0x80000000. Bit
      /// 0x04000000 is skipped. None of them overlap the low selector bits or the tool bits defined
      /// below.
      /// </summary>
      public const int DLG_IMG_SHOWPREVIEW = 0x40000000;
      public const int DLG_IMG_HIDEBACKCOLOR = 0x20000000;
      public const int DLG_IMG_95CONTEXTHELP = 0x10000000;
      public const int DLG_IMG_SHOWRESIZEOPT = 0x08000000;
      public const int DLG_IMG_TOOL = 0x02000000;
      public const int DLG_IMG_PERCENTAGE = 0x01000000;
      public const int DLG_IMG_IDENTICALVAL  =0x00100000;
      public const int DLG_IMG_MAINTAINASPECT = 0x00200000;
      public const int DLG_IMG_RESOLUTIONGRP = 0x00400000;
      public const int DLG_IMG_USESYSCOLORDLG = 0x00800000;

      /// <summary>
      /// Rotate and shear reuse bits 0x1 and 0x2. The edge selectors and effect selectors below
      /// reuse the same two bits as DLG_IMG_GRADIENT/DLG_IMG_LAPLACIAN and
      /// DLG_IMG_SHARPEN/DLG_IMG_BRIGHTNESS. Which meaning applies depends on the group in use, not
      /// on the value itself.
      /// </summary>
      public const int DLG_IMG_ROTATE = 0x00000001;
      public const int DLG_IMG_SHEAR = 0x00000002;

      /// <summary>
      /// There are eight edge-related selectors, each on its own bit from 0x01 to 0x80, so they can
      /// be combined without colliding with each other.
      /// </summary>
      public const int DLG_IMG_GRADIENT = 0x00000001;
      public const int DLG_IMG_LAPLACIAN = 0x00000002;
      public const int DLG_IMG_SOBEL = 0x00000004;
      public const int DLG_IMG_PREWITT = 0x00000008;
      public const int DLG_IMG_SHIFTDIFF = 0x00000010;
      public const int DLG_IMG_LINESEG = 0x00000020;
      public const int DLG_IMG_EROSION = 0x00000040;
      public const int DLG_IMG_DILATION = 0x00000080;

      /// <summary>
      /// The effect selectors take fourteen single bits, from 0x0001 (DLG_IMG_SHARPEN) to 0x2000
      /// (DLG_IMG_SOLARIZE).
      /// </summary>
      public const int DLG_IMG_SHARPEN = 0x00000001;
      public const int DLG_IMG_BRIGHTNESS = 0x00000002;
      public const int DLG_IMG_CONTRAST = 0x00000004;
      public const int DLG_IMG_SATURATION = 0x00000008;
      public const int DLG_IMG_HISTOCONTRAST = 0x00000010;
      public const int DLG_IMG_HUE = 0x00000020;
      public const int DLG_IMG_POSTERIZE = 0x00000040;
      public const int DLG_IMG_MOSAIC = 0x00000080;
      public const int DLG_IMG_AVERAGE = 0x00000100;
      public const int DLG_IMG_MEDIAN = 0x00000200;
      public const int DLG_IMG_OILIFY = 0x00000400;
      public const int DLG_IMG_MIN = 0x00000800;
      public const int DLG_IMG_MAX = 0x00001000;
      public const int DLG_IMG_SOLARIZE = 0x00002000;
      /// <summary>
      /// These four are plain numbers 28 to 31, not single bits. 28 is 0x1C, which equals
      /// DLG_IMG_CONTRAST | DLG_IMG_SATURATION | DLG_IMG_HISTOCONTRAST. A mask test for any of
      /// those three would also match DLG_IMG_ADDNOISE, so these values are only recognised by
      /// comparing for equality.
      /// </summary>
      public const int DLG_IMG_ADDNOISE = 28;
      public const int DLG_IMG_GAMMACORRECT = 29;
      public const int DLG_IMG_EMBOSS = 30;
      public const int DLG_IMG_INTENSITYDETECT = 31;

      /// <summary>
      /// The tool bits 0x4000 to 0x10000 start just above DLG_IMG_SOLARIZE (0x2000), and
      /// DLG_IMG_FORCELINKCHANNELS takes 0x20000 next. None of them overlap the effect selectors or
      /// the high option bits.
      /// </summary>
      public const int DLG_IMG_TOOL_RESIZE = 0x00004000;
      public const int DLG_IMG_TOOL_ONSCREEN = 0x00008000;
      public const int DLG_IMG_TOOL_SHOWEFFECT = 0x00010000;

      public const int DLG_IMG_FORCELINKCHANNELS = 0x00020000;

      /// <summary>
      /// The DLG_CR_ option bits run from 0x01 to 0x20.
      /// </summary>
      public const int DLG_CR_SHOWPREVIEW = 0x00000001;
      public const int DLG_CR_AUTOPROCESS = 0x00000002;
      public const int DLG_CR_95CONTEXTHELP = 0x00000004;
      public const int DLG_CR_OPENPALFILEBTN = 0x00000008;
      public const int DLG_CR_TOOL = 0x00000010;
      public const int DLG_CR_ORDER = 0x00000020;
      /// <summary>
      /// The bit-depth values reuse the option bits above: DLG_CR_1BIT equals DLG_CR_SHOWPREVIEW,
      /// and DLG_CR_4BIT equals DLG_CR_OPENPALFILEBTN. They cannot share one int with those
      /// options. L_DlgColorRes has two separate flag parameters, uFlags and uExFlags.
      /// </summary>
      public const int DLG_CR_1BIT = 0x00000001;
      public const int DLG_CR_2BIT = 0x00000002;
      public const int DLG_CR_3BIT = 0x00000004;
      public const int DLG_CR_4BIT = 0x00000008;
      public const int DLG_CR_5BIT = 0x00000010;
      public const int DLG_CR_6BIT = 0x00000020;
      public const int DLG_CR_7BIT = 0x00000040;
      public const int DLG_CR_8BIT = 0x00000080;
      public const int DLG_CR_12BIT = 0x00000100;
      public const int DLG_CR_16BIT = 0x00000200;
      public const int DLG_CR_24BIT = 0x00000400;
      public const int DLG_CR_32BIT = 0x00000800;
      public const int DLG_CR_48BIT = 0x00001000;
      public const int DLG_CR_64BIT = 0x00002000;
      /// <summary>
      /// DLG_CR_BITALL is the OR of all fourteen bit-depth masks. 0x0001 + 0x0002 + … + 0x2000 =
      /// 0x3FFF, which sets exactly the bits from DLG_CR_1BIT through DLG_CR_64BIT.
      /// </summary>
      public const int DLG_CR_BITALL = 0x00003FFF;
      /// <summary>
      /// The nine dither bits start at 0x4000, directly above DLG_CR_64BIT (0x2000), so bit depths
      /// and dither methods can share a word without overlapping.
      /// </summary>
      public const int DLG_CR_DITHER_NONE = 0x00004000;
      public const int DLG_CR_DITHER_FLOYD = 0x00008000;
      public const int DLG_CR_DITHER_STUCKI = 0x00010000;
      public const int DLG_CR_DITHER_BURKES = 0x00020000;
      public const int DLG_CR_DITHER_SIERRA = 0x00040000;
      public const int DLG_CR_DITHER_STEVENSON = 0x00080000;
      public const int DLG_CR_DITHER_JARVIS = 0x00100000;
      public const int DLG_CR_DITHER_CLUSTER = 0x00200000;
      public const int DLG_CR_DITHER_ORDERED = 0x00400000;
      /// <summary>
      /// DLG_CR_DITHER_ALL is 0x4000 + 0x8000 + … + 0x400000 = 0x7FC000. That is exactly the nine
      /// dither bits above, and none of the bit-depth bits.
      /// </summary>
      public const int DLG_CR_DITHER_ALL = 0x007FC000;
      public const int DLG_CR_PAL_FIXED = 0x00800000;
      public const int DLG_CR_PAL_OPTIMIZED = 0x01000000;
      public const int DLG_CR_PAL_IDENTITY = 0x02000000;
      public const int DLG_CR_PAL_NETSCAPE = 0x04000000;
      public const int DLG_CR_PAL_SVGA = 0x08000000;
      public const int DLG_CR_PAL_UNIFORM = 0x10000000;
      public const int DLG_CR_PAL_MSIE = 0x20000000;
      /// <summary>
      /// DLG_CR_PAL_ALL is 0x800000 + 0x1000000 + … + 0x20000000 = 0x3F800000, the seven palette
      /// bits. Bit-depth, dither and palette values together use bits 0 to 29 with no overlap.
      /// </summary>
      public const int DLG_CR_PAL_ALL = 0x3F800000;

      /// <summary>
      /// The tool bits continue the option sequence after DLG_CR_ORDER (0x20). However, 0x40, 0x80
      /// and 0x100 equal DLG_CR_7BIT, DLG_CR_8BIT and DLG_CR_12BIT, so they only make sense in the
      /// same word as the option bits.
      /// </summary>
      public const int DLG_CR_TOOL_RESIZE = 0x00000040;
      public const int DLG_CR_TOOL_ONSCREEN = 0x00000080;
      public const int DLG_CR_TOOL_SHOWEFFECT = 0x00000100;

      public const int DLG_WL_SHOWPREVIEW = 0x00000001;
      public const int DLG_WL_AUTOPROCESS = 0x00000002;
      public const int DLG_WL_95CONTEXTHELP = 0x00000004;
      public const int DLG_WL_USESYSCOLORDLG = 0x00000008;

      /// <summary>
      /// The DLG_EFX_ values fill 26 consecutive bits, 0x1 through 0x2000000. There are eight
      /// option bits, then sixteen class bits from 0x100 (DLG_EFX_CLASS_NONE) to 0x800000, then the
      /// two remaining options. Every one of them can be ORed into a single word.
      /// </summary>
      public const int DLG_EFX_SHOWPREVIEW = 0x00000001;
      public const int DLG_EFX_AUTOPREVIEW = 0x00000002;
      public const int DLG_EFX_DELAY = 0x00000004;
      public const int DLG_EFX_GRAIN = 0x00000008;
      public const int DLG_EFX_PASSES = 0x00000010;
      public const int DLG_EFX_TRANSPARENT = 0x00000020;
      public const int DLG_EFX_WAND = 0x00000040;
      public const int DLG_EFX_NO_TREEVIEW = 0x00000080;
      public const int DLG_EFX_CLASS_NONE = 0x00000100;
      public const int DLG_EFX_CLASS_WIPE = 0x00000200;
      public const int DLG_EFX_CLASS_WIPERECT = 0x00000400;
      public const int DLG_EFX_CLASS_WIPECIRCLE = 0x00000800;
      public const int DLG_EFX_CLASS_PUSH = 0x00001000;
      public const int DLG_EFX_CLASS_SLIDE = 0x00002000;
      public const int DLG_EFX_CLASS_ROLL = 0x00004000;
      public const int DLG_EFX_CLASS_ROTATE = 0x00008000;
      public const int DLG_EFX_CLASS_ZOOM = 0x00010000;
      public const int DLG_EFX_CLASS_DRIP = 0x00020000;
      public const int DLG_EFX_CLASS_BLIND = 0x00040000;
      public const int DLG_EFX_CLASS_RANDOM = 0x00080000;
      public const int DLG_EFX_CLASS_CHECK = 0x00100000;
      public const int DLG_EFX_CLASS_BLOCKS = 0x00200000;
      public const int DLG_EFX_CLASS_CIRCLE = 0x00400000;
      public const int DLG_EFX_CLASS_ELLIPSE = 0x00800000;
      public const int DLG_EFX_95CONTEXTHELP = 0x01000000;
      public const int DLG_EFX_USESYSCOLORDLG = 0x02000000;

      /// <summary>
      /// The DLG_SHAPE_ values take one bit each from 0x1 to 0x40000000, 31 constants in total.
      /// Only the sign bit 0x80000000 is left. Adding another value would need the same unchecked
      /// cast used for DLG_IMG_AUTOPROCESS.
      /// </summary>
      public const int DLG_SHAPE_SHOWPREVIEW = 0x00000001;
      public const int DLG_SHAPE_AUTOPREVIEW = 0x00000002;
      public const int DLG_SHAPE_BACKSTYLE = 0x00000004;
      public const int DLG_SHAPE_FILLSTYLE = 0x00000008;
      public const int DLG_SHAPE_FORE_BACK_COLOR = 0x00000010;
      public const int DLG_SHAPE_BORDERSTYLE = 0x00000020;
      public const int DLG_SHAPE_BORDERWIDTH = 0x00000040;
      public const int DLG_SHAPE_BORDERCOLOR = 0x00000080;
      public const int DLG_SHAPE_INNERSTYLE = 0x00000100;
      public const int DLG_SHAPE_INNERWIDTH = 0x00000200;
      public const int DLG_SHAPE_INNER_HILITE_SHADOW = 0x00000400;
      public const int DLG_SHAPE_OUTERSTYLE = 0x00000800;
      public const int DLG_SHAPE_OUTERWIDTH = 0x00001000;
      public const int DLG_SHAPE_OUTER_HILITE_SHADOW = 0x00002000;
      public const int DLG_SHAPE_SHADOWCOLOR = 0x00004000;
      public const int DLG_SHAPE_SHADOW_X_Y = 0x00008000;
      public const int DLG_SHAPE_BROWSEIMAGE = 0x00010000;
      public const int DLG_SHAPE_NO_TREEVIEW = 0x00020000;
      public const int DLG_SHAPE_CLASS_SQUARE = 0x00040000;
      public const int DLG_SHAPE_CLASS_RECTANGLE = 0x00080000;
      public const int DLG_SHAPE_CLASS_PARALLELOGRAM = 0x00100000;
      public const int DLG_SHAPE_CLASS_TRAPEZOID = 0x00200000;
      public const int DLG_SHAPE_CLASS_TRIANGLE = 0x00400000;
      public const int DLG_SHAPE_CLASS_OTHER = 0x00800000;
      public const int DLG_SHAPE_CLASS_CIRCLE = 0x01000000;
      public const int DLG_SHAPE_CLASS_ELLIPSE = 0x02000000;
      public const int DLG_SHAPE_CLASS_STAR = 0x04000000;
      public const int DLG_SHAPE_CLASS_CROSS = 0x08000000;
      public const int DLG_SHAPE_CLASS_ARROW = 0x10000000;
      public const int DLG_SHAPE_95CONTEXTHELP = 0x20000000;
      public const int DLG_SHAPE_USESYSCOLORDLG = 0x40000000;

      /// <summary>
      /// The sixteen DLG_TEXT_ bits run from 0x1 to 0x8000 with no gaps and no repeats.
      /// </summary>
      public const int DLG_TEXT_SHOWPREVIEW = 0x00000001;
      public const int DLG_TEXT_AUTOPREVIEW = 0x00000002;
      public const int DLG_TEXT_SAMPLETEXT = 0x00000004;
      public const int DLG_TEXT_STYLE = 0x00000008;
      public const int DLG_TEXT_COLOR = 0x00000010;
      public const int DLG_TEXT_BORDERCOLOR = 0x00000020;
      public const int DLG_TEXT_ALIGN = 0x00000040;
      public const int DLG_TEXT_ANGLE = 0x00000080;
      public const int DLG_TEXT_WORDWRAP = 0x00000100;
      public const int DLG_TEXT_FONT = 0x00000200;
      public const int DLG_TEXT_FOREIMAGE = 0x00000400;
      public const int DLG_TEXT_BROWSEIMAGE = 0x00000800;
      public const int DLG_TEXT_SHADOWCOLOR = 0x00001000;
      public const int DLG_TEXT_SHADOW_X_Y = 0x00002000;
      public const int DLG_TEXT_95CONTEXTHELP = 0x00004000;
      public const int DLG_TEXT_USESYSCOLORDLG = 0x00008000;

      /// <summary>
      /// Gradient option bits 0x1 to 0x20 come first, then five class bits from 0x40 to 0x400, then
      /// two more options at 0x800 and 0x1000.
      /// </summary>
      public const int DLG_GRAD_SHOWPREVIEW = 0x00000001;
      public const int DLG_GRAD_AUTOPREVIEW = 0x00000002;
      public const int DLG_GRAD_STARTCOLOR = 0x00000004;
      public const int DLG_GRAD_ENDCOLOR = 0x00000008;
      public const int DLG_GRAD_STEPS = 0x00000010;
      public const int DLG_GRAD_NO_TREEVIEW = 0x00000020;
      public const int DLG_GRAD_CLASS_LINEAR = 0x00000040;
      public const int DLG_GRAD_CLASS_ANGULAR = 0x00000080;
      public const int DLG_GRAD_CLASS_RECTANGULAR = 0x00000100;
      public const int DLG_GRAD_CLASS_ELLIPTICAL = 0x00000200;
      public const int DLG_GRAD_CLASS_CONICAL = 0x00000400;
      public const int DLG_GRAD_95CONTEXTHELP = 0x00000800;
      public const int DLG_GRAD_USESYSCOLORDLG = 0x00001000;

      /// <summary>
      /// The thirteen DLG_TRANS_ bits run from 0x1 to 0x1000, one bit per constant.
      /// </summary>
      public const int DLG_TRANS_SHOWPREVIEW = 0x00000001;
      public const int DLG_TRANS_AUTOPREVIEW = 0x00000002;
      public const int DLG_TRANS_FORECOLOR = 0x00000004;
      public const int DLG_TRANS_BACKCOLOR = 0x00000008;
      public const int DLG_TRANS_DELAY = 0x00000010;
      public const int DLG_TRANS_GRAIN = 0x00000020;
      public const int DLG_TRANS_EFFECT = 0x00000040;
      public const int DLG_TRANS_PASSES = 0x00000080;
      public const int DLG_TRANS_WAND = 0x00000100;
      public const int DLG_TRANS_TRANSPARENT = 0x00000200;
      public const int DLG_TRANS_GRADIENT = 0x00000400;
      public const int DLG_TRANS_95CONTEXTHELP = 0x00000800;
      public const int DLG_TRANS_USESYSCOLORDLG = 0x00001000;

      /// <summary>
      /// The main contour flags use bits 0x1 to 0x80.
      /// </summary>
      public const int DLG_CONTOUR_SHOWPREVIEW = 0x00000001;
      public const int DLG_CONTOUR_AUTOPROCESS = 0x00000002;
      public const int DLG_CONTOUR_OPTION = 0x00000004;
      public const int DLG_CONTOUR_THRESHOLD = 0x00000008;
      public const int DLG_CONTOUR_DELTADIRECTION = 0x00000010;
      public const int DLG_CONTOUR_MAXIMUMERROR = 0x00000020;
      public const int DLG_CONTOUR_95CONTEXTHELP = 0x00000040;
      public const int DLG_CONTOUR_TOOL = 0x00000080;
      /// <summary>
      /// The DLG_CONTOUR_OPTION_ values start again at 0x1 and collide with
      /// DLG_CONTOUR_SHOWPREVIEW, DLG_CONTOUR_AUTOPROCESS and the other flags above. They form
      /// their own set of values and are not ORed into the same word as the main contour flags.
      /// </summary>
      public const int DLG_CONTOUR_OPTION_THIN = 0x00000001;
      public const int DLG_CONTOUR_OPTION_LINK_BW = 0x00000002;
      public const int DLG_CONTOUR_OPTION_LINK_GRAY = 0x00000004;
      public const int DLG_CONTOUR_OPTION_LINK_COLOR = 0x00000008;
      public const int DLG_CONTOUR_OPTION_APPROX_COLOR = 0x00000010;

      /// <summary>
      /// The tool bits 0x100 to 0x400 continue the main contour word directly after
      /// DLG_CONTOUR_TOOL (0x80), not the option set.
      /// </summary>
      public const int DLG_CONTOUR_TOOL_RESIZE = 0x00000100;
      public const int DLG_CONTOUR_TOOL_ONSCREEN = 0x00000200;
      public const int DLG_CONTOUR_TOOL_SHOWEFFECT = 0x00000400;

      /// <summary>
      /// The canvas bits run from 0x01 to 0x80. The DLG_CANV_CURRENT_ bits sit alongside
      /// DLG_CANV_KEEPASPECT in one word.
      /// </summary>
      public const int DLG_CANV_95CONTEXTHELP = 0x00000001;
      public const int DLG_CANV_KEEPASPECT = 0x00000002;
      public const int DLG_CANV_CURRENT_HEIGHT = 0x00000004;
      public const int DLG_CANV_CURRENT_WIDTH = 0x00000008;
      public const int DLG_CANV_CURRENT_HORIZPOS = 0x00000010;
      public const int DLG_CANV_CURRENT_VIRTZPOS = 0x00000020;
      public const int DLG_CANV_CURRENT_BACKCOLOR = 0x00000040;
      public const int DLG_CANV_USESYSCOLORDLG = 0x00000080;

      public const int DLG_PCRZ_95CONTEXTHELP = 0x00000001;
      public const int DLG_PCRZ_AUTOPROCESS = 0x00000002;

      /// <summary>
      /// The palette-editor bits run from 0x1 to 0x800. The left-pane choices (0x40, 0x80, 0x100)
      /// and right-pane choices (0x200, 0x400, 0x800) are separate bits, so one of each can be set
      /// at the same time.
      /// </summary>
      public const int DLG_PLE_95CONTEXTHELP = 0x00000001;
      public const int DLG_PLE_SORTBTN = 0x00000002;
      public const int DLG_PLE_FINDCLOSESTBTN = 0x00000004;
      public const int DLG_PLE_ADDOPTIONBTN = 0x00000008;
      public const int DLG_PLE_REMOVEOPTIONBTN = 0x00000010;
      public const int DLG_PLE_COLORMODELBTN = 0x00000020;
      public const int DLG_PLE_RGBLEFTPAN = 0x00000040;
      public const int DLG_PLE_HTMLLEFTPAN = 0x00000080;
      public const int DLG_PLE_INDEXLEFTPAN = 0x00000100;
      public const int DLG_PLE_RGBRIGHTPAN = 0x00000200;
      public const int DLG_PLE_HTMLRIGHTPAN = 0x00000400;
      public const int DLG_PLE_INDEXRIGHTPAN = 0x00000800;

      public const int DLG_MAPPER_95CONTEXTHELP = 0x00000001;
      public const int DLG_MAPPER_OPTIMIZE = 0x00000002;
      public const int DLG_MAPPER_GENERATESELOBJ = 0x00000004;
      public const int DLG_MAPPER_ROLLOVER = 0x00000008;

      /// <summary>
      /// The optimizer option bits run from 0x1 to 0x200. DLG_OPTZ_TOOL_RESIZE continues at 0x400.
      /// </summary>
      public const int DLG_OPTZ_95CONTEXTHELP = 0x00000001;
      public const int DLG_OPTZ_SHOWPREVIEW = 0x00000002;
      public const int DLG_OPTZ_TOOL = 0x00000004;
      public const int DLG_OPTZ_INFORMATION = 0x00000008;
      public const int DLG_OPTZ_SAVETHUMBNAIL = 0x00000010;
      public const int DLG_OPTZ_ADDWINDOWCOLOR = 0x00000020;
      public const int DLG_OPTZ_TRANSPARENCY = 0x00000040;
      public const int DLG_OPTZ_COLORPICKER = 0x00000080;
      public const int DLG_OPTZ_OPTIONS = 0x00000100;
      public const int DLG_OPTZ_USESYSCOLORDLG = 0x00000200;

      public const int DLG_OPTZ_TOOL_RESIZE = 0x00000400;

      public const int DLG_FASS_95CONTEXTHELP = 0x00000001;

      public const int DLG_NEW_95CONTEXTHELP = 0x00000001;
      public const int DLG_NEW_USESYSCOLORDLG = 0x00000002;

      /// <summary>
      /// The halftone bits run from 0x01 to 0x40. The three tool bits follow DLG_HALFTONE_TOOL
      /// (0x08).
      /// </summary>
      public const int DLG_HALFTONE_SHOWPREVIEW = 0x00000001;
      public const int DLG_HALFTONE_AUTOPROCESS = 0x00000002;
      public const int DLG_HALFTONE_95CONTEXTHELP = 0x00000004;
      public const int DLG_HALFTONE_TOOL = 0x00000008;
      public const int DLG_HALFTONE_TOOL_RESIZE = 0x00000010;
      public const int DLG_HALFTONE_TOOL_ONSCREEN = 0x00000020;
      public const int DLG_HALFTONE_TOOL_SHOWEFFECT = 0x00000040;

      public const int DLG_FEATHER_SHOWPREVIEW = 0x00000001;
      public const int DLG_FEATHER_95CONTEXTHELP = 0x00000002;
      public const int DLG_FEATHER_TOOL = 0x00000004;

      /// <summary>
      /// The border bits run from 0x01 to 0x80. The frame group below uses the same first four bits
      /// for the same purpose, then assigns the later bits differently: DLG_ADDBORDER_PRESETS is
      /// 0x10, while DLG_ADDFRAME_USEMASK is also 0x10.
      /// </summary>
      public const int DLG_ADDBORDER_95CONTEXTHELP = 0x00000001;
      public const int DLG_ADDBORDER_AUTOPROCESS = 0x00000002;
      public const int DLG_ADDBORDER_SHOWPREVIEW = 0x00000004;
      public const int DLG_ADDBORDER_TOOL = 0x00000008;
      public const int DLG_ADDBORDER_PRESETS = 0x00000010;
      public const int DLG_ADDBORDER_USESYSCOLORDLG = 0x00000020;
      public const int DLG_ADDBORDER_TOOL_ONSCREEN = 0x00000040;
      public const int DLG_ADDBORDER_TOOL_SHOWEFFECT = 0x00000080;

      public const int DLG_ADDFRAME_95CONTEXTHELP = 0x00000001;
      public const int DLG_ADDFRAME_AUTOPROCESS = 0x00000002;
      public const int DLG_ADDFRAME_SHOWPREVIEW = 0x00000004;
      public const int DLG_ADDFRAME_TOOL = 0x00000008;
      public const int DLG_ADDFRAME_USEMASK = 0x00000010;
      public const int DLG_ADDFRAME_TOLERANCE = 0x00000020;
      public const int DLG_ADDFRAME_USESYSCOLORDLG = 0x00000040;
      public const int DLG_ADDFRAME_TOOL_ONSCREEN = 0x00000080;
      public const int DLG_ADDFRAME_TOOL_SHOWEFFECT = 0x00000100;

      /// <summary>
      /// The color-dialog bits run from 0x1 to 0x10000. The seven colorspace views (0x10 to 0x400)
      /// come first, then the six color models (0x800 to 0x10000).
      /// </summary>
      public const int DLG_COLOR_95CONTEXTHELP = 0x00000001;
      public const int DLG_COLOR_OLDCOLOR = 0x00000002;
      public const int DLG_COLOR_NEWCOLOR = 0x00000004;
      public const int DLG_COLOR_NAME = 0x00000008;
      public const int DLG_COLOR_COLORSPACE_HUE = 0x00000010;
      public const int DLG_COLOR_COLORSPACE_BRIGHTNESS = 0x00000020;
      public const int DLG_COLOR_COLORSPACE_WHEEL = 0x00000040;
      public const int DLG_COLOR_COLORSPACE_RGB = 0x00000080;
      public const int DLG_COLOR_COLORSPACE_CMY = 0x00000100;
      public const int DLG_COLOR_COLORSPACE_CMYK = 0x00000200;
      public const int DLG_COLOR_COLORSPACE_LAB = 0x00000400;
      public const int DLG_COLOR_COLORMODEL_RGB = 0x00000800;
      public const int DLG_COLOR_COLORMODEL_HSB = 0x00001000;
      public const int DLG_COLOR_COLORMODEL_HLS = 0x00002000;
      public const int DLG_COLOR_COLORMODEL_CMY = 0x00004000;
      public const int DLG_COLOR_COLORMODEL_CMYK = 0x00008000;
      public const int DLG_COLOR_COLORMODEL_LAB = 0x00010000;

      /// <summary>
      /// These are channel indexes 0, 1 and 2, not masks. Because COMBINE_RGBCHANNEL_RED is 0, it
      /// can only be recognised by comparing for equality.
      /// </summary>
      public const int COMBINE_RGBCHANNEL_RED = 0;
      public const int COMBINE_RGBCHANNEL_GREEN = 1;
      public const int COMBINE_RGBCHANNEL_BLUE = 2;

      /// <summary>
      /// The print bits run from 0x01 to 0x10. Centered and stretched direct printing are separate
      /// bits.
      /// </summary>
      public const int DLG_PRINT_SINGLEIMAGEONLY = 0x00000001;
      public const int DLG_PRINT_AUTOSHOWFIRSTIMAGE = 0x00000002;
      public const int DLG_PRINT_PRINTDIRECTLY = 0x00000004;
      public const int DLG_PRINT_PRINTDIRECTLY_CENTERED = 0x00000008;
      public const int DLG_PRINT_PRINTDIRECTLY_STRETCHED = 0x00000010;

      /// <summary>
      /// The filter groups from here to DLG_HISTOEQUALIZE_ share one layout: 95CONTEXTHELP 0x1,
      /// AUTOPROCESS 0x2, SHOWPREVIEW 0x4, then TOOL_ZOOMLEVEL 0x8, TOOL_ONSCREEN 0x10 and
      /// TOOL_SHOWEFFECT 0x20.
      /// </summary>
      public const int DLG_COLOREDGRAY_95CONTEXTHELP = 0x00000001;
      public const int DLG_COLOREDGRAY_AUTOPROCESS = 0x00000002;
      public const int DLG_COLOREDGRAY_SHOWPREVIEW = 0x00000004;
      public const int DLG_COLOREDGRAY_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_COLOREDGRAY_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_COLOREDGRAY_TOOL_SHOWEFFECT = 0x00000020;

      public const int DLG_GAUSSIANFILTER_95CONTEXTHELP = 0x00000001;
      public const int DLG_GAUSSIANFILTER_AUTOPROCESS = 0x00000002;
      public const int DLG_GAUSSIANFILTER_SHOWPREVIEW = 0x00000004;
      public const int DLG_GAUSSIANFILTER_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_GAUSSIANFILTER_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_GAUSSIANFILTER_TOOL_SHOWEFFECT = 0x00000020;

      public const int DLG_UNSHARPMASK_95CONTEXTHELP = 0x00000001;
      public const int DLG_UNSHARPMASK_AUTOPROCESS = 0x00000002;
      public const int DLG_UNSHARPMASK_SHOWPREVIEW = 0x00000004;
      public const int DLG_UNSHARPMASK_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_UNSHARPMASK_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_UNSHARPMASK_TOOL_SHOWEFFECT = 0x00000020;

      public const int DLG_ANTIALIAS_95CONTEXTHELP = 0x00000001;
      public const int DLG_ANTIALIAS_AUTOPROCESS = 0x00000002;
      public const int DLG_ANTIALIAS_SHOWPREVIEW = 0x00000004;
      public const int DLG_ANTIALIAS_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_ANTIALIAS_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_ANTIALIAS_TOOL_SHOWEFFECT = 0x00000020;

      public const int DLG_EDGEDETECTOR_95CONTEXTHELP = 0x00000001;
      public const int DLG_EDGEDETECTOR_AUTOPROCESS = 0x00000002;
      public const int DLG_EDGEDETECTOR_SHOWPREVIEW = 0x00000004;
      public const int DLG_EDGEDETECTOR_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_EDGEDETECTOR_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_EDGEDETECTOR_TOOL_SHOWEFFECT = 0x00000020;

      /// <summary>
      /// The red-eye group breaks the shared layout. DLG_REMOVEREDEYE_USESYSCOLORDLG takes 0x8,
      /// which pushes the three tool bits up to 0x10, 0x20 and 0x40. Reusing another filter group's
      /// ZOOMLEVEL value (0x8) here would select the system color dialog instead.
      /// </summary>
      public const int DLG_REMOVEREDEYE_95CONTEXTHELP = 0x00000001;
      public const int DLG_REMOVEREDEYE_AUTOPROCESS = 0x00000002;
      public const int DLG_REMOVEREDEYE_SHOWPREVIEW = 0x00000004;
      public const int DLG_REMOVEREDEYE_USESYSCOLORDLG = 0x00000008;
      public const int DLG_REMOVEREDEYE_TOOL_ZOOMLEVEL = 0x00000010;
      public const int DLG_REMOVEREDEYE_TOOL_ONSCREEN = 0x00000020;
      public const int DLG_REMOVEREDEYE_TOOL_SHOWEFFECT = 0x00000040;

      public const int DLG_MOTIONBLUR_95CONTEXTHELP = 0x00000001;
      public const int DLG_MOTIONBLUR_AUTOPROCESS = 0x00000002;
      public const int DLG_MOTIONBLUR_SHOWPREVIEW = 0x00000004;
      public const int DLG_MOTIONBLUR_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_MOTIONBLUR_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_MOTIONBLUR_TOOL_SHOWEFFECT = 0x00000020;

      public const int DLG_GRAYSCALE_95CONTEXTHELP = 0x00000001;
      public const int DLG_GRAYSCALE_AUTOPROCESS = 0x00000002;
      public const int DLG_GRAYSCALE_SHOWPREVIEW = 0x00000004;
      public const int DLG_GRAYSCALE_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_GRAYSCALE_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_GRAYSCALE_TOOL_SHOWEFFECT = 0x00000020;

      public const int DLG_SWAPCOLORS_95CONTEXTHELP = 0x00000001;
      public const int DLG_SWAPCOLORS_AUTOPROCESS = 0x00000002;
      public const int DLG_SWAPCOLORS_SHOWPREVIEW = 0x00000004;
      public const int DLG_SWAPCOLORS_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_SWAPCOLORS_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_SWAPCOLORS_TOOL_SHOWEFFECT = 0x00000020;

      public const int DLG_HISTOEQUALIZE_95CONTEXTHELP = 0x00000001;
      public const int DLG_HISTOEQUALIZE_AUTOPROCESS = 0x00000002;
      public const int DLG_HISTOEQUALIZE_SHOWPREVIEW = 0x00000004;
      public const int DLG_HISTOEQUALIZE_TOOL_ZOOMLEVEL = 0x00000008;
      public const int DLG_HISTOEQUALIZE_TOOL_ONSCREEN = 0x00000010;
      public const int DLG_HISTOEQUALIZE_TOOL_SHOWEFFECT = 0x00000020;

      /// <summary>
      /// The data-type code is 0. The two _Size constants that follow are byte counts of 8 and 12.
      /// </summary>
      public const int DLG_STATUSCALLBACK_DATATYPE_PREVIEWDATA = 0;

      public const int DLGSTATUSCALLBACKPREVIEWDATA_Size = 8;
      public const int DLGSTATUSCALLBACKDATA_Size = 12;
      
      //===========================================================================
      // Prototypes
      //===========================================================================
      [DllImport("ltdlg13n.dll")]
      public static extern
      IntPtr L_DlgSetFont
      (
       IntPtr hFont
      );
      
      /// <summary>
      /// No CharSet is given on these imports, so any string parameter is marshaled as ANSI, and
      /// the default platform calling convention applies. The DLL is loaded on the first call into
      /// it, not when the class loads. A missing DLL or export therefore surfaces at that call as
      /// DllNotFoundException or EntryPointNotFoundException.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetStringLen
      (
       int uString, 
       ref int puLen
      );
      
      /// <summary>
      /// pString is a raw IntPtr with no length parameter, so the caller owns the unmanaged buffer
      /// and must make it large enough for whatever is written. L_DlgGetStringLen reports a length
      /// through its ref int that can be used to size that buffer before this call.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetString
      (
       int uString, 
       IntPtr pString
      );

      /// <summary>
      /// The managed string is converted to a temporary null-terminated ANSI copy for the call
      /// only, and that copy is released when the call returns. Characters with no ANSI equivalent
      /// are replaced during the conversion.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgSetString
      (
       int uString, 
       string pString
      );

      /// <summary>
      /// The delegate is turned into a native function pointer that stays in use after this call
      /// returns. The caller must keep a managed reference to the delegate, such as a field, for as
      /// long as it is installed, or the garbage collector may reclaim it. The previous value comes
      /// back as a raw IntPtr, not as a delegate.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      IntPtr L_DlgSetStatusCallBack
      (
       BraraFen.Ltdlg.DLGSTATUSCALLBACK pfnCallback, 
       IntPtr pUserData
      );
      
      /// <summary>
      /// The parameter is a plain IntPtr, not ref IntPtr, so the native side gets an address the
      /// caller supplies. Anything written there has to be read back by hand, for example with
      /// Marshal.ReadIntPtr.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      IntPtr L_DlgGetStatusCallBack
      (
       IntPtr ppUserData
      );
      
      /// <summary>
      /// OPENFILENAME and FILEOPENPARM are passed by ref, so they are marshaled in and out, and any
      /// field the native code changes is visible to the caller afterwards. The help delegate only
      /// has to stay reachable for the duration of this call. Passing null gives the native side a
      /// null function pointer.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgFileOpen
      (
       IntPtr hWndOwner, 
       ref Win32.OPENFILENAME OpenFileName, 
       ref FILEOPENPARM pFileOpenParm, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      /// <summary>
      /// This overload marshals a managed FILESAVEFORMAT array. nSaveFormats must not exceed the
      /// array's length, because the native side only receives a pointer and relies on the count.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgFileSave
      (
       IntPtr hWndOwner, 
       ref Win32.OPENFILENAME OpenFileName, 
       ref FILESAVEPARM pFileSaveParm, 
       int uFlags, 
       FILESAVEFORMAT[] pSaveFormats, 
       int nSaveFormats, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      /// <summary>
      /// This overload takes a caller-built unmanaged block instead of an array. The block must
      /// hold nSaveFormats entries of FILESAVEFORMAT_Size bytes each: five formats need 5 × 12 = 60
      /// bytes. The caller allocates it and frees it afterwards.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgFileSave
      (
       IntPtr hWndOwner, 
       ref Win32.OPENFILENAME OpenFileName, 
       ref FILESAVEPARM pFileSaveParm, 
       int uFlags, 
       IntPtr pSaveFormats, 
       int nSaveFormats, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      /// <summary>
      /// This is the common image-dialog shape: owner window, bitmap by ref, parameter structure by
      /// ref, flag word, help callback and user data. The bitmap handle is passed by ref, so the
      /// native code works on the caller's structure, and changes to it are copied back on return.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetNoise
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref GETNOISEDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetChange
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref GETCHANGEDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      /// <summary>
      /// BraraFen.Ltkrn.BITMAPHANDLE names the same type as Ltkrn.BITMAPHANDLE in the other
      /// declarations, because this class is already inside namespace BraraFen.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgHalftone
      (
       IntPtr hWndOwner,
       ref BraraFen.Ltkrn.BITMAPHANDLE pBitmap, 
       ref HALFTONEDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgCanvasResize
      (
       IntPtr hWndOwner, 
       ref BraraFen.Ltkrn.BITMAPHANDLE pBitmap, 
       ref CANVASRESIZEDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      /// <summary>
      /// This is the only dialog here with two flag words. uExFlags gives the bit-depth, dither and
      /// palette masks a word of their own, separate from the DLG_CR_ option bits they would
      /// collide with.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgColorRes
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref COLORRESDLGPARM pDlgParms, 
       int uFlags, 
       int uExFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgCombine
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref COMBINEDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetAngle
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref GETANGLEDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgAutoTrim
      (
       IntPtr hWndOwner,
       ref BraraFen.Ltkrn.BITMAPHANDLE pBitmap, 
       ref AUTOTRIMDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetSize
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref GETSIZEDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );


      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgPicturize
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref PICTURIZEDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      
      /// <summary>
      /// This dialog takes no bitmap. All of its input and output go through PALETTEEDITORDLGPARM.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgPaletteEditor
      (
       IntPtr hWndOwner,
       ref PALETTEEDITORDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// This dialog takes a bitmap but no parameter structure, so flags and the bitmap are its
      /// only inputs.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgImageMapper
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// The three image-optimizer declarations differ only in their parameter structure type. Each
      /// structure's byte count comes from its _Size constant above: 36 for PNG, 40 for GIF and 17
      /// for JPG.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgPNGImageOptimizer
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref PNGIMAGEOPTIMIZERDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGIFImageOptimizer
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref GIFIMAGEOPTIMIZERDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
    
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgJPGImageOptimizer
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref JPGIMAGEOPTIMIZERDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgFileAssociations
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref FILEASSOCIATIONSDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      /// <summary>
      /// This dialog takes no bitmap. Everything it returns comes back through NEWDLGPARM.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgNew
      (
       IntPtr hWndOwner, 
       ref NEWDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetEmboss
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref GETEMBOSSDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetFilter
      (
       IntPtr hWndOwner, 
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref GETFILTERDLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );


      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetGamma
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap, 
       ref GETGAMMADLGPARM pDlgParms, 
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );
      
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetRange
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref GETRANGEDLGPARM pDlgParms,
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      /// <summary>
      /// The contour dialog's DLG_CONTOUR_OPTION_ values reuse bits of its main flags, so they go
      /// into the structure or word meant for them, not into uFlags alongside the main flags.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgContourFilter
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref CONTOURFILTERDLGPARM pDlgParms,
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgUnderlay
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref UNDERLAYDLGPARM pDlgParms,
       int uFlags, 
       COMMDLGHELPCB pfnCallback, 
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgFeatherSelection
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref FEATHERSELECTIONDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// A DLGBITMAPLIST is passed by ref ahead of the parameter structure, so the native side can
      /// read a list of bitmaps as well as the target bitmap.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgAddBorder
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref DLGBITMAPLIST pBitmapList,
       ref ADDBORDERDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// This has the same parameter order as L_DlgAddBorder, with ADDFRAMEDLGPARM in place of
      /// ADDBORDERDLGPARM.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgAddFrame
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref DLGBITMAPLIST pBitmapList,
       ref ADDFRAMEDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// Two BITMAPHANDLE structures are passed by ref, the target and a background, and both are
      /// copied back after the call.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetShape
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref Ltkrn.BITMAPHANDLE pBackgroundBitmap,
       ref SHAPEDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// This dialog takes no bitmap. All of its input and output go through GETDIRECTORYDLGPARM.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetDirectory
      (
       IntPtr hWndOwner,
       ref GETDIRECTORYDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetEffect
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref EFXDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetTransition
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref TRANSDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetGradient
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref GRADDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// The export name L_XXXXX is bound exactly as written. If the DLL has no export by that
      /// name, the first call throws EntryPointNotFoundException. Its parameter list is the same as
      /// L_DlgGetGradient's.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_XXXXX
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref GRADDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      /// <summary>
      /// A second BITMAPHANDLE is passed by ref ahead of the TEXTDLGPARM structure, so both bitmaps
      /// and the structure are marshaled in and out.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgGetText
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref Ltkrn.BITMAPHANDLE pTextDlgParm,
       ref TEXTDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );

      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgWindowLevel
      (
       IntPtr hWndOwner,
       ref Ltkrn.BITMAPHANDLE pBitmap,
       ref WINDOWLEVELDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );


      /// <summary>
      /// This dialog takes no bitmap. Every value goes through COLORDLGPARM.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgColor
      (
       IntPtr hWndOwner,
       ref COLORDLGPARM pDlgParms,
       int uFlags,
       COMMDLGHELPCB pfnCallback,
       IntPtr pUserData
      );


      /// <summary>
      /// The window name, icon, device-mode and device-name handles and both margin rectangles are
      /// raw IntPtr values. The caller must build them in unmanaged memory, or pass handles it
      /// already holds, and must release any memory it allocated after the call. nCmdShow and the
      /// DLG_PRINT_ bits in uFlags are plain int values.
      /// </summary>
      [DllImport("ltdlg13n.dll")]
      public static extern
      int L_DlgPrint
      (
         IntPtr hWndOwner, 
         IntPtr lpszWindowName, 
         IntPtr hWindowIcon, 
         ref DLGBITMAPLIST pBitmapList, 
         ref Ltkrn.BITMAPHANDLE pBmpOutput, 
         IntPtr lphDevMode, 
         IntPtr lphDevNames, 
         IntPtr rcMargins, 
         IntPtr rcMinmargins, 
         int uFlags, 
         int nCmdShow, 
         COMMDLGHELPCB pfnCallback, 
         IntPtr pUserData
      );
  }
}
