/*
 * Gives managed code the constants, packed structures, callback delegates and extern bindings for
 * the native library named in the DllImport attributes, plus a few static helpers. A caller builds
 * an option or info struct, using its int constructor where fixed arrays must exist, passes it by
 * ref to an extern, and reads back what native code wrote. The helpers work on those results: they
 * size tag data, read orientation from a FILEINFO, clear PCD slots, and copy a FILEINFO out of
 * native memory or out of another struct. The class has no fields, so all state travels in what
 * callers pass.
 */
using System;

namespace BraraFen
{
	/// <summary>
	/// Every member is a constant, a nested type or a static method, so callers reach everything
	/// through the class name and an instance would carry nothing.
	/// </summary>
	public class Ltfil  
	{

		// file flags
		public const int LOADFILE_ALLOCATE					 = 0x00000001;
		/// <summary>
		/// The LOADFILE_* values are distinct single bits from 0x01 to 0x80, so several combine
		/// into one int with OR. For example LOADFILE_ALLOCATE | LOADFILE_STORE | LOADFILE_ALLPAGES
		/// is 0x01 + 0x02 + 0x10 = 0x13, and a single flag is tested with (flags &amp;
		/// LOADFILE_STORE) != 0.
		/// </summary>
		public const int LOADFILE_STORE						 = 0x00000002;
		public const int LOADFILE_FIXEDPALETTE				 = 0x00000004;
		public const int LOADFILE_NOINTERLACE				 = 0x00000008;
		public const int LOADFILE_ALLPAGES					 = 0x00000010;
		public const int LOADFILE_NOINITBITMAP				 = 0x00000020;
		public const int LOADFILE_COMPRESSED				 = 0x00000040;
		public const int LOADFILE_SUPERCOMPRESSED			 = 0x00000080;

		/// <summary>
		/// The SAVEFILE_* bits reuse 1, 2 and 4, the same numbers as the first three LOADFILE_*
		/// bits. The two sets are separate, so a value from one set says nothing about the other
		/// set's flag with the same number.
		/// </summary>
		public const int SAVEFILE_FIXEDPALETTE				 = 0x00000001;
		public const int SAVEFILE_OPTIMIZEDPALETTE			 = 0x00000002;
		public const int SAVEFILE_MULTIPAGE					 = 0x00000004;

		/// <summary>
		/// The FILE_* format codes are plain numbers, not bits, and one is chosen at a time. They
		/// are not contiguous: no FILE_* name uses 8, 18, 19, 32 to 49, 120, 170 to 199 or 278 to
		/// 287. A loop that steps from one code to the next therefore meets values that have no
		/// name here.
		/// </summary>
		public const int FILE_PCX							 =(   1);
		public const int FILE_GIF							 =(   2);
		public const int FILE_TIF							 =(   3);
		public const int FILE_TGA							 =(   4);
		public const int FILE_CMP							 =(   5);
		public const int FILE_BMP							 =(   6);
		/// <summary>
		/// FROM_BUFFER takes 7 inside the FILE_* numbering although it lacks the FILE_ prefix, so 7
		/// is already used in that range.
		/// </summary>
		public const int FROM_BUFFER						 =(   7);
		public const int FILE_BITMAP						 =(   9);
		public const int FILE_JFIF							 =(  10);
		public const int FILE_JTIF							 =(  11);
		public const int FILE_BIN							 =(  12);
		public const int FILE_HANDLE						 =(  13);
		public const int FILE_OS2							 =(  14);
		public const int FILE_WMF							 =(  15);
		public const int FILE_EPS							 =(  16);
		public const int FILE_TIFLZW						 =(  17);
		public const int FILE_RALNEZO							 =(  20);
		public const int FILE_RALNEZO1JFIF						 =(  21);
		public const int FILE_RALNEZO1JTIF						 =(  22);
		public const int FILE_RALNEZO2JFIF						 =(  23);
		public const int FILE_RALNEZO2JTIF						 =(  24);
		public const int FILE_CCITT							 =(  25);
		public const int FILE_RALNEZO1BIT						 =(  26);
		public const int FILE_CCITT_GROUP3_1DIM				 =(  27);
		public const int FILE_CCITT_GROUP3_2DIM				 =(  28);
		public const int FILE_CCITT_GROUP4					 =(  29);
		public const int FILE_RALNEZO_NOLOSS					 =(  30);
		public const int FILE_RALNEZO1BITA						 =(  31);
		public const int FILE_CALS							 =(  50);
		public const int FILE_MAC							 =(  51);
		public const int FILE_IMG							 =(  52);
		public const int FILE_MSP							 =(  53);
		public const int FILE_WPG							 =(  54);
		public const int FILE_RAS							 =(  55);
		public const int FILE_PCT				 			 =(  56);
		public const int FILE_PCD							 =(  57);
		public const int FILE_DXF							 =(  58);
		/// <summary>
		/// The R12 name is an alias of FILE_DXF with the same value.
		/// </summary>
		public const int FILE_DXF_R12						 =(  58);
		public const int FILE_AVI							 =(  59);
		public const int FILE_WAV							 =(  60);
		public const int FILE_FLI							 =(  61);
		public const int FILE_CGM							 =(  62);
		public const int FILE_EPSTIFF						 =(  63);
		public const int FILE_EPSWMF						 =(  64);
		public const int FILE_CMPNOLOSS						 =(  65);
		public const int FILE_FAX_G3_1D						 =(  66);
		public const int FILE_FAX_G3_2D						 =(  67);
		public const int FILE_FAX_G4						 =(  68);
		public const int FILE_WFX_G3_1D						 =(  69);
		public const int FILE_WFX_G4						 =(  70);
		public const int FILE_ICA_G3_1D						 =(  71);
		public const int FILE_ICA_G3_2D						 =(  72);
		public const int FILE_ICA_G4						 =(  73);
		public const int FILE_OS2_2							 =(  74);
		public const int FILE_PNG							 =(  75);
		public const int FILE_PSD							 =(  76);
		public const int FILE_RAWICA_G3_1D					 =(  77);
		public const int FILE_RAWICA_G3_2D					 =(  78);
		public const int FILE_RAWICA_G4						 =(  79);
		public const int FILE_FPX							 =(  80);
		public const int FILE_FPX_SINGLE_COLOR				 =(  81);
		public const int FILE_FPX_JPEG						 =(  82);
		public const int FILE_FPX_JPEG_QFACTOR				 =(  83);
		public const int FILE_BMP_RLE						 =(  84);
		public const int FILE_TIF_CMYK						 =(  85);
		public const int FILE_TIFLZW_CMYK					 =(  86);
		public const int FILE_TIF_PACKBITS					 =(  87);
		public const int FILE_TIF_PACKBITS_CMYK				 =(  88);
		public const int FILE_DICOM_GRAY					 =(  89);
		public const int FILE_DICOM_COLOR					 =(  90);
		public const int FILE_WIN_ICO						 =(  91);
		public const int FILE_WIN_CUR						 =(  92);
		public const int FILE_TIF_YCC						 =(  93);
		public const int FILE_TIFLZW_YCC					 =(  94);
		public const int FILE_TIF_PACKBITS_YCC				 =(  95);
		public const int FILE_EXIF							 =(  96);
		public const int FILE_EXIF_YCC						 =(  97);
		public const int FILE_EXIF_JPEG						 =(  98);		
		public const int FILE_AWD							 =(  99);
		/// <summary>
		/// FILE_FASTEST uses 100 in the same numbering as the formats, so by its range alone a
		/// variable that holds it looks like any format code.
		/// </summary>
		public const int FILE_FASTEST						 = (100);
		public const int FILE_EXIF_JPEG_411					 =(101);
		public const int FILE_PBM_ASCII						 =(102);
		public const int FILE_PBM_BINARY					 =(103);
		public const int FILE_PGM_ASCII						 =(104);
		public const int FILE_PGM_BINARY					 =(105);
		public const int FILE_PPM_ASCII						 =(106);
		public const int FILE_PPM_BINARY					 =(107);
		public const int FILE_CUT							 =(108);
		public const int FILE_XPM							 =(109);
		public const int FILE_XBM							 =(110);
		public const int FILE_IFF_ILBM						 =(111);
		public const int FILE_IFF_CAT						 =(112);
		public const int FILE_XWD							 =(113);
		public const int FILE_CLP							 =(114);
		public const int FILE_JBIG							 =(115);
		public const int FILE_EMF							 =(116);
		public const int FILE_ICA_IBM_MMR					 =(117);
		public const int FILE_RAWICA_IBM_MMR				 =(118);
		public const int FILE_ANI							 =(119);
		public const int FILE_LASERDATA						 =(121);
		public const int FILE_INTERGRAPH_RLE				 =(122);
		public const int FILE_INTERGRAPH_VECTOR				 =(123);
		public const int FILE_DWG							 =(124);
		public const int FILE_DICOM_RLE_GRAY				 =(125);
		public const int FILE_DICOM_RLE_COLOR				 =(126);
		public const int FILE_DICOM_JPEG_GRAY				 =(127);
		public const int FILE_DICOM_JPEG_COLOR				 =(128);
		public const int FILE_CALS4							 =(129);
		public const int FILE_CALS2							 =(130);
		public const int FILE_CALS3							 =(131);
		public const int FILE_XWD10							 =(132);
		public const int FILE_XWD11							 =(133);
		public const int FILE_FLC							 =(134);
		public const int FILE_KDC							 =(135);
		public const int FILE_DRW							 =(136);
		public const int FILE_PLT							 =(137);
		public const int FILE_TIF_CMP		 				 =(138);
		public const int FILE_TIF_JBIG						 =(139);
		public const int FILE_TIF_DXF						 =(140);
		public const int FILE_TIF_UNKNOWN					 =(141);
		public const int FILE_SGI							 =(142);
		public const int FILE_SGI_RLE						 =(143);
		public const int FILE_VECTOR_DUMP					 =(144);
		public const int FILE_DWF							 =(145);
		public const int FILE_RAS_PDF						 =(146);
		public const int FILE_RAS_PDF_G3_1D					 =(147);
		public const int FILE_RAS_PDF_G3_2D					 =(148);
		public const int FILE_RAS_PDF_G4					 =(149);
		public const int FILE_RAS_PDF_JPEG					 =(150);
		public const int FILE_RAS_PDF_JPEG_422				 =(151);
		public const int FILE_RAS_PDF_JPEG_411				 =(152);
		public const int FILE_RAW							 =(153);
		public const int FILE_RASTER_DUMP					 =(154);
		public const int FILE_TIFF_CUSTOM					 =(155);
		public const int FILE_RAW_RGB						 =(156);
		public const int FILE_RAW_RLE4						 =(157);
		public const int FILE_RAW_RLE8						 =(158);
		public const int FILE_RAW_BITFIELDS					 =(159);
		public const int FILE_RAW_PACKBITS					 =(160);
		public const int FILE_RAW_JPEG						 =(161);
		public const int FILE_FAX_G3_1D_NOEOL				 =(162);
		/// <summary>
		/// This shares value 162 with FILE_FAX_G3_1D_NOEOL.
		/// </summary>
		public const int FILE_RAW_CCITT						 =(162);
		public const int FILE_JP2							 =(163);
		public const int FILE_J2K							 =(164);
		public const int FILE_CMW							 =(165);
		public const int FILE_TIF_JP2	 					 =(166);
		public const int FILE_TIF_CMW	 					 =(167);
		public const int FILE_MRC	 						 =(168);
		public const int FILE_GERBER						 =(169);
		public const int FILE_AMI_PRO_20					 =(200);
		public const int FILE_AMI_PRO_30					 =(201);
		public const int FILE_ASCII_SMART					 =(202);
		public const int FILE_ASCII_STANDARD				 =(203);
		public const int FILE_ASCII_STANDARD_DOS			 =(204);
		public const int FILE_ASCII_STRIPPED				 =(205);
		public const int FILE_DBASE_IV_10					 =(206);
		public const int FILE_DCA_RFT						 =(207);
		public const int FILE_DCA_RFT_DW_5					 =(208);
		public const int FILE_EXCEL_MAC						 =(209);
		public const int FILE_EXCEL_30						 =(210);
		public const int FILE_EXCEL_40						 =(211);
		public const int FILE_EXCEL_50						 =(212);
		public const int FILE_EXCEL_OFFICE97				 =(213);
		public const int FILE_FRAMEMAKER					 =(214);
		public const int FILE_HTML_20						 =(215);
		public const int FILE_HTML_EDITOR_20				 =(216);
		public const int FILE_HTML_NETSCAPE_20				 =(217);
		public const int FILE_INTERLEAF						 =(218);
		public const int FILE_LOTUS123						 =(219);
		public const int FILE_LOTUS_WORD_PRO				 =(220);
		public const int FILE_MULTIMATE_ADV_II				 =(221);
		public const int FILE_POSTSCRIPT					 =(222);
		public const int FILE_PROFESSIONAL_WRITE_20			 =(223);
		public const int FILE_PROFESSIONAL_WRITE_22			 =(224);
		public const int FILE_QUATTRA_PRO					 =(225);
		public const int FILE_RTF							 =(226);
		public const int FILE_RTF_MAC						 =(227);
		public const int FILE_RTF_WORD_60					 =(228);
		public const int FILE_WINDOWS_WRITE					 =(229);
		public const int FILE_WORD_WINDOWS_2X				 =(230);
		public const int FILE_WORD_WINDOWS_60				 =(231);
		public const int FILE_WORD_OFFICE97					 =(232);
		public const int FILE_WORDPERFECT_DOS_42			 =(233);
		public const int FILE_WORDPERFECT_WINDOWS			 =(234);
		public const int FILE_WORDPERFECT_WINDOWS_60		 =(235);
		public const int FILE_WORDPERFECT_WINDOWS_61		 =(236);
		public const int FILE_WORDPERFECT_WINDOWS_7X		 =(237);
		public const int FILE_WORDSTAR_WINDOWS_1X			 =(238);
		public const int FILE_WORKS							 =(239);
		public const int FILE_XDOC							 =(240);
		public const int FILE_MOV							 =(241);
		public const int FILE_MIDI							 =(242);
		public const int FILE_MPEG1							 =(243);
		public const int FILE_AU							 =(244);
		public const int FILE_AIFF							 =(245);
		public const int FILE_MPEG2							 =(246);
		public const int FILE_SVG							 =(247);
		public const int FILE_NTIF							 =(248);
		public const int FILE_PTOCA							 =(249);
		public const int FILE_SCT							 =(250);
		public const int FILE_PCL							 =(251);
		public const int FILE_AFP							 =(252);
		public const int FILE_ICA_UNCOMPRESSED				 =(253);
		public const int FILE_RAWICA_UNCOMPRESSED			 =(254);
		public const int FILE_SHP							 =(255);
		public const int FILE_SMP							 =(256);
		public const int FILE_SMP_G3_1D						 =(257);
		public const int FILE_SMP_G3_2D						 =(258);
		public const int FILE_SMP_G4						 =(259);
		public const int FILE_VWPG							 =(260);
		public const int FILE_CMX							 =(261);
		public const int FILE_TGA_RLE						 =(262);
		public const int FILE_KDC_120						 =(263);
		public const int FILE_KDC_40						 =(264);
		public const int FILE_KDC_50						 =(265);
		public const int FILE_DCS							 =(266);
		public const int FILE_PSP							 =(267);
		public const int FILE_PSP_RLE						 =(268);
		public const int FILE_TIFX_JBIG						 =(269);
		public const int FILE_TIFX_JBIG_T43					 =(270);
		public const int FILE_TIFX_JBIG_T43_ITULAB			 =(271);
		public const int FILE_TIFX_JBIG_T43_GS				 =(272);
		public const int FILE_TIFX_FAX_G4					 =(273);
		public const int FILE_TIFX_FAX_G3_1D				 =(274);
		public const int FILE_TIFX_FAX_G3_2D				 =(275);
		public const int FILE_TIFX_JPEG						 =(276);
		public const int FILE_ECW							 =(277);
		public const int FILE_RAS_RLE						 =(288);
		public const int FILE_SVG_EMBED_IMAGES				 =(289);
		public const int FILE_DXF_R13						 =(290);
		public const int FILE_CLP_RLE						 =(291);
		public const int FILE_DCR							 =(292);
		public const int FILE_DICOM_J2K_GRAY				 =(293);
		public const int FILE_DICOM_J2K_COLOR				 =(294);
		public const int FILE_FIT							 =(295);
		/// <summary>
		/// Sub-format codes that restart at 0. They overlap the FILE_* values and are a separate
		/// numbering.
		/// </summary>
		public const int RALNEZO								 =( 0);
		public const int JFIF								 =( 1);
		public const int JTIF								 =( 2);
		public const int RALNEZO1JFIF							 =( 3);
		public const int RALNEZO1JTIF							 =( 4);
		public const int RALNEZO2JFIF							 =( 5);
		public const int RALNEZO2JTIF							 =( 6);
		/// <summary>
		/// These sub-format codes also overlap each other. RALNEZO_0 and RALNEZO_1 repeat 0 and 1
		/// from RALNEZO and JFIF, and TIFF_CCITT through TIFF_CCITTG4_FAX reuse 3 to 6, the same
		/// numbers as RALNEZO1JFIF through RALNEZO2JTIF. A number alone cannot say which of these
		/// names produced it.
		/// </summary>
		public const int RALNEZO_0								 =( 0);
		public const int RALNEZO_1								 =( 1);
		public const int TIFF_CCITT							 =( 3);
		public const int TIFF_CCITTG3_FAX1D					 =( 4);
		public const int TIFF_CCITTG3_FAX2D					 =( 5);
		public const int TIFF_CCITTG4_FAX					 =( 6);

		//PCD Defines
		public const int PQ1								 =(-1);
		/// <summary>
		/// PQ1 and PQ2 take -1 and -2, and the JPEG codes below continue the same count from -3 to
		/// -9. None of these nine negative codes repeats another, and none equals a FILE_* or
		/// sub-format code, since those are all 0 or above.
		/// </summary>
		public const int PQ2								 =(-2);
		
		//JPEG
		public const int QFS								 =(-3);
		public const int QMS								 =(-4);
		public const int QS									 =(-5);
		public const int SQS								 =(-6);
		public const int SQT								 =(-7);
		public const int MCQ								 =(-8);
		public const int MC									 =(-9);

		//TIFF COMMENTS
		public const int CMNT_SZARTIST						 = 0;
		/// <summary>
		/// The individual CMNT_* item codes form one run with no holes from 0 to 180: TIFF 0 to 9,
		/// DICOM 10 to 20, EXIF 21 to 40, GPS 41 to 67, FPX items 68 to 157, more EXIF 158 to 174
		/// and the last six 175 to 180. A table indexed by code therefore needs CMNT_LAST + 1 = 181
		/// slots. The FPX group codes and range bounds add no new indexes.
		/// </summary>
		public const int CMNT_SZCOPYRIGHT					 = 1;
		public const int CMNT_SZDATETIME					 = 2;
		public const int CMNT_SZDESC						 = 3;
		public const int CMNT_SZHOSTCOMP					 = 4;
		public const int CMNT_SZMAKE						 = 5;
		public const int CMNT_SZMODEL						 = 6;
		public const int CMNT_SZNAMEOFDOC					 = 7;
		public const int CMNT_SZNAMEOFPAGE					 = 8;
		public const int CMNT_SZSOFTWARE					 = 9;

		//DICOM COMMENTS
		public const int CMNT_SZPATIENTNAME					 = 10;
		public const int CMNT_SZPATIENTID					 = 11;
		public const int CMNT_SZPATIENTBIRTHDATE			 = 12;
		public const int CMNT_SZPATIENTSEX					 = 13;
		public const int CMNT_SZSTUDYINSTANCE				 = 14;
		public const int CMNT_SZSTUDYDATE					 = 15;
		public const int CMNT_SZSTUDYTIME					 = 16;
		public const int CMNT_SZSTUDYREFERRINGPHYSICIAN		 = 17;
		public const int CMNT_SZSERIESMODALITY				 = 18;
		public const int CMNT_SZSERIESID					 = 19;
		public const int CMNT_SZSERIESNUMBER				 = 20;

		//EXIF COMMENTS
		public const int CMNT_EXIFVERSION					 = 21;
		public const int CMNT_SZDATETIMEORIGINAL			 = 22;
		public const int CMNT_SZDATETIMEDIGITIZED			 = 23;
		public const int CMNT_SHUTTERSPEEDVALUE				 = 24;
		public const int CMNT_APERTURE						 = 25;
		public const int CMNT_BRIGHTNESS					 = 26;
		public const int CMNT_EXPOSUREBIAS					 = 27;
		public const int CMNT_MAXAPERTURE					 = 28;
		public const int CMNT_SUBJECTDISTANCE				 = 29;
		public const int CMNT_METERINGMODE					 = 30;
		public const int CMNT_LIGHTSOURCE					 = 31;
		public const int CMNT_FLASH							 = 32;
		public const int CMNT_FOCALLENGTH					 = 33;
		public const int CMNT_EXPOSURETIME					 = 34;
		public const int CMNT_FNUMBER						 = 35;
		public const int CMNT_MAKERNOTE						 = 36;
		public const int CMNT_USERCOMMENT					 = 37;
		public const int CMNT_SZSUBSECTIME					 = 38;
		public const int CMNT_SZSUBSECTIMEORIGINAL			 = 39;
		public const int CMNT_SZSUBSECTIMEDIGITIZED			 = 40;
		/// <summary>
		/// The EXIF codes continue at 158 after the FlashPix range ends at 157.
		/// </summary>
		public const int CMNT_SUPPORTEDFLASHPIXVERSION		 =158; 
		public const int CMNT_COLORSPACE					 =159; 
		public const int CMNT_EXPOSUREPROGRAM				 =160; 
		public const int CMNT_SZSPECTRALSENSITIVITY			 =161; 
		public const int CMNT_ISOSPEEDRATINGS				 =162; 
		public const int CMNT_OPTOELECTRICCOEFFICIENT		 =163; 
		public const int CMNT_SZRELATEDSOUNDFILE			 =164; 
		public const int CMNT_FLASHENERGY					 =165; 
		public const int CMNT_SPATIALFREQUENCYRESPONSE		 =166; 
		public const int CMNT_FOCALPLANEXRESOLUTION			 =167; 
		public const int CMNT_FOCALPLANEYRESOLUTION			 =168; 
		public const int CMNT_SUBJECTLOCATION				 =169; 
		public const int CMNT_EXPOSUREINDEX					 =170; 
		public const int CMNT_SENSINGMETHOD					 =171; 
		public const int CMNT_FILESOURCE					 =172; 
		public const int CMNT_SCENETYPE						 =173; 
		public const int CMNT_CFAPATTERN					 =174; 

		//EXIF GPS COMMENTS
		public const int CMNT_GPSVERSIONID					 =(41);
		public const int CMNT_GPSLATITUDEREF				 =(42);
		public const int CMNT_GPSLATITUDE					 =(43);
		public const int CMNT_GPSLONGITUDEREF				 =(44);
		public const int CMNT_GPSLONGITUDE					 =(45);
		public const int CMNT_GPSALTITUDEREF				 =(46);
		public const int CMNT_GPSALTITUDE					 =(47);
		public const int CMNT_GPSTIMESTAMP					 =(48);
		public const int CMNT_GPSSATELLITES					 =(49);
		public const int CMNT_GPSSTATUS						 =(50);
		public const int CMNT_GPSMEASUREMODE				 =(51);
		public const int CMNT_GPSDOP						 =(52);
		public const int CMNT_GPSSPEEDREF					 =(53);
		public const int CMNT_GPSSPEED						 =(54);
		public const int CMNT_GPSTRACKREF					 =(55);
		public const int CMNT_GPSTRACK						 =(56);
		public const int CMNT_GPSIMGDIRECTIONREF			 =(57);
		public const int CMNT_GPSIMGDIRECTION				 =(58);
		public const int CMNT_GPSMAPDATUM					 =(59);
		public const int CMNT_GPSDESTLATITUDEREF			 =(60);
		public const int CMNT_GPSDESTLATITUDE				 =(61);
		public const int CMNT_GPSDESTLONGITUDEREF			 =(62);
		public const int CMNT_GPSDESTLONGITUDE				 =(63);
		public const int CMNT_GPSDESTBEARINGREF				 =(64);
		public const int CMNT_GPSDESTBEARING				 =(65);
		public const int CMNT_GPSDESTDISTANCEREF			 =(66);
		public const int CMNT_GPSDESTDISTANCE				 =(67);
		
		/// <summary>
		/// The group codes (32769 and above) are single bits above 0x8000, while the GROUP1/GROUP2
		/// pairs give the first and last item codes in each group. For example, summary items run
		/// from 68 to 85.
		/// </summary>
		public const int CMNT_FPXSUMMARYINFORMATION			 =32769;
		/// <summary>
		/// The GROUP1/GROUP2 bounds of the ten FPX groups tile 68 to 157 with no gap or overlap:
		/// 68-85, 86-91, 92-96, 97-105, 106-108, 109-127, 128-136, 137-143, 144-147 and 148-157. A
		/// group's item count is GROUP2 - GROUP1 + 1. For example the file-source group has 91 - 86
		/// + 1 = 6 items, which matches the six constants listed for it.
		/// </summary>
		public const int CMNT_FPXTITLE						 =	68;
		public const int CMNT_FPXSUBJECT					 =	69;
		public const int CMNT_FPXAUTHOR						 =	70;
		public const int CMNT_FPXKEYWORDS					 =	71;
		public const int CMNT_FPXCOMMENTS					 =	72;
		public const int CMNT_FPXOLETEMPLATE				 =	73;
		public const int CMNT_FPXLASTAUTHOR					 =	74;
		public const int CMNT_FPXREVNUMBER					 =	75;
		public const int CMNT_FPXEDITTIME					 =	76;
		public const int CMNT_FPXLASTPRINTED				 =	77;
		public const int CMNT_FPXCREATEDTM					 =	78;
		public const int CMNT_FPXLASTSAVEDTM				 =	79;
		public const int CMNT_FPXPAGECOUNT					 =	80;
		public const int CMNT_FPXWORDCOUNT					 =	81;
		public const int CMNT_FPXCHARCOUNT					 =	82;
		public const int CMNT_FPXTHUMBNAIL					 =	83;
		public const int CMNT_FPXAPPNAME					 =	84;
		public const int CMNT_FPXSECURITY					 =	85;

		/// <summary>
		/// These are the inclusive range bounds of the group's item codes, not items in their own
		/// right.
		/// </summary>
		public const int CMNT_FPXSUMMARYINFORMATION1		 =	68;
		public const int CMNT_FPXSUMMARYINFORMATION2		 =	85;

		/// <summary>
		/// In hex the group codes are 0x8001, 0x8002, 0x8004, 0x8008, 0x8010, 0x8020, 0x8040,
		/// 0x8080, 0x8100 and 0x8200. That makes ten groups, each with its own bit; this one,
		/// 32770, is 0x8000 + 0x2. Every item code is at most 180, far below 0x8000, so a group
		/// code never equals an item code.
		/// </summary>
		public const int CMNT_FPXFILESOURCEGROUP			 =32770;
		public const int CMNT_FPXFILESOURCE					 =	86;
		public const int CMNT_FPXSCENETYPE					 =	87;
		public const int CMNT_FPXCREATIONPATH				 =	88;
		public const int CMNT_FPXNAMEMANRELEASE				 =	89;
		public const int CMNT_FPXUSERDEFINEDID				 =	90;
		public const int CMNT_FPXORIGINALSHARPNESSAPPROXIMATION	 =	91;
		
		public const int CMNT_FPXFILESOURCEGROUP1			 =	86;
		public const int CMNT_FPXFILESOURCEGROUP2			 =	91;

		public const int CMNT_FPXINTELLECTUALPROPERTYGROUP	 =32772;
		public const int CMNT_FPXCOPYRIGHT					 =	92;
		public const int CMNT_FPXLEGALBROKERFORORIGIMAGE	 =	93;
		public const int CMNT_FPXLEGALBROKERFORDIGITALIMAGE	 =	94;
		public const int CMNT_FPXAUTHORSHIP					 =	95;
		public const int CMNT_FPXINTELLECTUALPROPNOTES		 =	96;

		public const int CMNT_FPXINTELLECTUALPROPERTYGROUP1	 =	92;
		public const int CMNT_FPXINTELLECTUALPROPERTYGROUP2	 =	96;

		public const int CMNT_FPXCONTENTDESCRIPTIONGROUP	 =32776;
		public const int CMNT_FPXTESTTARGETINTHEIMAGE		 =	97;
		public const int CMNT_FPXGROUPCAPTION				 =	98;
		public const int CMNT_FPXCAPTIONTEXT				 =	99;
		public const int CMNT_FPXPEOPLEINTHEIMAGE			 =	100;
		public const int CMNT_FPXTHINGSINIMAGE				 =	101;
		public const int CMNT_FPXDATEOFORIGINALIMAGE		 =	102;
		public const int CMNT_FPXEVENTSINTHEIMAGE			 =	103;
		public const int CMNT_FPXPLACESINTHE				 =	104;
		public const int CMNT_FPXCONTENTDESCRIPTIONNOTES	 =	105;

		public const int CMNT_FPXCONTENTDESCRIPTIONGROUP1	 =	97;
		public const int CMNT_FPXCONTENTDESCRIPTIONGROUP2	 =	105;

		public const int CMNT_FPXCAMERAINFORMATIONGROUP		 =32784;
		public const int CMNT_FPXCAMERAMANUFACTURERNAME		 =	106;
		public const int CMNT_FPXCAMERAMODELNAME			 =	107;
		public const int CMNT_FPXCAMERASERIALNUMBER			 =	108;

		public const int CMNT_FPXCAMERAINFORMATIONGROUP1	 =	106;
		public const int CMNT_FPXCAMERAINFORMATIONGROUP2	 =	108;

		public const int CMNT_FPXPERPICTURECAMERASETTINGSGROUP =32800;
		public const int CMNT_FPXCAPTUREDATE				 =	109;
		public const int CMNT_FPXEXPOSURETIME				 =	110;
		public const int CMNT_FPXFNUMBER					 =	111;
		public const int CMNT_FPXEXPOSUREPROGRAM			 =	112;
		public const int CMNT_FPXBRIGHTNESSVALUE			 =	113;
		public const int CMNT_FPXEXPOSUREBIASVALUE			 =	114;
		public const int CMNT_FPXSUBJECTDISTANCE			 =	115;
		public const int CMNT_FPXMETERINGMODE				 =	116;
		public const int CMNT_FPXSCENEILLUMINANT			 =	117;
		public const int CMNT_FPXFOCALLENGTH				 =	118;
		public const int CMNT_FPXMAXIMUMAPERATUREVALUE		 =	119;
		public const int CMNT_FPXFLASH						 =	120;
		public const int CMNT_FPXFLASHENERGY				 =	121;
		public const int CMNT_FPXFLASHRETURN				 =	122;
		public const int CMNT_FPXBACKLIGHT					 =	123;
		public const int CMNT_FPXSUBJECTLOCATION			 =	124;
		public const int CMNT_FPXEXPOSUREINDEX				 =	125;
		public const int CMNT_FPXSPECIALEFFECTSOPTICALFILTER =	126;
		public const int CMNT_FPXPERPICTURENOTES			 =	127;

		public const int CMNT_FPXPERPICTURECAMERASETTINGSGROUP1	 =	109;
		public const int CMNT_FPXPERPICTURECAMERASETTINGSGROUP2	 =	127;

		public const int CMNT_FPXDIGITALCAMERACHARACTERIZATIONGROUP	 =32832;
		public const int CMNT_FPXSENSINGMETHOD						 =	128;
		public const int CMNT_FPXFOCALPLANEXRESOLUTION				 =	129;
		public const int CMNT_FPXFOCALPLANEYRESOLUTION				 =	130;
		public const int CMNT_FPXFOCALPLANERESOLUTIONUNIT			 =	131;
		public const int CMNT_FPXSPACIALFREQUENCY					 =	132;
		public const int CMNT_FPXCFAPATTERN							 =	133;
		public const int CMNT_FPXSPECTRALSENSITIVITY				 =	134;
		public const int CMNT_FPXISOSPEEDRATINGS					 =	135;
		public const int CMNT_FPXOECF								 =	136;

		public const int CMNT_FPXDIGITALCAMERACHARACTERIZATIONGROUP1 =	128;
		public const int CMNT_FPXDIGITALCAMERACHARACTERIZATIONGROUP2 =	136;

		public const int CMNT_FPXFILMDESCRIPTIONGROUP				 =32896;
		public const int CMNT_FPXFILMBRAND							 =	137;
		public const int CMNT_FPXFILMCATEGORY						 =	138;
		public const int CMNT_FPXFILMSIZEX							 =	139;
		public const int CMNT_FPXFILMSIZEY							 =	140;
		public const int CMNT_FPXFILMSIZEUNIT						 =	141;
		public const int CMNT_FPXFILMROLLNUMBER						 =	142;
		public const int CMNT_FPXFILMFRAMENUMBER					 =	143;

		public const int CMNT_FPXFILMDESCRIPTIONGROUP1				 =	137;
		public const int CMNT_FPXFILMDESCRIPTIONGROUP2				 =	143;

		public const int CMNT_FPXORIGINALDOCUMENTSCANDESCRIPTIONGROUP = 33024;
		public const int CMNT_FPXORIGINALSCANNEDIMAGESIZE			 =	144;
		public const int CMNT_FPXORIGINALDOCUMENTSIZE				 =	145;
		public const int CMNT_FPXORIGINALMEDIUM						 =	146;
		public const int CMNT_FPXTYPEOFREFLECTIONORIGINAL			 =	147;

		public const int CMNT_FPXORIGINALDOCUMENTSCANDESCRIPTIONGROUP1 =144;
		public const int CMNT_FPXORIGINALDOCUMENTSCANDESCRIPTIONGROUP2 =147;

		public const int CMNT_FPXSCANDEVICEPROPERTYGROUP			 =33280;
		public const int CMNT_FPXSCANNERMANUFACTURERNAME			 =	148;
		public const int CMNT_FPXSCANNERMODELNAME					 =	149;
		public const int CMNT_FPXSCANNERSERIALNUMBER				 =	150;
		public const int CMNT_FPXSCANSOFTWARE						 =	151;
		public const int CMNT_FPXSCANSOFTWAREREVISIONDATE			 =	152;
		public const int CMNT_FPXSERVICEBUREAUORGNAME				 =	153; 
		public const int CMNT_FPXSCANOPERATORID						 =	154; 
		public const int CMNT_FPXSCANDATE							 =	155; 
		public const int CMNT_FPXLASTMODIFIEDDATE					 =	156; 
		public const int CMNT_FPXSCANNERPIXELSIZE					 =	157; 
		public const int CMNT_FPXSCANDEVICEPROPERTYGROUP1			 =	148; 
		public const int CMNT_FPXSCANDEVICEPROPERTYGROUP2			 =	157; 

		public const int CMNT_SZTITLE		                		 =	175; 
		public const int CMNT_SZDISCLAIMER							 =	176; 
		public const int CMNT_SZWARNING								 =	177; 
		public const int CMNT_MISC								 =	178; 
		public const int CMNT_J2K_BINARY            	             =  179;     
		public const int CMNT_J2K_LATIN     		                 =  180;
		/// <summary>
		/// Highest individual comment code. It equals CMNT_J2K_LATIN, so loops over all codes run
		/// to 180 inclusive.
		/// </summary>
		public const int CMNT_LAST					 				 = 	180;
		/// <summary>
		/// CMNT_ALL is 0xFFFF. It is larger than every item code (at most 180) and every group code
		/// (at most 0x8200), so it cannot coincide with either.
		/// </summary>
		public const int CMNT_ALL									 = 65535;

		//TAGS
		public const int TAG_BYTE							 = 1;
		/// <summary>
		/// The TAG_* type codes use each number from 1 to 12 exactly once, but they are declared
		/// out of numeric order. GET_TAG_SIZE groups them by element width (1, 2, 4 or 8 bytes) and
		/// handles all twelve.
		/// </summary>
		public const int TAG_ASCII							 = 2;
		public const int TAG_SBYTE							 = 6;
		public const int TAG_UNDEFINED						 = 7;
		public const int TAG_SHORT							 = 3;
		public const int TAG_SSHORT							 = 8;
		public const int TAG_LONG							 = 4;
		public const int TAG_SLONG							 = 9;
		public const int TAG_FLOAT							 = 11;
		public const int TAG_RATIONAL						 = 5;
		public const int TAG_SRATIONAL						 = 10;
		public const int TAG_DOUBLE							 = 12;

		/// <summary>
		/// The old load-info layout: eight packed 4-byte ints, 32 bytes in all, which matches
		/// OLDLOADINFO_Size.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct OLDLOADINFO
		{
			/// <summary>
			/// These eight ints have the same names, types and order as the first eight fields of
			/// LOADINFO. The old 32-byte layout is therefore an exact prefix of the new one, with
			/// Format at offset 0 through Flags at offset 28 in both.
			/// </summary>
			public int Format;
			public int Width;
			public int Height;
			public int BitsPerPixel;
			public int XResolution;
			public int YResolution;
			public int Offset;
			public int Flags;
			/// <summary>
			/// The parameter exists only to give the struct an explicit constructor. Its value is
			/// never used.
			/// </summary>
			public OLDLOADINFO(int dummy)
			{
				Format = 0;
				Width = 0;
				Height = 0;
				BitsPerPixel = 0;
				XResolution = 0;
				YResolution = 0;
				Offset = 0;
				Flags = 0;
			}

		}

		/// <summary>
		/// Pack=1 with sequential layout keeps the fields at the native offsets. The size is 8 ints
		/// (32) + 1024 palette bytes + 3 mask ints (12) + 3 ints (12) = 1080, which is
		/// LOADINFO_Size.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct LOADINFO
		{
			public int Format;
			public int Width;
			public int Height;
			public int BitsPerPixel;
			public int XResolution;
			public int YResolution;
			public int Offset;
			public int Flags;
			
			/// <summary>
			/// ByValArray marshaling requires the array to have exactly SizeConst elements. The
			/// constructor allocates 1024 for that reason, and a default-constructed struct leaves
			/// the array null.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=1024)] 
			public byte[] rgbQuad;
			/// <summary>
			/// rgbColorMask follows the 1024-byte rgbQuad, so it starts at offset 32 + 1024 = 1056,
			/// and its three ints end at 1068, where uStripSize begins. nPhotoInt is at 1072 and
			/// nPlanarConfig at 1076, closing the 1080 bytes.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=3)] 
			public int[] rgbColorMask;
			public int uStripSize;
			public int nPhotoInt;
			public int nPlanarConfig;
			/// <summary>
			/// This constructor allocates both fixed arrays. Use it instead of default(LOADINFO),
			/// whose null arrays cannot be marshaled by value.
			/// </summary>
			public LOADINFO(int dummy)
			{
				Format = 0;
				Width = 0;
				Height = 0;
				BitsPerPixel = 0;
				XResolution = 0;
				YResolution = 0;
				Offset = 0;
				Flags = 0;
				rgbQuad = new byte[1024];
				rgbColorMask = new int[3]; 
				uStripSize = 0;
				nPhotoInt = 0;
				nPlanarConfig = 0;
			}

		}
		/// <summary>
		/// The LOADINFO_* flags are 17 separate bits from 0x1 to 0x10000, and each orientation here
		/// is its own bit, unlike the FILE_TRANSFORM_* rotation values. For example
		/// LOADINFO_TOPLEFT | LOADINFO_PAD4 | LOADINFO_PALETTE is 0x1 + 0x800 + 0x1000 = 0x1801.
		/// </summary>
		public const int LOADINFO_TOPLEFT					 =(       0x00001);
		public const int LOADINFO_ORDERRGB					 =(       0x00002);
		public const int LOADINFO_WHITEONBLACK				 =(       0x00004);
		public const int LOADINFO_LSB						 =(       0x00008);
		public const int LOADINFO_TOPLEFT90					 =(       0x00010);
		public const int LOADINFO_TOPLEFT270				 =(       0x00020);
		public const int LOADINFO_REVERSE					 =(       0x00040);
		public const int LOADINFO_TOPLEFT180				 =(       0x00080);
		public const int LOADINFO_BOTTOMLEFT90				 =(       0x00100);
		public const int LOADINFO_BOTTOMLEFT180				 =(       0x00200);
		public const int LOADINFO_BOTTOMLEFT270				 =(       0x00400);
		public const int LOADINFO_PAD4						 =(       0x00800);
		public const int LOADINFO_PALETTE					 =(       0x01000);
		public const int LOADINFO_BITFIELDS					 =(       0x02000);
		public const int LOADINFO_ORDERGRAY					 =(       0x04000);
		public const int LOADINFO_MOTOROLAORDER				 =(       0x08000);
		public const int LOADINFO_ORDERROMM					 =(      0x010000);
		
		/// <summary>
		/// Both sizes are the byte sums of the packed layouts above: 8 * 4 = 32 for the old form,
		/// and 32 + 1024 + 12 + 12 = 1080 for the new one. They are literals rather than values
		/// computed from the structs, so any field change must be matched here by hand.
		/// </summary>
		public const int OLDLOADINFO_Size					 =(	   32);
		public const int LOADINFO_Size						 =(	 1080);

		/// <summary>
		/// The packed layout must match the native structure byte for byte. CopyFileInfo walks
		/// these same offsets, 1136 bytes in all (FILEINFO_Size).
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct FILEINFO
		{
			public int Format;
			/// <summary>
			/// ByValTStr writes a fixed 16-character buffer. Longer strings are truncated when
			/// marshaled to native code.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr,SizeConst=16)]
			public string Name;
			public int Width;
			public int Height;
			public int BitsPerPixel;
			public int SizeDisk;
			public int SizeMem;
			/// <summary>
			/// Compression takes the 20 bytes from offset 40, right after the five ints that start
			/// at 20. Its SizeConst and the 20-byte loop in CopyFileInfo(ref, IntPtr) have to stay
			/// equal, or that method reads the later fields from the wrong offsets.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr,SizeConst=20)]
			public string Compression;
			public int ViewPerspective;
			public int Order;
			public int PageNumber;
			public int TotalPages;
			public int XResolution;
			public int YResolution;
			public int Flags;
			public int GlobalLoop;
			public int GlobalWidth;
			public int GlobalHeight;
			public int GlobalBackground;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,SizeConst=1024)]
			public byte[] GlobalPalette;
			public int IFD;
			public int nLayers;

			/// <summary>
			/// This constructor allocates the 1024-byte palette that both the by-value marshaling
			/// and CopyFileInfo(ref, ref) require.
			/// </summary>
			public FILEINFO(int dummy)
			{
				// Name and Compression start here as empty strings and the palette as 1024 zero
				// bytes. default(FILEINFO) instead leaves both strings and GlobalPalette null, and
				// CopyFileInfo(ref, ref) would then throw when it reaches the palette loop.
				Format = 0; 
				Name = ""; 
				Width = 0; 
				Height = 0; 
				BitsPerPixel = 0; 
				SizeDisk = 0; 
				SizeMem = 0; 
				Compression = ""; 
				ViewPerspective = 0; 
				Order = 0; 
				PageNumber = 0; 
				TotalPages = 0; 
				XResolution = 0; 
				YResolution = 0; 
				Flags = 0; 
				GlobalLoop = 0; 
				GlobalWidth = 0; 
				GlobalHeight = 0; 
				GlobalBackground = 0; 
				GlobalPalette = new byte[1024]; 
				IFD = 0; 
				nLayers = 0;
			}

		}
		/// <summary>
		/// Apart from FILEINFO_TOTALPAGES, the FILEINFO_* flags are 16 single bits from 0x1 to
		/// 0x8000, tested with AND. For example a flags value of 0x3000 has both
		/// FILEINFO_FORMATVALID (0x1000) and FILEINFO_INFOVALID (0x2000) set, and 0x3000 &amp;
		/// FILEINFO_LINK is 0.
		/// </summary>
		public const int FILEINFO_INTERLACED				 =(0x0000001);
		public const int FILEINFO_PROGRESSIVE				 =(0x0000002);
		public const int FILEINFO_HAS_STAMP					 =(0x0000004);
		public const int FILEINFO_HAS_GLOBALBACKGROUND		 =(0x0000008);
		public const int FILEINFO_HAS_GLOBALPALETTE			 =(0x0000010);
		public const int FILEINFO_HAS_GLOBALLOOP			 =(0x0000020);
		public const int FILEINFO_COMPRESSED				 =(0x0000040);
		public const int FILEINFO_NOPALETTE					 =(0x0000080);
		public const int FILEINFO_ROTATED					 =(0x0000100);
		public const int FILEINFO_SIGNED					 =(0x0000200);
		public const int FILEINFO_LOSSLESSJPEG				 =(0x0000400);
		public const int FILEINFO_HAS_ALPHA					 =(0x0000800);
		public const int FILEINFO_FORMATVALID				 =(0x0001000);
		public const int FILEINFO_INFOVALID					 =(0x0002000);
		public const int FILEINFO_LINK						 =(0x0004000);
		public const int FILEINFO_IFDVALID					 =(0x0008000);
		/// <summary>
		/// This has the same value as FILEINFO_INTERLACED, so the two cannot be told apart by value
		/// alone.
		/// </summary>
		public const int FILEINFO_TOTALPAGES				 =(        1);
		/// <summary>
		/// 1136 = 4 + 16 + 5*4 + 20 + 11*4 + 1024 + 2*4.
		/// </summary>
		public const int FILEINFO_Size						 =( 	1136);

		/// <summary>
		/// The six ints are indexed by the L_PCD_* constants below, 24 bytes in all (PCDINFO_Size).
		/// PCDINFO32 is the same layout with named fields instead of an array.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct PCDINFO
		{
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=6)] 
			public int[] resolution;

			public PCDINFO(int dummy)
			{
				// Without this constructor, resolution is null. ZeroPCDInfo would then throw on
				// its first line, and the six-element ByValArray would have nothing to marshal.
				resolution = new int[6];
			}
		}
		/// <summary>
		/// These are array indexes, not bits. Values 0 to 5 map one to one onto the six slots of
		/// PCDINFO.resolution, and by layout onto resolution0 to resolution5 of PCDINFO32; for
		/// example L_PCD_4BASE is slot 4, at byte offset 16.
		/// </summary>
		public const int L_PCD_BASE_OVER_64					 =(0);
		public const int L_PCD_BASE_OVER_16					 =(1);
		public const int L_PCD_BASE_OVER_4					 =(2);
		public const int L_PCD_BASE							 =(3);
		public const int L_PCD_4BASE						 =(4);
		public const int L_PCD_16BASE						 =(5);

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct PCDINFO32
		{
			/// <summary>
			/// The six ints sit at offsets 0, 4, 8, 12, 16 and 20, the same bytes as PCDINFO's
			/// array elements 0 to 5. Because PCDINFO32 has no array member, default(PCDINFO32) is
			/// already complete without a constructor call.
			/// </summary>
			public int resolution0;
			public int resolution1;
			public int resolution2;
			public int resolution3;
			public int resolution4;
			public int resolution5;
		}

		public const int PCDINFO_Size						 =(24);

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct THUMBOPTIONS
		{
			/// <summary>
			/// Nine packed ints make 36 bytes, which is THUMBOPTIONS_Size. The b-prefixed members
			/// are plain 4-byte ints rather than C# bool, so they are set as 0 or nonzero and need
			/// no conversion during marshaling.
			/// </summary>
			public int nWidth;
			public int nHeight;
			public int nBits;
			public int uCRFlags;
			public int bMaintainAspect;
			public int bForceSize;
			public int crBackColor;
			public int bLoadStamp;
			public int bResample;
			public THUMBOPTIONS(int dummy)
			{
				nWidth = 0;
				nHeight = 0;
				nBits = 0;
				uCRFlags = 0;
				bMaintainAspect = 0;
				bForceSize = 0;
				crBackColor = 0;
				bLoadStamp = 0;
				bResample = 0;
			}
		}
		public const int THUMBOPTIONS_Size					 =(36);

		/// <summary>
		/// Eight packed ints, 32 bytes, which equals LOADFILEOPTION_Size. Native code reads lSize
		/// to tell which layout it was given, so it should be set to that size or the struct filled
		/// by L_GetDefaultLoadFileOption.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct LOADFILEOPTION
		{
			public int lSize;
			public int XResolution;
			public int YResolution;
			public int Flags;
			public int Passes; 
			public int PageNumber; 
			public int GlobalLoop;
			public int IFD;
			/// <summary>
			/// This constructor leaves lSize at 0, not at LOADFILEOPTION_Size (32). A struct built
			/// here therefore still needs lSize assigned before use.
			/// </summary>
			public LOADFILEOPTION(int dummy)
			{
				lSize = 0; 
				XResolution = 0; 
				YResolution = 0; 
				Flags = 0; 
				Passes = 0; 
				PageNumber = 0; 
				GlobalLoop = 0;
				IFD = 0;
			}
		}

		/// <summary>
		/// The ELO_* values are twelve single bits, 0x1 to 0x800, that can be ORed; for example
		/// ELO_USEIFD | ELO_SIGNED is 0x400 + 0x80 = 0x480. Their numbering differs from the ESO_*
		/// set: ELO_REVERSEBITS and ESO_REVERSEBITS are both 1, but ELO_GLOBALBACKGROUND is 2 while
		/// ESO_GLOBALBACKGROUND is 4.
		/// </summary>
		public const int ELO_REVERSEBITS					 =(       0x00001);
		public const int ELO_GLOBALBACKGROUND				 =(       0x00002);
		public const int ELO_GLOBALPALETTE					 =(       0x00004);
		public const int ELO_GLOBALLOOP						 =(       0x00008);
		public const int ELO_ROTATED						 =(       0x00010);
		public const int ELO_IGNOREVIEWTRANSFORMS			 =(       0x00020);
		public const int ELO_IGNORECOLORTRANSFORMS			 =(       0x00040);
		public const int ELO_SIGNED							 =(       0x00080);
		public const int ELO_DISABLEMMX						 =(       0x00100);
		public const int ELO_DISABLEP3						 =(       0x00200);
		public const int ELO_USEIFD							 =(       0x00400);
		public const int ELO_FORCECIELAB					 =(       0x00800);

		/// <summary>
		/// Native code reads lSize as the struct size, so fill this with L_GetDefaultSaveFileOption
		/// or set lSize before any call.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct SAVEFILEOPTION
		{
			public int lSize;
			public int Reserved1;
			public int Reserved2;
			public int Flags;
			public int Passes;
			public int PageNumber;
			public int GlobalWidth;
			public int GlobalHeight;
			public int GlobalLoop;
			public int GlobalBackground;
			/// <summary>
			/// GlobalPalette starts at offset 40, after the ten ints above it. The fourteen ints
			/// from StampWidth through BitRate therefore fill offsets 1064 to 1119.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,SizeConst=1024)]
			public byte[] GlobalPalette;
			public int StampWidth;
			public int StampHeight;
			public int StampBits;
			public int Constrained;
			public int FieldPic;
			public int FrameRate;
			public int FramesGOP;
			public int PelAspectRatio;
			public int ProfileID;
			public int LevelID;
			public int ChromaFormat;
			public int VideoFormat;
			public int IntraDcPrec;
			public int BitRate;
			/// <summary>
			/// UserInfo is marshaled as exactly 255 bytes, and the array must have that length.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,SizeConst=255)]
			public byte[] UserInfo;
			/// <summary>
			/// With Pack=1, IFD sits at offset 1375, directly after the 255 UserInfo bytes that
			/// begin at 1120. Default packing would move it to 1376, so dropping Pack=1 would shift
			/// this field and every field after it.
			/// </summary>
			public int IFD;
			/// <summary>
			/// The ByValTStr buffer is 255 characters. With the default ANSI marshaling it takes
			/// 255 bytes in the native layout.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=255)]
			public string szPassword;
			public int PhotometricInterpretation;
			public int TileWidth; 
			public int TileHeight;

			/// <summary>
			/// Like LOADFILEOPTION(int), this leaves lSize at 0. It does allocate the two byte
			/// arrays that the ByValArray fields need: 1024 for GlobalPalette and 255 for UserInfo.
			/// </summary>
			public SAVEFILEOPTION(int dummy)
			{
				lSize = 0; 
				Reserved1 = 0; 
				Reserved2 = 0; 
				Flags = 0; 
				Passes = 0; 
				PageNumber = 0; 
				GlobalWidth = 0; 
				GlobalHeight = 0; 
				GlobalLoop = 0; 
				GlobalBackground = 0; 
				GlobalPalette = new byte[1024]; 
				StampWidth = 0; 
				StampHeight = 0; 
				StampBits = 0; 
				Constrained = 0; 
				FieldPic = 0;
				FrameRate = 0; 
				FramesGOP = 0; 
				PelAspectRatio = 0; 
				ProfileID = 0; 
				LevelID = 0; 
				ChromaFormat = 0; 
				VideoFormat = 0; 
				IntraDcPrec = 0; 
				BitRate = 0; 
				// FILE_SHP is 255, which is the UserInfo length that the marshaling requires. The
				// format constant is used here only for its numeric value.
				UserInfo = new byte[FILE_SHP]; 
				IFD = 0; 
				szPassword=""; 
				PhotometricInterpretation = 0;
				TileWidth = 0;
				TileHeight = 0;
			}
				
		}
		/// <summary>
		/// The ESO_* values up to ESO_WITHOUTTIMESTAMP are 20 single bits from 0x1 to 0x80000. The
		/// two text-encoding bits come next, and the flags from ESO_PAD4 at 0x400000 to
		/// ESO_USEDITHERINGMETHOD at 0x8000000 continue the single-bit pattern.
		/// </summary>
		public const int ESO_REVERSEBITS					 =(        0x00001);
		public const int ESO_NOSUBFILETYPE					 =(        0x00002);
		public const int ESO_GLOBALBACKGROUND				 =(        0x00004);
		public const int ESO_GLOBALPALETTE					 =(        0x00008);
		public const int ESO_INTERLACED						 =(        0x00010);
		public const int ESO_GLOBALLOOP						 =(        0x00020);
		public const int ESO_NOPALETTE						 =(        0x00040);
		public const int ESO_SAVEWITHSTAMP					 =(        0x00080);
		public const int ESO_FIXEDPALETTESTAMP				 =(        0x00100);
		public const int ESO_YCCSTAMP						 =(        0x00200);
		public const int ESO_REPLACEPAGE					 =(        0x00400);
		public const int ESO_INSERTPAGE						 =(        0x00800);
		public const int ESO_JPEGSTAMP						 =(        0x01000);
		public const int ESO_DISABLEMMX						 =(        0x02000);
		public const int ESO_SAVEOLDJTIF					 =(        0x04000);
		public const int ESO_NOPAGENUMBER					 =(        0x08000);
		public const int ESO_DISABLEP3						 =(        0x10000);
		public const int ESO_USEIFD							 =(        0x20000);
		public const int ESO_MOTOROLAORDER					 =(        0x40000);
		public const int ESO_WITHOUTTIMESTAMP				 =(        0x80000);
		/// <summary>
		/// To change the encoding, clear the field with flags &amp; ~ESO_PDF_TEXT_ENCODING_MASK and
		/// then OR in one value. For example 0x00100005 &amp; ~0x00300000 gives 0x5, and ORing
		/// ESO_PDF_TEXT_ENCODING_ASCII_HEX then gives 0x00200005. Both bits set, 0x00300000,
		/// matches none of the three names.
		/// </summary>
		public const int ESO_PDF_TEXT_ENCODING_NONE			 =(             0);
		public const int ESO_PDF_TEXT_ENCODING_ASCII_BASE85	 =(   0x00100000);
		public const int ESO_PDF_TEXT_ENCODING_ASCII_HEX	 =(   0x00200000);
		/// <summary>
		/// Mask that selects the PDF text encoding bits (0x00100000 | 0x00200000). Encoding NONE is
		/// 0, so it is identified by all masked bits being clear rather than by a bit being set.
		/// </summary>
		public const int ESO_PDF_TEXT_ENCODING_MASK			 =(   0x00300000);
		public const int ESO_PAD4							 =(   0x00400000);
		public const int ESO_PLT_BEZIER_CURVES				 =(   0x00800000);
		public const int ESO_PDF_SAVE_USE_BITMAP_DPI		 =(   0x01000000);
		public const int ESO_PHOTOMETRICINTERPRETATIONVALID	 =(   0x02000000);
		public const int ESO_TILEINFOVALID					 =(   0x04000000);
		public const int ESO_USEDITHERINGMETHOD				 =(   0x08000000);

		/// <summary>
		/// CALLBACK_* values are 0 or negative, so they cannot collide with positive pass counts in
		/// the same field.
		/// </summary>
		public const int CALLBACK_ONCE						 =( 0);
		public const int CALLBACK_WHEN_MEANINGFUL			 =(-1);
		public const int CALLBACK_ALWAYS					 =(-2);
		public const int LOADFILEOPTION_Size				 =(32);
		public const int SAVEFILEOPTION_Size				 =(1638);

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct SAVECUSTOMFILEOPTION
		{
			/// <summary>
			/// Seven packed ints make 28 bytes, which is SAVECUSTOMFILEOPTION_Size. As with the
			/// other option structs, the int constructor leaves lSize at 0.
			/// </summary>
			public int lSize;
			public int uFlags;
			public int nTileWidth; 
			public int nTileHeight;
			public int nCompressionTag;
			public int nPlanarConfiguration;
			public int nPhotoMetricInterpretation;

			public SAVECUSTOMFILEOPTION(int dummy)
			{
				lSize = 0; 
				uFlags = 0; 
				nTileWidth = 0; 
				nTileHeight = 0; 
				nCompressionTag = 0; 
				nPlanarConfiguration = 0; 
				nPhotoMetricInterpretation = 0; 
			}
		}
		public const int SAVECUSTOMFILEOPTION_Size			 =(28);

		/// <summary>
		/// FILEREAD_* are seven single bits from 1 to 64, so one value can carry several at once.
		/// For example 5 has FILEREAD_FIRSTPASS (1) and FILEREAD_FIRSTROW (4) set, and 5 &amp;
		/// FILEREAD_LASTROW is 0.
		/// </summary>
		public const int FILEREAD_FIRSTPASS					 =(1);
		public const int FILEREAD_LASTPASS					 =(2);
		public const int FILEREAD_FIRSTROW					 =(4);
		public const int FILEREAD_LASTROW					 =(8);
		public const int FILEREAD_COMPRESSED				 =(16);
		public const int FILEREAD_CLIPVERT					 =(32);
		public const int FILEREAD_CLIPHORZ					 =(64);
		public const int FILECOMMENTS_Size					 =(12);

		/// <summary>
		/// Each IntPtr is 4 or 8 bytes depending on the process bitness. FILECOMMENTS_Size (12)
		/// matches only a 32-bit process.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct FILECOMMENTS
		{
			public int count;
			public System.IntPtr pointer;
			public System.IntPtr size;
			public FILECOMMENTS(int dummy)
			{
				count = 0; 
				pointer = System.IntPtr.Zero; 
				size = System.IntPtr.Zero;
			}
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct DIMENSION
		{
			/// <summary>
			/// Two ints make 8 bytes, which is DIMENSION_Size. In an array such as the one
			/// L_SetSaveResolution takes, the pairs lie back to back, so element k starts at byte 8
			/// * k.
			/// </summary>
			public int nWidth;
			public int nHeight;
			public DIMENSION(int dummy)
			{
				nWidth = 0; 
				nHeight = 0;
			}
		}
		public const int DIMENSION_Size						 =(8);
		
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct FILETRANSFORMS
		{
			/// <summary>
			/// In sequential layout the a-fields fill bytes 0 to 63 in the order a11, a12, a13,
			/// a14, a21 and so on, grouped by their first digit. The nine b-fields take bytes 64 to
			/// 99, and the last two floats sit at 100 and 104.
			/// </summary>
			public float a11;
			public float a12;
			public float a13;
			public float a14;
			public float a21;
			public float a22;
			public float a23;
			public float a24;
			public float a31;
			public float a32;
			public float a33;
			public float a34;
			public float a41;
			public float a42;
			public float a43;
			public float a44;
			public float byy;
			public float byc1;
			public float byc2;
			public float bc1y;
			public float bc1c1;
			public float bc1c2;
			public float bc2y;
			public float bc2c1;
			public float bc2c2;
			public float fContrastAdjustment;
			public float fFilteringValue;
			public FILETRANSFORMS(int dummy)
			{
				a11 = 0; 
				a12 = 0; 
				a13 = 0; 
				a14 = 0; 
				a21 = 0; 
				a22 = 0; 
				a23 = 0; 
				a24 = 0; 
				a31 = 0; 
				a32 = 0; 
				a33 = 0; 
				a34 = 0; 
				a41 = 0; 
				a42 = 0; 
				a43 = 0; 
				a44 = 0; 
				byy = 0; 
				byc1 = 0; 
				byc2 = 0; 
				bc1y = 0; 
				bc1c1 = 0; 
				bc1c2 = 0; 
				bc2y = 0; 
				bc2c1 = 0; 
				bc2c2 = 0; 
				fContrastAdjustment = 0; 
				fFilteringValue = 0;
			}
		}
		/// <summary>
		/// The L2D_USE_* values are consecutive choices 0 to 3, not bits. A combination such as 1 |
		/// 2 = 3 would equal L2D_USE_HEIGHT rather than mean both.
		/// </summary>
		public const int L2D_USE_BEST						 =(0);
		public const int L2D_USE_WIDTH_HEIGHT				 =(1);
		public const int L2D_USE_WIDTH						 =(2);
		public const int L2D_USE_HEIGHT						 =(3);
		/// <summary>
		/// FLIP and REVERSE are bits 1 and 2 and combine with one rotation value. For example
		/// FILE_TRANSFORM_FLIP | FILE_TRANSFORM_ROTATE270 is 1 + 12 = 13, and 13 &amp;
		/// FILE_TRANSFORM_ROTATEMASK gives back 12, the 270 value.
		/// </summary>
		public const int FILE_TRANSFORM_FLIP				 =(1);
		public const int FILE_TRANSFORM_REVERSE				 =(2);
		public const int FILE_TRANSFORM_ROTATE90			 =(4);
		public const int FILE_TRANSFORM_ROTATE180			 =(8);
		/// <summary>
		/// Rotate 270 is both rotation bits together (4 | 8 = 12), which is why it equals the mask.
		/// Test rotation with (flags &amp; ROTATEMASK) == value instead of testing single bits.
		/// </summary>
		public const int FILE_TRANSFORM_ROTATE270			 =(12);
		public const int FILE_TRANSFORM_ROTATEMASK			 =(12);
		/// <summary>
		/// 27 floats * 4 bytes = 108.
		/// </summary>
		public const int FILETRANSFORMS_Size				 =(108);

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct FILEPLTOPTIONS
		{
			public int Size;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=8)] 
			public int[] PenWidth;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=8)] 
			public int[] PenColor;
			public FILEPLTOPTIONS(int dummy)
				{
					Size = 0;
					PenWidth = new int[8];
					PenColor = new int[8];
				}
		}

		/// <summary>
		/// 4 + 8*4 + 8*4 = 68 bytes. Both arrays must hold exactly 8 elements for by-value
		/// marshaling.
		/// </summary>
		public const int FILEPLTOPTIONS_Size	= 68;

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct FILEPDFOPTIONS
		{
			/// <summary>
			/// The seven ints occupy offsets 0 to 27, and szPassword the 64 bytes from 28. The
			/// constructor leaves nSize at 0, and L_GetPDFOptions takes a size argument of its own.
			/// </summary>
			public int nSize;
			public int bUseLibFonts;
			public int nXResolution; 
			public int nYResolution;
			public int nDisplayDepth;
			public int nTextAlpha; 
			public int nGraphicsAlpha;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=64)]
			public string szPassword;
			public FILEPDFOPTIONS(int dummy)
			{
				nSize = 0; 
				bUseLibFonts = 0;
				nXResolution = 0; 
				nYResolution = 0;
				nDisplayDepth = 0;
				nTextAlpha = 0; 
				nGraphicsAlpha = 0;
				szPassword = "";
			}

		}
		/// <summary>
		/// This is the fixed size of the szPassword buffer. Longer passwords are truncated.
		/// </summary>
		public const int FILEPDFOPTIONS_MAX_PASSWORD_LEN	 =(64);
		/// <summary>
		/// 7 ints (28) + 64 password bytes = 92 under the default ANSI marshaling.
		/// </summary>
		public const int FILEPDFOPTIONS_Size				 =(92);

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct FILEJ2KOPTIONS
		{	
			public int nSize;
			public int bUseColorTransform;
			public int bDerivedQuantization;
			/// <summary>
			/// The enums are marshaled as 4-byte ints, so they keep the packed offsets.
			/// </summary>
			public J2KCOMPRESSIONCONTROL uCompressionControl; 
			public float fCompressionRatio; 
			public int uTargetFileSize;
			public int uXOsiz; 
			public int uYOsiz; 
			public int uXTsiz; 
			public int uYTsiz; 
			public int uXTOsiz; 
			public int uYTOsiz;
			/// <summary>
			/// Both arrays hold one entry per component, with J2K_MAX_COMPONETS_NUM = 3. They must
			/// hold exactly 3 elements.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=3)]
			public int[] uXRsiz;
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=3)]
			public int[] uYRsiz;
			/// <summary>
			/// The two three-int arrays occupy offsets 48 to 71, so uDecompLevel starts at 72. From
			/// there thirteen 4-byte fields and the four ROIRect ints run up to byte 140.
			/// </summary>
			public int uDecompLevel; 
			public int uProgressOrder;
			public int nCodBlockWidth; 
			public int nCodBlockHeight;
			public int CodBlockStyleFlags;
			public int uGuardBits;
			public int nDerived_Base_Mantissa;
			public int nDerived_Base_Exponent;
			public int bUse_SOP_Marker;
			public int bUse_EPH_Marker; 
			public J2KREGIONOFINTEREST uROIControl;
			public int bUse_ROI; 
			public float fROIWeight;
			public int ROIRect_left; 
			public int ROIRect_top;
			public int ROIRect_right; 
			public int ROIRect_bottom;
			/// <summary>
			/// Defaults are lossless compression and the toolkit's own region. Fill the struct with
			/// L_GetDefaultJ2KOptions before changing fields.
			/// </summary>
			public FILEJ2KOPTIONS(int dummy)
			{
				nSize = 0;
				bUseColorTransform = 0;
				bDerivedQuantization = 0;
				uCompressionControl = J2KCOMPRESSIONCONTROL.J2K_COMPRESSION_LOSSLESS;
				fCompressionRatio = 0;
				uTargetFileSize = 0;
				uXOsiz = 0; 
				uYOsiz = 0; 
				uXTsiz = 0; 
				uYTsiz = 0; 
				uXTOsiz = 0; 
				uYTOsiz = 0;
				uXRsiz = new int[3];
				uYRsiz = new int[3];
				uDecompLevel = 0; 
				uProgressOrder = 0;
				nCodBlockWidth = 0; 
				nCodBlockHeight = 0;
				CodBlockStyleFlags = 0;
				uGuardBits = 0;
				nDerived_Base_Mantissa = 0;
				nDerived_Base_Exponent = 0;
				bUse_SOP_Marker =  0;
				bUse_EPH_Marker =  0; 
				uROIControl = J2KREGIONOFINTEREST.J2K_USE_RALNEZO_REGION;
				bUse_ROI = 0; 
				fROIWeight = 0;
				ROIRect_left = 0; 
				ROIRect_top = 0;
				ROIRect_right = 0; 
				ROIRect_bottom = 0;
			}
		}

		/// <summary>
		/// This constant equals the SizeConst of uXRsiz and uYRsiz, but the attributes repeat the
		/// literal 3. Changing this constant alone therefore does not resize the marshaled arrays
		/// or the arrays the constructor allocates.
		/// </summary>
		public const int J2K_MAX_COMPONETS_NUM	= 3;
		public const int J2K_MAX_DECOMP_LEVEL	= 20;
		public enum J2KCOMPRESSIONCONTROL
		{
			J2K_COMPRESSION_LOSSLESS		= 0,
			J2K_COMPRESSION_RATIO			= 1,
			J2K_COMPRESSION_TARGETSIZE		= 2,
			J2K_COMPRESSION_QFACTOR			= 3
		};
		/// <summary>
		/// These five progression values are exclusive choices 0 to 4, not bits.
		/// </summary>
		public const int J2K_LAYER_RESOLUTION_COMPONENT_POSITION	= 0;
		public const int J2K_RESOLUTION_LAYER_COMPONENT_POSITION	= 1;
		public const int J2K_RESOLUTION_POSITION_COMPONENT_LAYER	= 2;
		public const int J2K_POSITION_COMPONENT_RESOLUTION_LAYER	= 3;
		public const int J2K_COMPONENT_POSITION_RESOLUTION_LAYER	= 4;
		public enum J2KREGIONOFINTEREST
		{
			J2K_USE_RALNEZO_REGION				= 0,
			J2K_USE_OPTION_RECT				= 1
		};
		/// <summary>
		/// Bit flags for CodBlockStyleFlags. They can be combined with bitwise OR.
		/// </summary>
		public const int bSelectiveACBypass			= 0x1;
		/// <summary>
		/// The six code-block style bits run from 0x1 to 0x20, so all of them together give 0x3F.
		/// For example bSelectiveACBypass | bPredictableTermination is 0x11.
		/// </summary>
		public const int bResetContextOnBoundaries	= 0x2;
		public const int bTerminationOnEachPass		= 0x4;
		public const int bVerticallyCausalContext	= 0x8;
		public const int bPredictableTermination	= 0x10;
		public const int bErrorResilienceSymbol		= 0x20;

		/// <summary>
		/// 140 is the packed sum: 29 scalar fields of 4 bytes each (116) plus the two three-int
		/// arrays (24). The twelve scalars before the arrays end at 48, and ROIRect_bottom ends at
		/// 140.
		/// </summary>
		public const int FILEJ2KOPTIONS_Size	= 140;

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct LTFILGUID
		{
			/// <summary>
			/// Data1, Data2, Data3 and eight single bytes give 4 + 2 + 2 + 8 = 16 bytes. Declaring
			/// the last eight as fields instead of an array leaves no reference member, so
			/// default(LTFILGUID) is already complete, unlike LOADINFO or FILEINFO.
			/// </summary>
			public int Data1;
			public short Data2;
			public short Data3;
			public byte Data40;
			public byte Data41;
			public byte Data42;
			public byte Data43;
			public byte Data44;
			public byte Data45;
			public byte Data46;
			public byte Data47;
			public LTFILGUID(int dummy)
			{
				Data1 = 0; 
				Data2 = 0; 
				Data3 = 0; 
				Data40 = 0; 
				Data41 = 0; 
				Data42 = 0; 
				Data43 = 0; 
				Data44 = 0; 
				Data45 = 0; 
				Data46 = 0;
				Data47 = 0;
			}

		}

		/// <summary>
		/// The pointer members are declared as int, which matches native pointer width only in a
		/// 32-bit process.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct EXTENSION
		{
			/// <summary>
			/// The four ints fill offsets 0 to 15, and ucDefault is the single byte at 16, for 17
			/// bytes under Pack=1. With default packing the struct would round up to 20.
			/// </summary>
			public int pName;
			public int uDataSize;
			public int pData;
			public int pClsid;
			public byte ucDefault;
			public EXTENSION(int dummy)
			{
				pName = 0; 
				uDataSize = 0; 
				pData = 0; 
				pClsid = 0; 
				ucDefault = 0;
			}
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct EXTENSIONLIST
		{
			public int uSize;
			public int uFlags;
			public int uCount;
			public int aList;
			public EXTENSIONLIST(int dummy)
			{
				uSize = 0; 
				uFlags = 0; 
				uCount = 0; 
				aList = 0;
			}


		}
		
		public const int EXTENSION_STAMP					 =(	  1);
		public const int EXTENSION_AUDIO					 =(	  2);
		/// <summary>
		/// This const takes its value from Lterr.ERROR_AUDIO_MISSING at compile time, so the two
		/// are always equal and a return code can be compared against either name.
		/// </summary>
		public const int L_ERROR_NO_AUDIO					 = Lterr.ERROR_AUDIO_MISSING;
		
		/// <summary>
		/// pszFilename and pLoadBitmap are native pointers held in int fields, so they are valid
		/// only in a 32-bit process.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
		public struct FILEOVERLAYCALLBACKDATA
		{
			/// <summary>
			/// Eight ints make 32 bytes. OVERLAYCALLBACK receives the struct by ref, which is In
			/// and Out, so values the handler writes into its fields are passed back when the
			/// handler returns.
			/// </summary>
			public int pszFilename;
			public int nPageNumber;
			public int bInfo;
			public int nInfoWidth;
			public int nInfoHeight;
			public int nInfoXResolution;
			public int nInfoYResolution;
			public int pLoadBitmap;
			public FILEOVERLAYCALLBACKDATA(int dummy)
			{
				pszFilename = 0; 
				nPageNumber = 0; 
				bInfo = 0; 
				nInfoWidth = 0; 
				nInfoHeight = 0; 
				nInfoXResolution = 0; 
				nInfoYResolution = 0; 
				pLoadBitmap = 0;
			}
		}

		/// <summary>
		/// These are the JPEG marker codes that follow a 0xFF byte: SOI 0xD8, EOI 0xD9, SOS 0xDA,
		/// APP0 to APP2 0xE0 to 0xE2, and COM 0xFE. RST0 and RST7 bound the eight restart codes
		/// 0xD0 to 0xD7, and the six between them have no names here, so a test like m &gt;=
		/// MARKER_RST0 &amp;&amp; m &lt;= MARKER_RST7 covers all eight.
		/// </summary>
		public const int MARKER_SOS							 =(  0xDA);
		public const int MARKER_APP0						 =(  0xE0);
		public const int MARKER_APP1						 =(  0xE1);
		public const int MARKER_APP2						 =(  0xE2);
		public const int MARKER_COM							 =(  0xFE);
		public const int MARKER_RST0						 =(  0xD0);
		public const int MARKER_RST7						 =(	 0xD7);
		public const int MARKER_SOI							 =(	 0xD8);
		public const int MARKER_EOI							 =(  0xD9);
		/// <summary>
		/// METADATA_COMMENTS, METADATA_TAGS and METADATA_MARKERS are the bits 1, 2 and 4, so each
		/// combination is distinct; for example 1 | 4 = 5. METADATA_ALL is 0xFFFF, which contains
		/// all three and every other bit of the low 16.
		/// </summary>
		public const int METADATA_COMMENTS					 =(     1);
		public const int METADATA_TAGS						 =(     2);
		public const int METADATA_MARKERS					 =(     4);
		public const int METADATA_ALL						 =(65535);

		/// <summary>
		/// Callback delegates passed to native code. The caller must keep each delegate instance
		/// referenced for as long as the native side may call it, or the garbage collector can
		/// collect it while native code still holds the pointer.
		/// </summary>
		public delegate int COMPBUFFCALLBACK(ref Ltkrn.BITMAPHANDLE bitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=2)] byte[] pBuffer, int uBytes, System.IntPtr pUserData);
		/// <summary>
		/// In and Out with SizeParamIndex=2 make the marshaler build a managed array of uSize bytes
		/// from the native buffer and copy it back after the handler returns. Writes to pBuffer
		/// therefore reach native memory, but only within those uSize elements.
		/// </summary>
		public delegate int CUSTOMFILESAVECALLBACK(ref Ltkrn.BITMAPHANDLE bitmap, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=2)] byte[] pBuffer, int uSize, ref int uSizeSaved, ref Win32.RECT pTileRect, System.IntPtr pUserData);
		/// <summary>
		/// The toolkit's own marker handler and its user data are passed to this callback along
		/// with the marker. They can be forwarded through L_MarkerCallbackProxy.
		/// </summary>
		public delegate int ENUMMARKERSCALLBACK(int uMarker, int uMarkerSize, System.IntPtr pMarkerData, System.IntPtr pUserData, LEADMARKERCALLBACK pfnRALNEZOCallback, System.IntPtr pRALNEZOUserData);
		/// <summary>
		/// Because pFileInfo arrives as a marshaled FILEINFO, each call converts both strings and
		/// the 1024-byte palette from native memory before the handler runs.
		/// </summary>
		public delegate int FILEREADCALLBACK(ref FILEINFO	pFileInfo, ref Ltkrn.BITMAPHANDLE bitmap, byte[] pBuffer, int uFlags, int nRow, int nLines, System.IntPtr pUserData);
		/// <summary>
		/// This variant receives raw pointers instead of marshaled structures, so the handler reads
		/// FILEINFO through CopyFileInfo(ref, IntPtr) and the row buffer without any copying.
		/// </summary>
		public delegate int FILEREADCALLBACKPtr(System.IntPtr pFileInfo, System.IntPtr pBitmap, System.IntPtr pBuffer, int uFlags, int nRow, int nLines, System.IntPtr pUserData);
		/// <summary>
		/// Unlike COMPBUFFCALLBACK, this delegate receives the buffer as a raw IntPtr with no size
		/// attribute. The marshaler copies nothing, and the handler reaches the bytes through
		/// Marshal.Copy or unsafe code.
		/// </summary>
		public delegate int FILESAVECALLBACK(ref Ltkrn.BITMAPHANDLE bitmap, System.IntPtr pBuffer, int uRow, int uLines, System.IntPtr pUserData);
		/// <summary>
		/// This is the delegate type that ENUMMARKERSCALLBACK receives as its fifth argument. The
		/// marshaler turns the incoming native function pointer into this delegate, so the handler
		/// can call it directly with a marker, its size, its data and the user data.
		/// </summary>
		public delegate int LEADMARKERCALLBACK(int uMarker, int uMarkerSize, System.IntPtr pMarkerData, System.IntPtr pRALNEZOUserData);
		/// <summary>
		/// ref LOADINFO is In and Out, so fields the handler sets, such as Width or Flags, are
		/// copied back to native memory when it returns. While converting the native struct, the
		/// marshaler allocates the two fixed arrays itself.
		/// </summary>
		public delegate int LOADINFOCALLBACK(int fd, ref LOADINFO pLOADINFO, System.IntPtr pUserData);
		public delegate int OVERLAYCALLBACK(ref FILEOVERLAYCALLBACKDATA pOverlayCallback, System.IntPtr pUserData);
		/// <summary>
		/// pfnRALNEZOCallback and pRALNEZOUserData arrive as plain IntPtr values. These are the
		/// same types as the first and last parameters of L_MarkerCallbackProxy, so the handler can
		/// pass them straight on with uMarker, uMarkerSize and the marker bytes. SizeParamIndex=1
		/// gives the marker array uMarkerSize elements.
		/// </summary>
		public delegate int TRANSFORMFILECALLBACK(int uMarker, int uMarkerSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] byte[] pMarkerData, System.IntPtr pUserData, int uTransform, System.IntPtr pfnRALNEZOCallback, System.IntPtr pRALNEZOUserData);
		/// <summary>
		/// The OVERLAY_* values are four distinct choices, 1 to 4, not bits; 1 | 2 = 3 would equal
		/// OVERLAY_CALLONLY.
		/// </summary>
		public const   int OVERLAY_LOADCALL					 =(1);
		public const   int OVERLAY_CALLLOAD					 =(2);
		public const   int OVERLAY_CALLONLY					 =(3);
		public const   int OVERLAY_LOADONLY					 =(4);

		//End of delegates

        
		//Begin DLL Function Wrappers
 		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_CompressBuffer([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer);
		
		/// <summary>
		/// Overloads that take an int in place of a ref struct let a caller pass 0, which native
		/// code receives as a null pointer. Because the pointer is passed as an int, this holds
		/// only in a 32-bit process.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_DeletePage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int nPage, int uFlags, ref SAVEFILEOPTION pSaveOptions);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_EndCompressBuffer();

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_ReadLoadResolutions([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref DIMENSION pDimensions, ref int pDimensionCount, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_ReadLoadResolutions([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref DIMENSION pDimensions, ref int pDimensionCount, int pLoadOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_ReadFileTransforms([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref FILETRANSFORMS pTransforms, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_WriteFileTransforms([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref FILETRANSFORMS Transforms, int nFlags, ref SAVEFILEOPTION pSaveOptions);

		/// <summary>
		/// SizeParamIndex=1 refers to parameter index 1, the buffer itself, not dwBufferSize. The
		/// buffer length is passed through dwBufferSize.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_FeedLoad(System.IntPtr hLoad, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] byte[] pBuffer, int dwBufferSize);
       	
		/// <summary>
		/// All three structs go by ref, and this binding has no int overload, so each argument must
		/// be a real variable. A FILEINFO built with FILEINFO(0) carries the palette array that its
		/// ByValArray field needs.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_FileConvert([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFileSrc, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFileDst, int nType, int nWidth, int nHeight, int nBitsPerPixel, int nQFactor, ref LOADFILEOPTION pLoadOptions, ref SAVEFILEOPTION pSaveOptions, ref FILEINFO pFileInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_FileInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref FILEINFO pFileInfo, int uFlags, ref LOADFILEOPTION pLoadOptions);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_FileInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref FILEINFO pFileInfo, int uFlags, int pLoadOptions);
		
		/// <summary>
		/// pBuffer is a byte[] without MarshalAs, which still marshals as a pointer to its first
		/// element. nBufferSize is passed separately, and nothing here ties it to pBuffer.Length.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_FileInfoMemory(byte[] pBuffer, ref FILEINFO pFileInfo, int nBufferSize, int uFlags, ref LOADFILEOPTION pLoadOptions);
		
		/// <summary>
		/// The IntPtr overload lets a caller pass a null pointer, which the toolkit commonly uses
		/// to query the size.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetComment(int uType, System.IntPtr pComment, int uLength);
       	
		/// <summary>
		/// The byte[], short[] and int[] overloads differ only in element type. uLength is passed
		/// unchanged, and nothing on this side relates it to the array's Length or converts between
		/// elements and bytes; a short[10], for example, holds 20 bytes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetComment(int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pComment, int uLength);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetComment(int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] short[] pComment, int uLength);
       	
 		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetComment(int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] int[] pComment, int uLength);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_GetLoadResolution(int nFormat, ref int pWidth, ref int pHeight, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_GetLoadResolution(int nFormat, ref int pWidth, ref int pHeight, int pLoadOptions);

     	[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetFileCommentSize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int uType, ref int uLength, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_GetPCDResolution([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref PCDINFO pPCDInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_GetWMFResolution(ref int lpResolution);
       	
		/// <summary>
		/// uTag is a short, so a tag number above 32767 has to be passed as unchecked((short)n),
		/// which keeps the same 16 bits; 40000, for example, becomes -25536. pType and pCount are
		/// written back through ref, and after widening the short to int they are the inputs
		/// GET_TAG_SIZE turns into a byte count.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetTag(short uTag, ref short pType, ref int pCount, System.IntPtr pData);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_IgnoreFilters([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFilters);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_LoadBitmap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		/// <summary>
		/// phList receives a native list handle that the caller must free through the kernel
		/// library.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_LoadBitmapList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpszFile, ref System.IntPtr phList, int nBitsTo, int nColorOrder, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_LoadBitmapList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpszFile, ref System.IntPtr phList, int nBitsTo, int nColorOrder, int pLoadOptions, int pFileInfo);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_LoadBitmapMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int nBufferSize, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		/// <summary>
		/// L_LoadFile has four overloads: the two delegate types, each with pFileInfo as ref or as
		/// int. The delegate type decides whether the row handler gets marshaled structures or raw
		/// pointers. The marshaler keeps a delegate argument alive until this call returns, and
		/// null passes a null function pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_LoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_LoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, int pFileInfo);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_LoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_LoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, int pFileInfo);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_LoadFileTile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nCol, int nRow, int uWidth, int uHeight, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_LoadFileTile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nCol, int nRow, int uWidth, int uHeight, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, int pFileInto);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_LoadMemoryTile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] buffer, ref Ltkrn.BITMAPHANDLE bitmap, int nCol, int nRow, int uWidth, int uHeight, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_LoadMemoryTile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] buffer, ref Ltkrn.BITMAPHANDLE bitmap, int nCol, int nRow, int uWidth, int uHeight, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, int pFileInto);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_LoadFileOffset(int fd, int nOffsetBegin, int nBytesToLoad, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		/// <summary>
		/// nBufferSize is separate from the array's length. With a 4096-byte array and nBufferSize
		/// 100, the value 100 is what the function receives as the size, while the pointer still
		/// reaches the whole array.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_LoadMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, int nBufferSize, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_LoadMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, int nBufferSize, ref LOADFILEOPTION pLoadOptions, int pFileInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_LoadMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, int nBufferSize, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_LoadMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, int nBufferSize, ref LOADFILEOPTION pLoadOptions, int pFileInfo);

		/// <summary>
		/// pszFilters has no MarshalAs, unlike the LPTStr strings on most bindings here, so it
		/// follows the DllImport default character set. The same holds for the file names of
		/// L_LoadBitmapResize, L_ReadFileExtensions, L_TransformFile and L_WriteFileMetaData.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_PreLoadFilters(int nFixedFilters, int nCachedFilters, string pszFilters);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileComment([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pComment, int uLength, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileComment([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int uType, System.IntPtr pComment, int uLength, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileComment([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] short[] pComment, int uLength, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileComment([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] int[] pComment, int uLength, ref LOADFILEOPTION pLoadOptions);

		/// <summary>
		/// uLength is by ref here, unlike the plain int in L_ReadFileComment, so the call can leave
		/// a changed length in the caller's variable. A FILECOMMENTS built with FILECOMMENTS(0)
		/// starts with count 0 and both IntPtr members at IntPtr.Zero.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileCommentExt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int uType, ref FILECOMMENTS pComments, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, ref int uLength, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileCommentMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pComment, int uLength, int nBufferSize, ref LOADFILEOPTION pLoadOptions);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileTag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pFile, short uTag, ref short pType, ref int pCount, System.IntPtr pData, ref LOADFILEOPTION pLoadOptions);
		
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileTagMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, short uTag, ref short pType, ref int pCount, System.IntPtr pData, int nBufferSize, ref LOADFILEOPTION pLoadOptions);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_ReadFileStamp([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, ref LOADFILEOPTION pLoadOptions);
    	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_ReadFileStamp([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int pLoadOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_SaveBitmap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nFormat, int nBitsPerPixel, int nQFactor, ref SAVEFILEOPTION pSaveOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SaveBitmapList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpszFile, System.IntPtr hList, int nFormat, int nBits, int nQFactor, ref SAVEFILEOPTION pSaveOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SaveBitmapList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpszFile, System.IntPtr hList, int nFormat, int nBits, int nQFactor, int pSaveOptions);
		
		/// <summary>
		/// phHandle receives native memory holding the saved file, and puSize receives its length.
		/// The caller owns this memory and must free it.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_SaveBitmapMemory(ref System.IntPtr phHandle, ref Ltkrn.BITMAPHANDLE bitmap, int nFormat, int nBitsPerPixel, int nQFactor, ref int puSize, ref SAVEFILEOPTION pSaveOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SaveFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nFormat, int nBitsPerPixel, int nQFactor, int uFlags, FILESAVECALLBACK pfnCallback, System.IntPtr pUserData, ref SAVEFILEOPTION pSaveOptions);

		/// <summary>
		/// Two option structs travel together, SAVECUSTOMFILEOPTION (28 bytes) and SAVEFILEOPTION.
		/// Each begins with an lSize that its int constructor leaves at 0.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SaveCustomFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFilename, ref Ltkrn.BITMAPHANDLE pInBitmap, int nFormat, int nBitsTo, int nQFactor, int uFlags, CUSTOMFILESAVECALLBACK pfnCallback, System.IntPtr pUserData, ref SAVECUSTOMFILEOPTION pSaveCustomFileOption, ref SAVEFILEOPTION pSaveOptions);

		/// <summary>
		/// pFunction is an int so that 0 can be passed when there is no callback.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SaveFileMemory(ref System.IntPtr hHandle, ref Ltkrn.BITMAPHANDLE bitmap, int nFormat, int nBitsPerPixel, int nQFactor, int uFlags, int pFunction, System.IntPtr lpUserData, ref int uSize, ref SAVEFILEOPTION pSaveOptions);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SaveFileMemory(ref System.IntPtr hHandle, ref Ltkrn.BITMAPHANDLE bitmap, int nFormat, int nBitsPerPixel, int nQFactor, int uFlags, int pFunction, System.IntPtr lpUserData, ref int uSize, int pSaveOptions);
	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
       	public static extern int L_SaveFileTile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, int nCol, int nRow, FILESAVECALLBACK pfnCallback, System.IntPtr pUserData, ref SAVEFILEOPTION pSaveOptions);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
       	public static extern int L_SaveFileOffset(int fd, int nOffsetBegin, ref int nSizeWritten, ref Ltkrn.BITMAPHANDLE bitmap, int nFormat, int nBitsPerPixel, int nQFactor, int uFlags, FILESAVECALLBACK pfnCallback, System.IntPtr pUserData, ref SAVEFILEOPTION pSaveOptions);
		
		/// <summary>
		/// This overload takes the callback as IntPtr, so IntPtr.Zero can be passed where no
		/// FILESAVECALLBACK is wanted. In both overloads nSizeWritten is by ref and is written back
		/// to the caller's variable.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SaveFileOffset(int fd, int nOffsetBegin, ref int nSizeWritten, ref Ltkrn.BITMAPHANDLE bitmap, int nFormat, int nBitsPerPixel, int nQFactor, int uFlags, System.IntPtr pfnCallback, System.IntPtr pUserData, ref SAVEFILEOPTION pSaveOptions);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetComment(int uType, System.IntPtr pComment, int uLength);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetComment(int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pComment, int uLength);
		
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetComment(int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] short[] pComment, int uLength);
       	
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetComment(int uType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] int[] pComment, int uLength);

		/// <summary>
		/// Returns the previously set callback so that the caller can restore it. The delegate
		/// passed here must stay alive until it is replaced.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern System.IntPtr L_SetLoadInfoCallback(LOADINFOCALLBACK pfnCallback, System.IntPtr pUserData);

		/// <summary>
		/// The IntPtr form accepts the value that the other overload returned, so an earlier
		/// callback, or IntPtr.Zero, can be set again without any delegate.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern System.IntPtr L_SetLoadInfoCallback(System.IntPtr pfnCallback, System.IntPtr pUserData);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_SetLoadResolution(int nFormat, int nWidth, int nHeight);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_SetPCDResolution(int nResolution);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_SetWMFResolution(int nResolution);
       	
		/// <summary>
		/// pData is a raw IntPtr, so the data has to sit at a fixed address, for example in memory
		/// from Marshal.AllocHGlobal. GET_TAG_SIZE gives the byte count for uType and uCount;
		/// TAG_SHORT with uCount 6, for example, needs 12 bytes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetTag(short uTag, short uType, int uCount, System.IntPtr pData);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_StartCompressBuffer(ref Ltkrn.BITMAPHANDLE bitmap, COMPBUFFCALLBACK pfnCallback, int uInputBytes, int uOutputBytes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pOutputBuffer, int nOutputType, int nQFactor, System.IntPtr pUserData, ref SAVEFILEOPTION pSaveOptions);

		/// <summary>
		/// L_StartFeedLoad has six overloads that mix the callback forms (FILEREADCALLBACK,
		/// FILEREADCALLBACKPtr or IntPtr) with ref or int options and file info. The IntPtr written
		/// through phLoad has the same type that L_FeedLoad and L_StopFeedLoad take as hLoad.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_StartFeedLoad(ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, ref System.IntPtr phLoad, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_StartFeedLoad(ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, System.IntPtr pfnCallback, System.IntPtr pUserData, ref System.IntPtr phLoad, int pLoadOptions, int pFileInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_StartFeedLoad(ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, System.IntPtr pfnCallback, System.IntPtr pUserData, ref System.IntPtr phLoad, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
       	
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_StartFeedLoad(ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, ref System.IntPtr phLoad, int pLoadOptions, int pFileInfo);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
       	public static extern int L_StartFeedLoad(ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, ref System.IntPtr phLoad, ref LOADFILEOPTION pLoadOptions, int pFileInfo);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_StartFeedLoad(ref Ltkrn.BITMAPHANDLE bitmap, int nBitsPerPixel, int nOrder, int uFlags, FILEREADCALLBACKPtr pfnCallback, System.IntPtr pUserData, ref System.IntPtr phLoad, ref LOADFILEOPTION pLoadOptions, int pFileInfo);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_StopFeedLoad(System.IntPtr hLoad);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_WriteFileCommentExt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, int uType, ref FILECOMMENTS pComments, ref SAVEFILEOPTION pSaveOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_WriteFileStamp([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, ref SAVEFILEOPTION pSaveOptions);
		
		/// <summary>
		/// The engine reads the array's elements, and uCount gives their count.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetSaveResolution(int uCount, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=0)] DIMENSION[] pResolutions);
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetSaveResolution(int uCount,  int pResolutions);		

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetSaveResolution(ref int puCount, ref DIMENSION pResolutions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_2DSetViewport(int nWidth, int nHeight);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_2DGetViewport(ref int pnWidth, ref int pnHeight);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_2DSetViewMode(int nViewMode);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_2DGetViewMode();
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_VecLoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, System.IntPtr pVector, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
		
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_VecLoadMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, System.IntPtr pVector, int nBufferSize, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);

		/// <summary>
		/// The vector feed bindings follow the same pattern as the bitmap ones. L_VecStartFeedLoad
		/// writes an IntPtr through phLoad, and L_VecFeedLoad and L_VecStopFeedLoad take an IntPtr
		/// hLoad; L_DocStartFeedLoad, L_DocFeedLoad and L_DocStopFeedLoad repeat that layout.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_VecStartFeedLoad(System.IntPtr pVector, ref System.IntPtr phLoad, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_VecFeedLoad(System.IntPtr hLoad, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] byte[] pInBuffer, int dwBufferSize);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_VecStopFeedLoad(System.IntPtr hLoad);
		
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_VecSaveFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, System.IntPtr pVector, int nFormat, ref SAVEFILEOPTION pSaveOptions);
		
		/// <summary>
		/// As in L_SaveBitmapMemory, hHandle and uSize are both by ref, so the memory handle and
		/// its length come back through the caller's variables. L_DocSaveMemory has the same shape.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_VecSaveMemory(ref System.IntPtr hHandle, System.IntPtr pVector, int nFormat, ref int uSize, ref SAVEFILEOPTION pSaveOptions);
		
		/// <summary>
		/// uSize tells the native side how many bytes of the struct it may fill. Pass
		/// LOADFILEOPTION_Size.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetDefaultLoadFileOption(ref LOADFILEOPTION pLoadOptions, int uSize);

		/// <summary>
		/// Pass SAVEFILEOPTION_Size so that native code fills this layout.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetDefaultSaveFileOption(ref SAVEFILEOPTION pSaveOptions, int uSize);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_WriteFileTag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref SAVEFILEOPTION pSaveOptions);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_WriteFileComment([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref SAVEFILEOPTION pSaveOptions);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_DocLoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, System.IntPtr pDocument, ref LOADFILEOPTION pLoadOptions);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_DocLoadMemory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pBuffer, System.IntPtr pDocument, int nBufferSize, ref LOADFILEOPTION pLoadOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_DocStartFeedLoad(System.IntPtr pDocument, ref System.IntPtr phLoad, ref LOADFILEOPTION pLoadOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_DocFeedLoad(System.IntPtr hLoad, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=1)] byte[] pInBuffer, int dwBufferSize);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_DocStopFeedLoad(System.IntPtr hLoad);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_DocSaveFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, System.IntPtr pDocument, int nFormat, ref SAVEFILEOPTION pSaveOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_DocSaveMemory(ref System.IntPtr hHandle, System.IntPtr pDocument, int nFormat, ref int uSize, ref SAVEFILEOPTION pSaveOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetPLTOptions(ref FILEPLTOPTIONS pFilePltOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_SetPLTOptions(ref FILEPLTOPTIONS pFilePltOptions);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_CreateThumbnailFromFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFile, ref Ltkrn.BITMAPHANDLE bitmap, ref THUMBOPTIONS pThumbOptions, FILEREADCALLBACK pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions, ref FILEINFO pFileInfo); 

		/// <summary>
		/// nSize pairs with FILEPDFOPTIONS_Size, 92, the packed size of FILEPDFOPTIONS under the
		/// default ANSI marshaling. L_SetPDFOptions takes only the struct.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetPDFOptions(ref FILEPDFOPTIONS pFilePdfOptions, int nSize);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_SetPDFOptions(ref FILEPDFOPTIONS pFilePdfOptions);

		/// <summary>
		/// Both getters take nSize alongside the struct, and FILEJ2KOPTIONS_Size (140) matches the
		/// packed layout computed above. L_SetJ2KOptions takes only the struct.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetJ2KOptions(ref FILEJ2KOPTIONS pOptions, int nSize);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_GetDefaultJ2KOptions(ref FILEJ2KOPTIONS pOptions, int nSize);

		[System.Runtime.InteropServices.DllImportAttribute("ltfil13n.dll")]
		public static extern int L_SetJ2KOptions(ref FILEJ2KOPTIONS pOptions);

		/// <summary>
		/// Both option arguments are ints here. A struct therefore has to be placed in unmanaged
		/// memory and its address passed, or 0 given.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_LoadBitmapResize(string fileName, ref Ltkrn.BITMAPHANDLE bitmap, int nDestWidth, int nDestHeight, int nDestBits, int uFlags, int nOrder, int pLoadOptions, int pLoadInfo);

		/// <summary>
		/// The returned list is native memory that must be released with L_FreeExtensions.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_ReadFileExtensions(string fileName,  ref System.IntPtr ppExtensionList, ref LOADFILEOPTION pLoadOptions);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_FreeExtensions(System.IntPtr pExtensionList);

		/// <summary>
		/// Both this and L_GetExtensionAudio read from the IntPtr list that L_ReadFileExtensions
		/// wrote through ppExtensionList. They belong between that call and L_FreeExtensions, which
		/// releases the list.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_LoadExtensionStamp(System.IntPtr pExtensionList, ref Ltkrn.BITMAPHANDLE pBitmap);

		/// <summary>
		/// ppBuffer and puSize come back by ref. The bytes can then be copied into a managed
		/// byte[puSize] with Marshal.Copy.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetExtensionAudio(System.IntPtr pExtensionList, int nStream, ref System.IntPtr ppBuffer, ref int puSize);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_TransformFile(string pszFileSrc, string pszFileDst, int uTransform, TRANSFORMFILECALLBACK pfnCallback, System.IntPtr pUserData, ref LOADFILEOPTION pLoadOptions);

		/// <summary>
		/// pfnCallback is a function pointer held as an IntPtr, matching what TRANSFORMFILECALLBACK
		/// hands its handler. pMarkerData goes as a byte[], with its length given separately in
		/// uMarkerSize.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_MarkerCallbackProxy(System.IntPtr pfnCallback, int uMarker, int uMarkerSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pMarkerData, System.IntPtr pRALNEZOUserData);

		/// <summary>
		/// Marker handles returned through ref int must be released with L_FreeMarkers.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_CreateMarkers(ref int phMarkers);

		/// <summary>
		/// The handle functions that create, load, get or copy markers return the handle through
		/// ref int, while the functions that use it take an IntPtr. A value h must therefore be
		/// wrapped, for example as new IntPtr(h), before it goes to L_SetMarkers, L_EnumMarkers or
		/// L_FreeMarkers.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_LoadMarkers([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string pszFilename, ref int phMarkers, int uFlags);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_FreeMarkers(System.IntPtr hMarkers);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetMarkers(System.IntPtr hMarkers, int uFlags);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetMarkers(ref int phMarkers, int uFlags);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_EnumMarkers(System.IntPtr hMarkers, int uFlags, ENUMMARKERSCALLBACK pfnCallback, System.IntPtr pUserData);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_DeleteMarker(System.IntPtr hMarkers, int uMarker, int nCount);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_InsertMarker(System.IntPtr hMarkers, int uIndex, int uMarker, int uMarkerSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pMarkerData);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_CopyMarkers(ref int phMarkersDst, System.IntPtr hMarkersSrc);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetMarkerCount(System.IntPtr hMarkers, ref int puCount);

		/// <summary>
		/// The IntPtr overload allows a null data pointer, so the marker size can be read before a
		/// buffer is allocated.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetMarker(System.IntPtr hMarkers, int uIndex, ref int puMarker, ref int puMarkerSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pMarkerData);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetMarker(System.IntPtr hMarkers, int uIndex, ref int puMarker, ref int puMarkerSize, System.IntPtr pMarkerData);

		/// <summary>
		/// rpSaveFileOption is an IntPtr, so a SAVEFILEOPTION has to be copied into unmanaged
		/// memory first. For example, use
		/// Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SAVEFILEOPTION))) followed by
		/// Marshal.StructureToPtr, and free the memory after the call; IntPtr.Zero passes no
		/// options.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_WriteFileMetaData(string pFile, int uFlags, System.IntPtr rpSaveFileOption);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetOverlayCallback(OVERLAYCALLBACK pfnCallback, System.IntPtr pUserData, int uFlags);

		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_SetOverlayCallback(System.IntPtr pfnCallback, System.IntPtr pUserData, int uFlags);

		/// <summary>
		/// The three outputs have the same types as the IntPtr overload of L_SetOverlayCallback
		/// (IntPtr, IntPtr, int), so a saved setting can be handed back unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ltfil13n.dll")]
		public static extern int L_GetOverlayCallback(ref System.IntPtr ppfnCallback, ref System.IntPtr ppUserData, ref int puFlags);

		/// <summary>
		/// Computes the byte size of a tag's data from its type code and element count. For
		/// example, TAG_RATIONAL with a count of 3 gives 8 * 3 = 24 bytes, and TAG_SHORT with a
		/// count of 5 gives 10. An unknown type yields 0. The multiplication is not checked, so a
		/// very large count can overflow the int.
		/// </summary>
		public static void GET_TAG_SIZE(ref int pTagSize, int uType, int ulCount)
		{
			// uType is matched against the TAG_* constants, and all twelve (1 to 12) appear among
			// the cases, so only values outside them, such as 0 or 13, reach the default branch.
			// Every branch assigns pTagSize, so no earlier value of the caller's variable survives
			// the call.
			switch(uType)
			{
				// One-byte types, so the size equals the count.
				case TAG_ASCII:
				case TAG_BYTE:
				case TAG_SBYTE:
				case TAG_UNDEFINED:
					// For these types the size equals the count: TAG_UNDEFINED with count 6 gives
					// 6 bytes, and a count of 0 gives 0.
					pTagSize = ulCount;
					break;

				case TAG_SHORT:
				case TAG_SSHORT:
					// Two bytes per element: TAG_SSHORT with count 3 gives 6. A negative count is
					// not rejected and gives a negative size; -2, for example, gives -4.
					pTagSize = 2 * ulCount;
					break;  

				case TAG_LONG:
				case TAG_SLONG:
				case TAG_FLOAT:
					// Four bytes per element for both 32-bit integer types and float: TAG_FLOAT
					// with count 2 gives 8.
					pTagSize = 4 * ulCount;
					break;

				// Rational types are two 4-byte values each, so they share the 8-byte case with
				// double.
				case TAG_RATIONAL:
				case TAG_SRATIONAL:
				case TAG_DOUBLE:
					// TAG_DOUBLE with count 4 gives 32, the same as TAG_SRATIONAL with count 4.
					pTagSize = 8 * ulCount;
					break;

				default:
					// An unknown code gives 0 rather than an exception. Since a known type with
					// count 0 also gives 0, the result alone does not show which case occurred.
					pTagSize = 0;
					break;
			}
		}

		/// <summary>
		/// Returns 1 when ViewPerspective is one of 4, 5, 7 or 8, the values for which width and
		/// height are treated as swapped. It returns 0 for any other value.
		/// </summary>
		public static int INFOROTATED(ref FILEINFO pInfo)
		{
			// The order of the four comparisons does not affect the result. For example Width 640,
			// Height 480 and ViewPerspective 5 make this return 1, so INFOWIDTH gives 480 and
			// INFOHEIGHT gives 640.
			if ((pInfo.ViewPerspective == 4) || 
				(pInfo.ViewPerspective == 8) || 
				(pInfo.ViewPerspective == 5) || 
				(pInfo.ViewPerspective == 7))
				return 1;
			// ViewPerspective values 0 to 3, 6, anything above 8 and any negative value reach this
			// line.
			return 0;
		}
	
		/// <summary>
		/// Returns 1 only for ViewPerspective values 0 and 2.
		/// </summary>
		public static int INFOBASIC(ref FILEINFO pInfo)
		{
			// INFOBASIC and INFOROTATED do not cover every value between them. For 1, 3 and 6 both
			// return 0, so a 0 from one does not imply a 1 from the other.
			if ((pInfo.ViewPerspective == 0) || 
				(pInfo.ViewPerspective == 2))
				return 1;
			return 0;
		}

		/// <summary>
		/// Returns the displayed width. When INFOROTATED reports a rotation, the stored Height is
		/// returned instead.
		/// </summary>
		public static int INFOWIDTH(ref FILEINFO pInfo)
		{
			// The check goes through INFOROTATED, so changing that method's set of values changes
			// both INFOWIDTH and INFOHEIGHT.
			if (INFOROTATED(ref pInfo) == 1)
				return pInfo.Height;
			return pInfo.Width;
		}

		/// <summary>
		/// Returns the displayed height, which is the stored Width when the image is rotated.
		/// </summary>
		public static int INFOHEIGHT(ref FILEINFO pInfo)
		{ 
			if (INFOROTATED(ref pInfo) == 1)
				return pInfo.Width;
			return pInfo.Height;
		}

		/// <summary>
		/// Clears all six resolution slots, using the L_PCD_* constants as indexes 0 to 5. The
		/// array must already hold at least 6 elements; the PCDINFO(int) constructor provides
		/// exactly 6.
		/// </summary>
		public static void ZeroPCDInfo(ref PCDINFO PCDInfo)
		{
			// The slots are cleared through named indexes in the order 3, 5, 4, 2, 1, 0. With a
			// 4-element array, index 3 is cleared and then index 5 throws
			// IndexOutOfRangeException, leaving slots 0 to 2 untouched; a null array throws on
			// this first line.
			PCDInfo.resolution[L_PCD_BASE] = 0;
			PCDInfo.resolution[L_PCD_16BASE] = 0;
			PCDInfo.resolution[L_PCD_4BASE] = 0;
			PCDInfo.resolution[L_PCD_BASE_OVER_4] = 0;
			PCDInfo.resolution[L_PCD_BASE_OVER_16] = 0;
			PCDInfo.resolution[L_PCD_BASE_OVER_64] = 0;
		}

		/// <summary>
		/// Copies a FILEINFO from unmanaged memory field by field, reading each value at the byte
		/// offset it has in the packed native layout. The source must point to at least
		/// FILEINFO_Size (1136) readable bytes. The read order must match the field order of the
		/// FILEINFO struct exactly, because every step moves the pointer forward by a fixed size.
		/// </summary>
		public static unsafe void CopyFileInfo(ref FILEINFO fileInfoDst, System.IntPtr fileInfoSrc)
		{
			// None of the pointer reads below is bounds-checked; each one depends on fileInfoSrc
			// plus the current offset being readable memory. The method compiles only with unsafe
			// code enabled.
			byte* ptr = (byte*)fileInfoSrc;
			fileInfoDst.Format = *(int*)ptr;
			ptr += 4;


			// Name is a fixed 16-byte character field in the native layout. It is read as raw
			// bytes, so the pointer moves exactly 16 bytes whatever the string length.
			byte[] buffer = new byte[16];
			// index is declared once outside the loops because both text-field loops reuse it.
			// Each loop moves ptr forward by exactly its count, 16 here and 20 for Compression.
			int index; 
			for(index = 0; index < 16; index++)
			{
				buffer[index] = *ptr;
				ptr ++;
			}

			// Each byte is decoded as ASCII. Any terminating zero and the padding after it stay in
			// the string as '\0' characters, because nothing here trims them.
			System.Text.ASCIIEncoding   asciiEncoding   =   (System.Text.ASCIIEncoding)System.Text.Encoding.ASCII;
			// Encoding.ASCII is an ASCIIEncoding, so the cast holds. It maps each byte to exactly
			// one char, and a byte of 0x80 or above becomes '?', so Name always comes out 16
			// characters long.
			char[] chars = asciiEncoding.GetChars(buffer);
			// Before comparing Name with a plain string, trim the zeros, for example with
			// Name.TrimEnd('\0'); "BMP" followed by 13 zero bytes does not equal "BMP".
			fileInfoDst.Name = new string(chars);
			
			// After Format (4) and Name (16), the read position is now 20 bytes in.
			fileInfoDst.Width = *(int*)ptr;
			ptr += 4;

			// Height is at offset 24, and the steps after it place BitsPerPixel at 28, SizeDisk at
			// 32 and SizeMem at 36, so Compression begins at 40.
			fileInfoDst.Height = *(int*)ptr;
			ptr += 4;

			fileInfoDst.BitsPerPixel = *(int*)ptr;
			ptr += 4;

			fileInfoDst.SizeDisk = *(int*)ptr;
			ptr += 4;

			fileInfoDst.SizeMem = *(int*)ptr;
			ptr += 4;

			// Compression is a fixed 20-byte field. It is decoded the same way as Name, and any
			// trailing zeros are kept.
			buffer = new byte[20];
			for(index = 0; index < 20; index++)
			{
				buffer[index] = *ptr;
				ptr ++;
			}

			chars = asciiEncoding.GetChars(buffer);
			// As with Name, the decoded Compression string is always 20 characters long, zeros
			// included.
			fileInfoDst.Compression = new string(chars);

			// The offset is now 60: Format 4 + Name 16 + five ints 20 + Compression 20.
			fileInfoDst.ViewPerspective = *(int*)ptr;
			ptr += 4;

			// With ViewPerspective at 60, each 4-byte step gives Order 64, PageNumber 68,
			// TotalPages 72, XResolution 76, YResolution 80, Flags 84, GlobalLoop 88, GlobalWidth
			// 92, GlobalHeight 96 and GlobalBackground 100.
			fileInfoDst.Order = *(int*)ptr;
			ptr += 4;

			fileInfoDst.PageNumber = *(int*)ptr;
			ptr += 4;

			fileInfoDst.TotalPages = *(int*)ptr;
			ptr += 4;

			fileInfoDst.XResolution = *(int*)ptr;
			ptr += 4;

			fileInfoDst.YResolution = *(int*)ptr;
			ptr += 4;

			fileInfoDst.Flags = *(int*)ptr;
			ptr += 4;

			fileInfoDst.GlobalLoop = *(int*)ptr;
			ptr += 4;

			fileInfoDst.GlobalWidth = *(int*)ptr;
			ptr += 4;

			fileInfoDst.GlobalHeight = *(int*)ptr;
			ptr += 4;

			fileInfoDst.GlobalBackground = *(int*)ptr;
			ptr += 4;

			// The 1024-byte palette starts at offset 104, after eleven more ints (60 + 44). A
			// new array is allocated, so the destination does not need a palette beforehand.
			fileInfoDst.GlobalPalette = new byte[1024];
			// Because the palette is a fresh array, a destination that was an assignment copy of
			// another FILEINFO, and so shared its palette array, stops sharing it here. The other
			// copy's palette keeps its old contents.
			for(int i = 0; i < 1024; i++)
			{
				fileInfoDst.GlobalPalette[i] = *ptr;
				ptr ++;
			}

			// IFD is at offset 1128 (104 + 1024) and nLayers at 1132. That gives 1136 bytes in
			// all, which matches FILEINFO_Size.
			fileInfoDst.IFD = *(int*)ptr;
			ptr += 4;

			fileInfoDst.nLayers = *(int*)ptr;
			ptr += 4;
		}
		
		/// <summary>
		/// Copies a managed FILEINFO member by member. The destination's GlobalPalette must already
		/// hold at least 1024 bytes, and the source's palette must too, because the loop writes
		/// into the existing array instead of allocating one.
		/// </summary>
		public static void CopyFileInfo(ref FILEINFO fileInfoDst, ref FILEINFO fileInfoSrc)
		{
			// fileInfoSrc is taken by ref so the struct is not copied on the call. Nothing in the
			// method writes to it, so the source stays unchanged.
			fileInfoDst.Format = fileInfoSrc.Format;
			// Name and Compression copy only string references, which is enough because strings
			// cannot be changed; both structs then refer to the same string objects.
			fileInfoDst.Name = fileInfoSrc.Name;
			fileInfoDst.Width = fileInfoSrc.Width;
			fileInfoDst.Height = fileInfoSrc.Height;
			fileInfoDst.BitsPerPixel = fileInfoSrc.BitsPerPixel;
			fileInfoDst.SizeDisk = fileInfoSrc.SizeDisk;
			fileInfoDst.SizeMem = fileInfoSrc.SizeMem;
			fileInfoDst.Compression = fileInfoSrc.Compression;
			fileInfoDst.ViewPerspective = fileInfoSrc.ViewPerspective;
			fileInfoDst.Order = fileInfoSrc.Order;
			fileInfoDst.PageNumber = fileInfoSrc.PageNumber;
			fileInfoDst.TotalPages = fileInfoSrc.TotalPages;
			fileInfoDst.XResolution = fileInfoSrc.XResolution;
			fileInfoDst.YResolution = fileInfoSrc.YResolution;
			fileInfoDst.Flags = fileInfoSrc.Flags;
			fileInfoDst.GlobalLoop = fileInfoSrc.GlobalLoop;
			fileInfoDst.GlobalWidth = fileInfoSrc.GlobalWidth;
			fileInfoDst.GlobalHeight = fileInfoSrc.GlobalHeight;
			fileInfoDst.GlobalBackground = fileInfoSrc.GlobalBackground;
			// The loop copies element by element, so the destination keeps its own array rather
			// than sharing the source's.
			for(int i = 0; i < 1024; i++)
			{
				// If dst and src share one palette array, as after dst = src, each element is
				// copied onto itself. If either array is shorter than 1024, the loop throws at the
				// first missing index, after copying the elements before it.
				fileInfoDst.GlobalPalette[i] = fileInfoSrc.GlobalPalette[i];
			}
			// IFD and nLayers come after the loop. If the palette copy throws, every field before
			// GlobalPalette has already been overwritten, while these two keep their old values.
			fileInfoDst.IFD = fileInfoSrc.IFD;
			fileInfoDst.nLayers = fileInfoSrc.nLayers;
		}

	}
}
