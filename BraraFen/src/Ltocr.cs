/*
 * Declares managed mirrors of a native OCR library's interface: integer flag and result constants,
 * enums, packed structs, callback delegates and DllImport entry points. A caller gets a handle
 * from L_OCRStartUp, passes that IntPtr by value to the other entry points, and hands it back to
 * L_OCRShutDown. Every struct uses sequential layout with Pack = 1, so fields sit back to back
 * with no padding. Pointer members stay IntPtr, which leaves allocating, reading and freeing the
 * memory they address to the caller. Several entry points are declared twice, once with ref or
 * string parameters and once with IntPtr, so a raw address or IntPtr.Zero can be passed instead.
 */
using System;
using System.Runtime.InteropServices;


namespace BraraFen
{
	/// <summary>
	/// Holds only constants, nested types and static externs, so it carries no instance state and
	/// serves as a container.
	/// </summary>
	public class Ltocr
	{

		/// <summary>
		/// Values run consecutively from 0 to 0x12, one code per stage; they are plain codes, not
		/// bits, and arrive as the first argument of OCRPROGRESSCB.
		/// </summary>
		public enum PROGRESS_EVENTTYPE
		{
			EVENT_OCR				= 0x00000000,
			EVENT_ORIENT			= 0x00000001,
			EVENT_DESKEW			= 0x00000002,
			EVENT_FINDSEG			= 0x00000003,
			EVENT_SEGMENT			= 0x00000004,
			EVENT_FORMDETECT		= 0x00000005,
			EVENT_WHITENBACKGROUND	= 0x00000006,
			EVENT_TEXTTINTDETECT	= 0x00000007,
			EVENT_OCRCANCEL		= 0x00000008,
			EVENT_OCRACQUIRING		= 0x00000009,
			EVENT_RECOGNIZING		= 0x0000000A,
			EVENT_PREPROCESS		= 0x0000000B,
			EVENT_TEXT_OUTPUT		= 0x0000000C,
			EVENT_REGION_MAPPING	= 0x0000000D,
			EVENT_AWAITING_DRAW	= 0x0000000E,
			EVENT_AWAITING_VERIFIER= 0x0000000F,
			EVENT_ANALYZING_PAGE	= 0x00000010,
			EVENT_OCRERROR			= 0x00000011,
			EVENT_TEXTCONVERT		= 0x00000012
		}

		/// <summary>
		/// Single bits 1, 2, 4 and 8, so they combine with |; for example OCR plus skew gives 0x5.
		/// </summary>
		public const int  PROCESS_PAGE_OCR					= 0x00000001;
		public const int  PROCESS_PAGE_ORIENT				= 0x00000002;
		public const int  PROCESS_PAGE_SKEW					= 0x00000004;
		public const int  PROCESS_PAGE_USERDATA				= 0x00000008;

		public const int  SEGMENT_FIND_LOCKED			 = 0x00000001;
		public const int  SEGMENT_FIND_ALL				 = 0x00000002;
		public const int  SEGMENT_MASK_IMAGE			 = 0x00000004;

		/// <summary>
		/// Two selector values, 1 and 2, that share numbers with other constant families here, so
		/// nothing in the types stops one family being passed where another is meant.
		/// </summary>
		public const int  GET_FIRST_SEGMENT				 = 0x00000001;
		public const int  GET_NEXT_SEGMENT				 = 0x00000002;

		/// <summary>
		/// The hit flags use bits inside the low byte, and SEG_HIT_ALL sets all eight bits of that
		/// byte, including three that no constant names. The exclude flags start at 0x100, so
		/// SEG_HIT_ALL | SEG_EXCLUDE_HIT_WHITETEXT gives 0x2FF with no overlap.
		/// </summary>
		public const int SEG_HIT_BACKGROUND				 = 0x00000001;
		public const int SEG_HIT_FOREGROUND				 = 0x00000002;
		public const int SEG_HIT_PRIMARY				 = 0x00000004;
		public const int SEG_HIT_SEGMENT				 = 0x00000008;
		public const int SEG_HIT_MASK					 = 0x00000010;
		public const int SEG_HIT_ALL					 = 0x000000FF;

		public const int SEG_EXCLUDE_HIT_NONE			 = 0x00000100;
		public const int SEG_EXCLUDE_HIT_WHITETEXT	     = 0x00000200;
		public const int SEG_EXCLUDE_HIT_TRANSPARENT	 = 0x00000400;

		/// <summary>
		/// These start at 0x0002; no constant in this family uses bit 0x0001.
		/// </summary>
		public const int RECOGNIZE_ALL_PAGES	 = 0x0002;
		public const int RECOGNIZE_NONE			 = 0x0004;
		public const int RECOGNIZE_AUTO			 = 0x0008;
		public const int RECOGNIZE_DOTMATRIX	 = 0x0010;
		public const int RECOGNIZE_FAX			 = 0x0020;
		public const int RECOGNIZE_NEWSPAPER	 = 0x0040;


		public const int GET_RESULT_TEXT_STYLES	 = 0x0001;
		public const int GET_RESULT_PICS		 = 0x0002;
		public const int GET_RESULT_RECOG_PAGES  = 0x0004;
		public const int GET_RESULT_LAST_RECOG_PAGE  = 0x0008;

		/// <summary>
		/// GET_SUGGEST_FILE_NAME shares the value 1 with GET_RESULT_TEXT_STYLES and
		/// GET_FIRST_SEGMENT, so the value alone does not show which family a flag came from.
		/// </summary>
		public const int GET_SUGGEST_FILE_NAME   = 0x0001;
		public const int GET_FIRST_ALTERNATE_SPELLING   = 0x0002;
		public const int GET_NEXT_ALTERNATE_SPELLING    = 0x0004;



		/// <summary>
		/// Implicit values 0 and 1; stored as a 4-byte int in OPERATINGOPTIONS.VerifyMode.
		/// </summary>
		public enum VERIFMODE_VAL
		{
			VERIFMODE_CHARACTER,
			VERIFMODE_WORD
		}


		/// <summary>
		/// VERIFY_FLAG_NONE is 0 and the others are bits 0x1 to 0x8. VERIFY_FLAG_SHOW_ENTIRE_IMAGE
		/// sits apart at 0x100, so it can be ORed with any of them without clashing.
		/// </summary>
		public const int VERIFY_FLAG_NONE			= 0x00000000;
		public const int VERIFY_FLAG_RULER			= 0x00000001;
		public const int VERIFY_FLAG_WRDCNTX		= 0x00000002;
		public const int VERIFY_FLAG_WRDRGST		= 0x00000004;
		public const int VERIFY_FLAG_REVVIDEO		= 0x00000008;


		public const int VERIFY_FLAG_SHOW_ENTIRE_IMAGE	= 0x00000100;

		public const int DEFAULTREGION = 0;

		public const int NEXTUNUSED = 2011;

		// Result codes
		public const int OCR_SUCCESS						= 1;
		public const int OCR_SUCCESS_PRINTEDHIGHLIGHTS		= 2;
		public const int OCR_SUCCESS_NOTENOUGHINFO			= 3;
		public const int OCR_SUCCESS_ENDOFLIST				= 4;
		public const int OCR_SUCCESS_NOOP					= 5;
		/// <summary>
		/// OCR_SUCCESS_MAX repeats the value 5 of OCR_SUCCESS_NOOP, closing the success range 1 to
		/// 5. Warnings 6 to 8 sit above that range, so a result of 7 is positive yet greater than
		/// OCR_SUCCESS_MAX.
		/// </summary>
		public const int OCR_SUCCESS_MAX					= 5;
		public const int OCR_WARNING						= 6;
		public const int OCR_WARNING_CODEPAGEUSED			= 7;
		public const int OCR_WARNING_CANTSPLITPAGE			= 8;
		/// <summary>
		/// Zero means failure, and the error codes run from -1 down to -44 with no gaps, so any
		/// result below 1 is not a success.
		/// </summary>
		public const int OCR_FAILURE						= 0;
		public const int OCR_ERROR_BADPARAM					= -1;
		public const int OCR_ERROR_BADSEQUENCE				= -2;
		public const int OCR_ERROR_BADSEGMENTNUMBER			= -3;
		public const int OCR_ERROR_INTERNALERROR			= -4;
		public const int OCR_ERROR_UNKNOWNERROR				= -5;
		public const int OCR_ERROR_CANCEL					= -6;
		public const int OCR_ERROR_SELFCANCEL				= -7;
		public const int OCR_ERROR_NOLICENSE				= -8;
		public const int OCR_ERROR_BUFFEROVERFLOW			= -9;
		public const int OCR_ERROR_BADLANG					= -10;
		public const int OCR_ERROR_ACCESSDENIED				= -11;
		public const int OCR_ERROR_SEGMENT_MISMATCH			= -12;
		public const int OCR_ERROR_NOVERIFIER				= -13;
		public const int OCR_ERROR_NOTEXTPLANE				= -14;
		public const int OCR_ERROR_BADPAGETYPE				= -15;
		public const int OCR_ERROR_BADSEGINFO				= -16;
		public const int OCR_ERROR_BADIMGSEGINFO			= -17;
		public const int OCR_ERROR_UNMAPPEDOCRERROR			= -18;
		public const int OCR_ERROR_APICONFIGERROR			= -19;
		public const int OCR_ERROR_BADPAGEITEM				= -20;
		public const int OCR_ERROR_TOOMANYRESOLUTIONS		= -21;
		public const int OCR_ERROR_OCR_FATAL				= -22;
		public const int OCR_ERROR_UNSUPPORTEDCODEPAGE		= -23;
		public const int OCR_ERROR_NO_MEMORY				= -24;
		public const int OCR_ERROR_DLL_NOT_LOADED			= -25;
		public const int OCR_ERROR_INV_HANDLE				= -26;
		public const int OCR_ERROR_INV_PAGE					= -27;
		public const int OCR_ERROR_INV_PAGE_INDEX			= -28;
		public const int OCR_ERROR_INV_SEGMENT_FLAGS		= -29;
		public const int OCR_ERROR_NO_HIT_POINT				= -30;
		public const int OCR_ERROR_INV_PARAMETER			= -31;
		public const int OCR_ERROR_NO_BITMAP				= -32;
		public const int OCR_ERROR_ADD_PAGE_FAILED			= -33;
		public const int OCR_ERROR_EXPORT_PAGE_FAILED		= -34;
		public const int OCR_ERROR_EXPORT_SEGMENT_FAILED	= -35;
		public const int OCR_ERROR_SET_TRAINING_FILE		= -36;
		public const int OCR_EEROR_LOAD_TRAINING_FILE		= -37;
		public const int OCR_ERROR_WRITE_TRAINING_FILE		= -38;
		public const int OCR_ERROR_GET_NEXT_ALTWORD			= -39;
		public const int OCR_ERROR_INV_CALLBACK_USAGE		= -40;
		public const int OCR_ERROR_DLG_FAILED				= -41;
		public const int OCR_ERROR_DLG_CANCELED				= -42;
		public const int OCR_ERROR_DLG_INV_STRING			= -43;
		public const int OCR_ERROR_LOCKED					= -44;


		/// <summary>
		/// Implicit values 0 to 11 follow declaration order. Inserting a member would renumber
		/// every later one and change the number the native side receives.
		/// </summary>
		public enum VERIFY_DLGSTR
		{
			OCR_DLG_OKSTR,
			OCR_DLG_CANCELSTR,
			OCR_DLG_MOVE_RIGHTSTR,
			OCR_DLG_MOVE_LEFTSTR,
			OCR_DLG_JOIN_RIGHTSTR,
			OCR_DLG_JOIN_LEFTSTR,
			OCR_DLG_ACCEPT_WORDSTR,
			OCR_DLG_ACCEPT_GROUP,
			OCR_DLG_MARK_AS_NOISESTR,
			OCR_DLG_UNDOSTR,
			OCR_DLG_ZOOM_IN,
			OCR_DLG_ZOOM_OUT
		}







		#region "Leadtools.OCR.Native.Win32 minimal copy"

		/// <summary>
		/// Four 4-byte fields; pszName is a raw pointer, so the marshaler copies the address but
		/// never the text behind it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct LANGINFO
		{
			public IntPtr pszName;
			public int lID;
			public int bAvailable;
			public int bInstalled;
			//////////////////////////////
			public LANGINFO(int dummy)
			{
				// The int parameter is ignored; C# before version 10 forbids parameterless struct
				// constructors. Every field gets the same zero value default(LANGINFO) would give.
				pszName = IntPtr.Zero;
				lID = 0;
				bAvailable = 0;
				bInstalled = 0;
			}
		}

		/// <summary>
		/// plLangId travels only as an address. The caller must put nLangIdCount ints at that
		/// address and keep them valid for the whole L_OCRSetActiveLanguages call.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct LANGIDS
		{
			public int lLangGrpId;
			public IntPtr plLangId;
			public int nLangIdCount;
			//////////////////////////////
			public LANGIDS(int dummy)
			{
				lLangGrpId = 0;
				plLangId = IntPtr.Zero;
				nLangIdCount = 0;
			}
		}


		/// <summary>
		/// Values coincide with the Windows ANSI code page numbers; 1255 and 1256 have no member.
		/// </summary>
		public enum LANGUAGE_GROUP_IDS
		{
			LANG_GRP_ID_LATIN2		 = 1250,        // Latin 2, Central Europe 
			LANG_GRP_ID_CYRILLIC	 = 1251,        // Slavic Cyrillic 
			LANG_GRP_ID_LATIN1		 = 1252,        // Latin 1-based, Western Europe 
			LANG_GRP_ID_GREEK		 = 1253,        // Greek 
			LANG_GRP_ID_TURKISH		 = 1254,        // Turkish 
			LANG_GRP_ID_BALTIC		 = 1257			// Estonian, Latvian, Lithuanian 
		}

		/// <summary>
		/// Values are neither contiguous nor in declaration order, since ASCIIENG (47) comes first.
		/// Casting an int to this enum succeeds even when no member has that value.
		/// </summary>
		public enum LANGUAGE_IDS
		{
			LANG_PACK_ID_ASCIIENG	 = 47,		// English with all ASCII chars codes

			// 1252 - LATIN1 lang pack group codes

			LANG_PACK_ID_ENGLISH	 = 1,		// English
			LANG_PACK_ID_GERMAN		 = 2,		// German
			LANG_PACK_ID_FRENCH		 = 3,		// French
			LANG_PACK_ID_SPANISH	 = 4,		// Spanish
			LANG_PACK_ID_ITALIAN	 = 5,		// Italian
			LANG_PACK_ID_DUTCH		 = 6,		// Dutch
			LANG_PACK_ID_SWEDISH	 = 7,		// Swedish
			LANG_PACK_ID_NORSK		 = 8,		// Norwegian
			LANG_PACK_ID_FINNISH	 = 9,		// Finnish
			LANG_PACK_ID_DANISH		 = 10,		// Danish
			LANG_PACK_ID_PORT		 = 11,		// Portuguese
			LANG_PACK_ID_CATALAN	 = 37,		// Catalan
			LANG_PACK_ID_AFRIKAANS	 = 50,		// Afrikaans
			LANG_PACK_ID_AYMARA		 = 52,		// Aymara
			LANG_PACK_ID_BASQUE		 = 53,		// Basque
			LANG_PACK_ID_BRETON		 = 54,		// Breton
			LANG_PACK_ID_FAROESE	 = 57,		// Faroese
			LANG_PACK_ID_FLEMISH	 = 58,		// Flemish
			LANG_PACK_ID_FRIULIAN	 = 59,		// Friulian
			LANG_PACK_ID_GAELIC		 = 60,		// Gaelic
			LANG_PACK_ID_GALICIAN	 = 61,		// Galician
			LANG_PACK_ID_GREENLANDIC = 62,		// Greenlandic
			LANG_PACK_ID_ICELANDIC	 = 64,		// Icelandic
			LANG_PACK_ID_INDONESIAN	 = 65,		// Indonesian
			LANG_PACK_ID_LATIN		 = 67,		// Latin
			LANG_PACK_ID_MALAYSIAN	 = 72,		// Malaysian
			LANG_PACK_ID_PIGINENGLISH= 73,		// Pidgin English
			LANG_PACK_ID_SWAHILI	 = 78,		// Swahili
			LANG_PACK_ID_TAHITIAN	 = 79,		// Tahitian
			LANG_PACK_ID_WELSH		 = 81,		// Welsh
			LANG_PACK_ID_FRISIANW	 = 82,		// Frisian Western
			LANG_PACK_ID_ZULU		 = 83,		// Zulu (And all other African languages)

			// 1250 - LATIN2 lang pack group codes

			LANG_PACK_ID_POLISH		 = 32,		// Polish
			LANG_PACK_ID_CZECH		 = 33,		// Czech
			LANG_PACK_ID_HUNGAR		 = 34,		// Hungarian
			LANG_PACK_ID_ROMANIAN	 = 40,		// Romanian
			LANG_PACK_ID_ALBANIAN	 = 51,		// Albanian
			LANG_PACK_ID_CROATIAN	 = 56,		// Croatian
			LANG_PACK_ID_SORBIANL	 = 70,		// Sorbian Lower
			LANG_PACK_ID_SBCROATIAN	 = 75,		// Serbo-Croatian
			LANG_PACK_ID_SLOVAK		 = 76,		// Slovak
			LANG_PACK_ID_SLOVENIAN	 = 77,		// Slovenian
			LANG_PACK_ID_SORBIANU	 = 80,		// Sorbian Upper

			// 1251 - CYRILLIC lang pack group codes

			LANG_PACK_ID_RUSSIAN	 = 13,		// Russian
			LANG_PACK_ID_UKRANIAN	 = 38,		// Ukranian
			LANG_PACK_ID_BYELORUSSIAN= 39,		// Byelorussian
			LANG_PACK_ID_BULGARIAN	 = 55,		// Bulgarian
			LANG_PACK_ID_MACEDONIANC = 71,		// Macedonian Cyrillic
			LANG_PACK_ID_SERBIAN	 = 74,		// Serbian
			
			// 1253 - GREEK lang pack group codes

			LANG_PACK_ID_GREEK		 = 36,		// Greek
			
			// 1254 - TURKISH lang pack group codes

			LANG_PACK_ID_TURKISH	 = 35,		// Turkish
			LANG_PACK_ID_KURDISHLAT	 = 66,		// Kurdish

			// 1257 - BALTIC lang pack group codes

			LANG_PACK_ID_ESTONIAN	 = 49,		// Estonian
			LANG_PACK_ID_HAWAIIAN	 = 63,		// Hawaiian
			LANG_PACK_ID_LATVIAN	 = 68,		// Latvian
			LANG_PACK_ID_LITHUANIAN	 = 69		// Lithuanian
		}


		/// <summary>
		/// Sequential selectors 0 to 3, not bits, passed as the LangInfo argument of
		/// L_OCRGetLangsInfo.
		/// </summary>
		public enum LANGUAGEINFOFLAGS
		{
			 ALL_LANGUAGE_GROUPS_INFO			= 0x00000000,
			 LANGUAGE_SUB_GROUP_INFO			= 0x00000001,
			 CURRENT_LANGUAGE_SUB_GROUP_INFO	= 0x00000002,
			 CURRENT_LANGUAGE_GROUP_CHARACTERS	= 0x00000003
		}


		/// <summary>
		/// phOCR is passed by address, so the native side writes the new handle into the caller's
		/// variable. pszKey is a C# string and is marshaled as ANSI because DllImport's default
		/// CharSet is Ansi; the default calling convention is Winapi.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRStartUp(ref IntPtr phOCR, string pszKey);

		/// <summary>
		/// Takes the handle by reference, unlike the other entry points, so the native side can
		/// write back to the caller's variable.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRShutDown(ref IntPtr phOCR);

		/// <summary>
		/// The two overloads differ only in ppszCharsGrp. This one gets an address the native side
		/// can write to, while the next passes a plain pointer value, so IntPtr.Zero can be sent
		/// when that output is not wanted.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetLangsInfo(IntPtr hOCR, LANGUAGEINFOFLAGS LangInfo, int lLangID, ref IntPtr ppLangInfo, ref int pnLangCount, ref IntPtr ppszCharsGrp);
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetLangsInfo(IntPtr hOCR, LANGUAGEINFOFLAGS LangInfo, int lLangID, ref IntPtr ppLangInfo, ref int pnLangCount, IntPtr ppszCharsGrp);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetActiveLanguages(IntPtr hOCR, ref LANGIDS pLangIds);

		/// <summary>
		/// The PROCESS_PAGE_ constants are distinct bits that can be ORed for uProcessFlags;
		/// OCRPROCANALYSIS is passed by address as two 4-byte ints.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRProcessPage(IntPtr hOCR, int nPageIndex, int uProcessFlags, ref OCRPROCANALYSIS pOcrProc);
		#endregion


		#region "Leadtools.OCR.Native.Defs minimal copy"

		/// <summary>
		/// Numbering starts at 1, so zero is not a member; a zeroed EXPORTOPTIONS would hold an
		/// undefined imgFlags.
		/// </summary>
		public enum EXPORT_IMAGEFLAGS
		{
			EXPORT_PAGE			= 1,
			EXPORT_PAGE_TEXT	= 2,
			EXPORT_PAGE_PICTURE	= 3
		}

		// The image format to use while exporting
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct EXPORTOPTIONS
		{
			public EXPORT_IMAGEFLAGS imgFlags;
			public IMAGECOLOR ImgClr;
			public int nXRes;
			public int nYRes;
			public int nPageIndex;
			////////////////////////////////////////
			public EXPORTOPTIONS(int dummy)
			{
				// default(EXPORTOPTIONS) would leave imgFlags at 0, which no member has, so the
				// constructor sets EXPORT_PAGE (1) explicitly. The other four fields are zero
				// either way.
				imgFlags = EXPORT_IMAGEFLAGS.EXPORT_PAGE;
				ImgClr = IMAGECOLOR.DEFAULT_IMAGE;
				nXRes = 0;
				nYRes = 0;
				nPageIndex = 0;
			}
		}

		public enum PAGETYPE
		{
			PAGE_BASIC		= 0,
			PAGE_BILEVEL	= 1
		}

		public enum PAGE_MEMORY
		{
			PAGE_IN_MEMORY	= 0,
			PAGE_ON_DISK	= 1,
			PAGE_IN_LIMBO	= 2,
			PAGE_IN_BITBUCKET= 3
		}

		/// <summary>
		/// Ten 4-byte fields, 40 bytes in all; the two enum fields marshal as ints.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct PAGEINFO
		{
			public int nBackgroundCount;
			public int nForegroundCount;
			public int nHeight;
			public int nWidth;
			public int ulMemUsed;
			public int nXRes;
			public int nYRes;
			public PAGE_MEMORY MemType;
			public PAGETYPE Type;
			public int nSegCount;
			//////////////////////
			public PAGEINFO(int dummy)
			{
				nBackgroundCount = 0;
				nForegroundCount = 0;
				nHeight = 0;
				nWidth = 0;
				ulMemUsed = 0;
				nXRes = 0;
				nYRes = 0;
				MemType = PAGE_MEMORY.PAGE_IN_MEMORY;
				Type = PAGETYPE.PAGE_BASIC;
				nSegCount = 0;
			}
		}

		/// <summary>
		/// Eight ints, 32 bytes, in the same order as the CD_ fields of SEGMENTINFO.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct CELLDESCRIPTOR
		{
			public int bBottomEdge;
			public int bLeftEdge;
			public int bRightEdge;
			public int bTopEdge;
			public int lBottomRow;
			public int lTopRow;
			public int lLeftCol;
			public int lRightCol;
			////////////////////
			public CELLDESCRIPTOR(int dummy)
			{
				bBottomEdge = 0;
				bLeftEdge = 0;
				bRightEdge = 0;
				bTopEdge = 0;
				lBottomRow = 0;
				lTopRow = 0;
				lLeftCol = 0;
				lRightCol = 0;
			}
		}

		/// <summary>
		/// Same field order as the ID_ group of SEGMENTINFO.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct IMAGEDESCRIPTOR
		{
			public int lStripHeight;
			public IMAGECOLOR OutType;
			public int nOutputScale;
			public int nXRes;
			public int nYRes;
			//////////////////////
			public IMAGEDESCRIPTOR(int dummy)
			{
				lStripHeight = 0;
				OutType = IMAGECOLOR.DEFAULT_IMAGE;
				nOutputScale = 0;
				nXRes = 0;
				nYRes = 0;
			}
		}

		/// <summary>
		/// Same field order as the LI_ group of SEGMENTINFO. The four IntPtr fields carry addresses
		/// only, so the memory they name must outlive any call that reads them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct LEXICALINFO
		{
			public int bAddReplace;
			public int lCodePage;
			public int lNumLangs;
			public int ulConstraintId;
			public IntPtr plLangIds;
			public IntPtr pszCharSet;
			public IntPtr pszPattern;
			public IntPtr pszWordList;
			public GRAMMARMODE GrammarMode;
			public LEXICAL_MODE LexMode;
			///////////////////////
			public LEXICALINFO(int dummy)
			{
				bAddReplace = 0;
				lCodePage = 0;
				lNumLangs = 0;
				ulConstraintId = 0;
				plLangIds = IntPtr.Zero;
				pszCharSet = IntPtr.Zero;
				pszPattern = IntPtr.Zero;
				pszWordList = IntPtr.Zero;
				GrammarMode = GRAMMARMODE.GRAMMAR_WORD;
				LexMode = LEXICAL_MODE.LEX_PREFERENCE;
			}
		}

		// TABLE DEFS
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct COLUMN
		{
			/// <summary>
			/// 8 is the size of the two 4-byte ints, which lets a caller step through an array at
			/// TABLEDESCRIPTOR.pColumns: column i starts at pColumns + i * 8.
			/// </summary>
			public const int Size = 8;
			public int lLeftEdge;
			public int lRightEdge;
			////////////////////////////
			public COLUMN(int dummy)
			{
				lLeftEdge = 0;
				lRightEdge = 0;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct ROW
		{
			/// <summary>
			/// Also 8 bytes; note that the bottom edge comes before the top edge in memory.
			/// </summary>
			public const int Size = 8;

			public int lBottomEdge;
            public int lTopEdge;
			///////////////////////////
			public ROW(int dummy)
			{
				lBottomEdge = 0;
				lTopEdge = 0;
			}
		}

		/// <summary>
		/// Counts and raw pointers. With lNumRows = 3, the rows at pRows sit at byte offsets 0, 8
		/// and 16, using ROW.Size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TABLEDESCRIPTOR
		{
			public int bOneLineRows;
			public int lNumCells;
			public int lNumCols;
			public int lNumRows;
			public IntPtr pColumns;
			public IntPtr pRows;
			public IntPtr plCellIDs;
			///////////////////////////////
			public TABLEDESCRIPTOR(int dummy)
			{
				bOneLineRows = 0;lNumCells=0;lNumCols=0;lNumRows=0;
				pColumns = IntPtr.Zero;
				pRows = IntPtr.Zero;
				plCellIDs = IntPtr.Zero;
			}
		}


		/// <summary>
		/// Selectors 0 and 1 for the Flags argument of L_OCRFindSegmentTable.
		/// </summary>
		public enum SEGMENT_TABLE
		{
			FIND_FIRST_TABLE	 = 0,
			FIND_NEXT_TABLE		 = 1
		}


		/// <summary>
		/// SEG_SUB_PASTLAST (15) is one past the last subtype, so real subtypes are 0 to 14. The
		/// same PASTLAST pattern marks the end of SEGMENT_TYPE, GRAMMARMODE, LEXICAL_MODE,
		/// TEXT_FGCOLOR and DRAW_COMMAND.
		/// </summary>
		public enum SEGMENT_SUBTYPE
		{
			SEG_NO_SUBTYPE		  = 0,
			SEG_SUB_TABLE		  = 1,
			SEG_SUB_HEADLINE	  = 2,
			SEG_SUB_TIMESTAMP	  = 3,
			SEG_SUB_LINEART		  = 4,
			SEG_SUB_HALFTONE	  = 5,
			SEG_SUB_INSET		  = 6,
			SEG_SUB_CAPTION		  = 7,
			SEG_SUB_PAGE_FOOTER	  = 8,
			SEG_SUB_PAGE_HEADER	  = 9,
			SEG_SUB_VRULING		  = 10,
			SEG_SUB_HRULING		  = 11,
			SEG_SUB_NOISE		  = 12,
			SEG_SUB_CELL		  = 13,
			SEG_SUB_RESERVED	  = 14,
			SEG_SUB_PASTLAST	  = 15

		}

		public enum SEGMENT_TYPE
		{
			SEG_NO_TYPE		 = 0,
			SEG_IGNORE_TYPE  = 1,
			SEG_IMAGE_TYPE   = 2,
			SEG_TEXT_TYPE	 = 3,
			SEG_VRULE_TYPE	 = 4,
			SEG_HRULE_TYPE	 = 5,
			SEG_TYPE_PASTLAST= 6
		}

		/// <summary>
		/// Nested records appear as prefixed inline fields instead of embedded structs, with the
		/// same byte layout, because Pack = 1 leaves no padding.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct SEGMENTINFO
		{
			/// <summary>
			/// 192 equals 48 fields of four bytes, counting each of the 11 IntPtr fields as four
			/// bytes, as in a 32-bit process.
			/// </summary>
			public const int Size = 192;
			public int lId;
			public int lStackingOrder;
			public int bTransparent;
			public SEGMENT_TYPE SegType;
			public IntPtr pszName;
			public IntPtr pszPrefix;
			public IntPtr pszSuffix;
			public TEXT_FGCOLOR FGTextClr;
			public int nXRes;
			public int nYRes;
			/// <summary>
			/// OF_Left to OF_Bottom are a rectangle laid out as four ints.
			/// </summary>
			public int OF_Left;
			public int OF_Top;
			public int OF_Right;
			public int OF_Bottom;
			public int lOutOrder;
			public int nRectCount;
			public IntPtr prcRects;
			/////////////////
			public SEGMENT_SUBTYPE SegSubType;
			/// <summary>
			/// The CD_, ID_, LI_ and TD_ groups repeat, field for field, CELLDESCRIPTOR,
			/// IMAGEDESCRIPTOR, LEXICALINFO and TABLEDESCRIPTOR, so any change to those structs
			/// must be mirrored here.
			/// </summary>
			public int CD_bBottomEdge;
			public int CD_bLeftEdge;
			public int CD_bRightEdge;
			public int CD_bTopEdge;
			public int CD_lBottomRow;
			public int CD_lTopRow;
			public int CD_lLeftCol;
			public int CD_lRightCol;

			public int ID_lStripHeight;
			public IMAGECOLOR ID_OutType;
			public int ID_nOutputScale;
			public int ID_nXRes;
			public int ID_nYRes;

			public int LI_bAddReplace;
			public int LI_lCodePage;
			public int LI_lNumLangs;
			public int LI_ulConstraintId;
			public IntPtr LI_plLangIds;
			public IntPtr LI_pszCharSet;
			public IntPtr LI_pszPattern;
			public IntPtr LI_pszWordList;
			public GRAMMARMODE LI_GrammarMode;
			public LEXICAL_MODE LI_LexMode;

			public int TD_bOneLineRows;
			public int TD_lNumCells;
			public int TD_lNumCols;
			public int TD_lNumRows;
			public IntPtr TD_pColumns;
			public IntPtr TD_pRows;
			public IntPtr TD_plCellIDs;
			///////////////////////
			public SEGMENTINFO(int dummy)
			{
				// Every enum set here (SEG_NO_TYPE, FG_WHITE, SEG_NO_SUBTYPE, GRAMMAR_WORD,
				// LEX_PREFERENCE) has value 0, so the result matches default(SEGMENTINFO).
				lId=0;
				lStackingOrder=0;
				bTransparent=0;
				SegType=SEGMENT_TYPE.SEG_NO_TYPE;
				pszName=IntPtr.Zero;
				pszPrefix=IntPtr.Zero;
				pszSuffix=IntPtr.Zero;
				FGTextClr=TEXT_FGCOLOR.FG_WHITE;
				nXRes=0;
				nYRes=0;
				OF_Left=0;
				OF_Top=0;
				OF_Right=0;
				OF_Bottom=0;
				lOutOrder=0;
				nRectCount=0;
				prcRects=IntPtr.Zero;
				////////////
				SegSubType=SEGMENT_SUBTYPE.SEG_NO_SUBTYPE;
				CD_bBottomEdge=0;CD_bLeftEdge=0;CD_bRightEdge=0;CD_bTopEdge=0;CD_lBottomRow=0;CD_lTopRow=0;CD_lLeftCol=0;CD_lRightCol=0;
				ID_lStripHeight=0;
				ID_OutType=IMAGECOLOR.DEFAULT_IMAGE;
				ID_nOutputScale=0;
				ID_nXRes=0;
				ID_nYRes=0;

				LI_bAddReplace=0;
				LI_lCodePage=0;
				LI_lNumLangs=0;
				LI_ulConstraintId=0;
				LI_plLangIds=IntPtr.Zero;
				LI_pszCharSet=IntPtr.Zero;
				LI_pszPattern=IntPtr.Zero;
				LI_pszWordList=IntPtr.Zero;
				LI_GrammarMode=GRAMMARMODE.GRAMMAR_WORD;
				LI_LexMode=LEXICAL_MODE.LEX_PREFERENCE;

				TD_bOneLineRows=0;
				TD_lNumCells=0;
				TD_lNumCols=0;
				TD_lNumRows=0;
				TD_pColumns=IntPtr.Zero;
				TD_pRows=IntPtr.Zero;
				TD_plCellIDs=IntPtr.Zero;
			}
		}

		/// <summary>
		/// A point followed by a rectangle, flattened into eight ints (32 bytes); uFlags is an int,
		/// so OR-combined SEG_HIT_ values fit.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct SEGHITOPTIONS
		{
			public int ptHit_x;
			public int ptHit_y;
			public int rcHitSearch_left;
			public int rcHitSearch_top;
			public int rcHitSearch_right;
			public int rcHitSearch_bottom;
			public int uFlags;
			public int bHitPoint;
			///////////////////////
			public SEGHITOPTIONS(int dummy)
			{
				ptHit_x=0;
				ptHit_y=0;
				rcHitSearch_left=0;
				rcHitSearch_top=0;
				rcHitSearch_right=0;
				rcHitSearch_bottom=0;
				uFlags=0;
				bHitPoint=0;
			}
		}

		/// <summary>
		/// Numbers 18 and 20 have no member. MS_WORKS (47) and WORDPERFECT_80 (48) are declared
		/// after the 1001 to 1005 block, but declaration order has no effect on enum values.
		/// </summary>
		public enum TEXT_CONVTYPE
		{
			TEXT_CONV_AMI_PRO_20			   = 1,   // HTML output format
			TEXT_CONV_AMI_PRO_30			   = 2,   // HTML output format
			TEXT_CONV_ASCII_SMART			   = 3,
			TEXT_CONV_ASCII_STD				   = 4,
			TEXT_CONV_ASCII_STD_DOS			   = 5,
			TEXT_CONV_ASCII_STRIPPED		   = 6,
			TEXT_CONV_CSV_ASCII				   = 7,
			TEXT_CONV_CSV_ASCII_TAB			   = 8,
			TEXT_CONV_DBASE_IV				   = 9,   // HTML output format
			TEXT_CONV_DCA_RTF				   = 10,  // HTML output format
			TEXT_CONV_DISPLAY_WRITE_5		   = 11,  // save as "Write 1.0"
			TEXT_CONV_EXCEL_MAC_30_70  		   = 12,  // HTML output format
			TEXT_CONV_EXCEL_30				   = 13,  // HTML output format
			TEXT_CONV_EXCEL_40				   = 14,  // HTML output format
			TEXT_CONV_EXCEL_50				   = 15,  // HTML output format
			TEXT_CONV_EXCEL_97				   = 16,  // HTML output format			
			TEXT_CONV_FRAMEMAKER			   = 17,  // HTML output format
			TEXT_CONV_SIMPLE_HTML			   = 19,
			TEXT_CONV_INTERLEAF				   = 21,  // HTML output format
			TEXT_CONV_LOTUS123				   = 22,  // 1-2-3 97
			TEXT_CONV_LOTUS_WORD_PRO		   = 23,  // HTML output format
			TEXT_CONV_MULTIMATE_ADV			   = 24,
			TEXT_CONV_POSTSCRIPT			   = 25,  // HTML output format
			TEXT_CONV_PROF_WRITE_20			   = 26,
			TEXT_CONV_PROF_WRITE_22			   = 27,
			TEXT_CONV_QUATRO_PRO_4_WIN		   = 28,  // HTML output format
			TEXT_CONV_RTF_MAC				   = 29,  // HTML output format
			TEXT_CONV_WIN_WRITE				   = 30,
			TEXT_CONV_WORD_4_WIN_2X			   = 31,  // save as Microsoft Word 6.0, 95 & 97
			TEXT_CONV_WORD_60				   = 32,  // save as Microsoft Word 6.0, 95 & 97
			TEXT_CONV_WORD_70				   = 33,  // save as Microsoft Word 6.0, 95 & 97
			TEXT_CONV_WORD_97				   = 34,  // save as Microsoft Word 6.0, 95 & 97
			TEXT_CONV_WORDPERFECT_42		   = 35,  
			TEXT_CONV_WORDPERFECT_51		   = 36,  // save as WordPerfect 5.0 & 5.1
			TEXT_CONV_WORDPERFECT_60		   = 37,  // save as WordPerfect 6.0 
			TEXT_CONV_WORDPERFECT_61		   = 38,  // save as WordPerfect 6.1
			TEXT_CONV_WORDPERFECT_70		   = 39,  // save as WordPerfect 7.0
			TEXT_CONV_WORDSTAR				   = 40,
			TEXT_CONV_ADOBE_PDF_NORM		   = 41,  // save as PDF
			TEXT_CONV_ADOBE_PDF_WORDIM		   = 42,  // save as PDF with image
			TEXT_CONV_ADOBE_PDF_IMGPTEXT	   = 43,  // save as PDF with image containing text
			TEXT_CONV_ADOBE_PDF_IMGONLY		   = 44,  // save as PDF with image containing only
			TEXT_CONV_ASCII_SMART_DOS		   = 45, 
			TEXT_CONV_ASCII_STRIPPED_DOS	   = 46,
			// object/tag (text) output formats
			TEXT_OUT_XDOC_LITE				   = 1001, // save as XDOC_LITE
			TEXT_OUT_XDOC					   = 1002, // save as XDOC
			TEXT_OUT_ISO					   = 1003, // save as T_ASCII
			TEXT_OUT_UNICODE				   = 1004, // save as T_WIDECHAR
			TEXT_OUT_8BIT					   = 1005,
			TEXT_CONV_MS_WORKS				   = 47,   // save as WINWORKS format
			TEXT_CONV_WORDPERFECT_80		   = 48   // save as WordPerfect 8.0

		}


		#endregion







		#region Win32

		/// <summary>
		/// The ref overload passes the addresses of two caller RECTs. The IntPtr overload lets
		/// IntPtr.Zero or unmanaged rectangles be passed instead.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSplitPage(IntPtr hOCR, int nPageIndex, ref Win32.RECT prcPage1, 
			                                                         ref Win32.RECT prcPage2, int bAutoSplit);
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSplitPage(IntPtr hOCR, int nPageIndex, IntPtr prcPage1, 
			                                                         IntPtr prcPage2, int bAutoSplit);
		#endregion


		#region Ltkrn

		/// <summary>
		/// The bitmap structure is passed by address, so the native side reads the caller's copy in
		/// place for the call.
		/// </summary>
		[DllImport("ltocr13n.dll", CharSet = CharSet.Ansi)]
		public static extern int L_OCRAddPageFromBitmap(IntPtr hOCR, 
			                                       ref Ltkrn.BITMAPHANDLE pBitmap, int nPageIndex);

        [DllImport("ltocr13n.dll")]
		public static extern int L_OCRAddPagesFromBitmapList(IntPtr hOCR, IntPtr hList, int nPageIndex);

		#endregion

		#region Ltfil

		/// <summary>
		/// The file name is marshaled as an ANSI string. pFileInfo is a raw pointer, so IntPtr.Zero
		/// can be given.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRAddPagesFromFile(IntPtr hOCR, string pszFileName, 
			       int nPageIndex, int nOrder, ref Ltfil.LOADFILEOPTION pLoadOptions, IntPtr pFileInfo, int bAddAllPages);

		/// <summary>
		/// The byte array is passed as a pointer to its data only for the length of the call;
		/// nBufferSize is sent separately and is not derived from the array's length.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRAddPagesFromMemoryFile(IntPtr hOCR, byte[] pBuffer, int nPageIndex, 
			                     int nOrder, int nBufferSize, IntPtr pLoadOptions, IntPtr pFileInfo);

		/// <summary>
		/// The two overloads differ in pszStylePrefix: a string marshaled as ANSI here, or a raw
		/// pointer (including IntPtr.Zero) in the next one.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSaveDoc(IntPtr hOCR, int ulFlags, TEXT_CONVTYPE TextOutType, 
			                                                     string pszOutFileName, string pszStylePrefix);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSaveDoc(IntPtr hOCR, int ulFlags, TEXT_CONVTYPE TextOutType, 
			                                                       string pszOutFileName, IntPtr pszStylePrefix);

		#endregion


		#region Functions.cs


		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRExportPageAsBitmap(IntPtr hOCR, ref Ltkrn.BITMAPHANDLE pBitmap, 
			                                                               ref EXPORTOPTIONS pExportOpts);

		/// <summary>
		/// phList is passed by reference so the native side can store a list handle into the
		/// caller's variable.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRExportPagesAsBitmapList(IntPtr hOCR, 
			                                   ref IntPtr phList, ref EXPORTOPTIONS pExportOpts);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRExportPagesAsFile(IntPtr hOCR, string pszFileName, ref EXPORTOPTIONS pExportOpts,
			               int nFormat, int nBitsPerPixel, int nQFactor, ref Ltfil.SAVEFILEOPTION pSaveOptions, 
			                                                            int bSaveAllPages);

		/// <summary>
		/// phHandle and puSize are both by reference, so a handle and a size can come back
		/// together. pSaveOptions is a raw pointer and can be IntPtr.Zero.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRExportPagesAsMemoryFile(IntPtr hOCR,	ref IntPtr phHandle, 
			   ref EXPORTOPTIONS pExportOpts,	int nFormat, int nBitsPerPixel, int nQFactor, ref int puSize, 
			                                              IntPtr pSaveOptions, int bSaveAllPages);


		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRRemovePage(IntPtr hOCR, int nPageIndex);


		/// <summary>
		/// The page count comes back through the ref int; the return value is the status code.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetPageCount(IntPtr hOCR, ref int pnPageCount);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetPageInfo(IntPtr hOCR, ref PAGEINFO pPageInfo, int nPageIndex);

		#endregion



		#region Segment.cs

		/// <summary>
		/// ulFlags takes OR-combinations of the SEGMENT_FIND_ and SEGMENT_MASK_IMAGE bits (1, 2,
		/// 4).
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSegmentPage(IntPtr hOCR, int nPageIndex, int ulFlags);


		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRExportSegment(IntPtr hOCR, ref Ltkrn.BITMAPHANDLE pBitmap, 
			                                                        int nPageIndex, int lSegmentId);

		/// <summary>
		/// The engine writes the segment ids into the elements of plSegID.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSegmentHit(IntPtr hOCR, int nPageIndex,
			                       ref SEGHITOPTIONS pSegHitOptions, [In, Out] int[] plSegID, ref int pnSegCount);
		/// <summary>
		/// The IntPtr form of the same entry point, for passing an unmanaged buffer or IntPtr.Zero
		/// instead of a managed array; pnSegCount stays by reference in both.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSegmentHit(IntPtr hOCR, int nPageIndex,
			                      ref SEGHITOPTIONS pSegHitOptions, IntPtr plSegID,  ref int pnSegCount);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRFindSegmentTable(IntPtr hOCR, int nPageIndex, 
			                                         SEGMENT_TABLE Flags, ref SEGMENTINFO pSegInfo);


		/// <summary>
		/// SEGMENTINFO goes by address, so fields the native side writes, including its IntPtr
		/// members, land in the caller's struct.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetSegmentInfo(IntPtr hOCR, int nPageIndex, 
			                                     int uFlags, ref SEGMENTINFO pSegmentInfo);

		/// <summary>
		/// bAddSegment is a 4-byte int rather than bool, keeping the argument the same width as the
		/// other int parameters.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetSegment(IntPtr hOCR, int nPageIndex, 
			                                  ref SEGMENTINFO pSegmentInfo, int bAddSegment);



		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRFreeSegmentInfo(IntPtr hOCR, ref SEGMENTINFO pSegmentInfo);

        #endregion



		#region Recog.cs



		/// <summary>
		/// ulFlags takes the RECOGNIZE_ bits, which start at 0x0002.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRRecognize(IntPtr hOCR, int nPageIndex, int ulFlags);

		/// <summary>
		/// pszSegText is a caller buffer passed as a raw address, and pnSegTextLen is by reference
		/// so the native side can update the length.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRRecognizeSegment(IntPtr hOCR, int nPageIndex, int lSegmentID, TEXT_CONVTYPE TextOutType,  int ulFlags,
			                                                              IntPtr pszSegText, ref int pnSegTextLen);

		/// <summary>
		/// The string is marshaled as a null-terminated ANSI copy; lDataLength is passed separately
		/// and is not computed from it.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetTrainingData(IntPtr hOCR, string pucData, int lDataLength);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetTrainingData(IntPtr hOCR, IntPtr pucData, ref int plDataLength);

		[DllImport("ltocr13n.dll")]
		public static extern  int L_OCRSetTrainingFile(IntPtr hOCR, string pszFileName);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRLoadTrainingFile(IntPtr hOCR, string pszFileName);


		/// <summary>
		/// These two overloads differ only in pszWord (ANSI string or raw pointer). Both take a
		/// caller buffer pszSuggest whose size goes by reference in plSuggestSize.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern  int L_OCRGetSuggestion(IntPtr hOCR, int nPageIndex, int uFlags,
			                                           string pszWord, IntPtr pszSuggest, ref int plSuggestSize);
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetSuggestion(IntPtr hOCR, int nPageIndex, int uFlags, 
			                                           IntPtr pszWord, IntPtr pszSuggest, ref int plSuggestSize);
		/// <summary>
		/// The string overload marshals the correction as ANSI; the IntPtr one lets IntPtr.Zero be
		/// sent.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetVerificationResponse(IntPtr hOCR, string pszCorrection, 
																  TEXT_VERIFY_CMD VerifyCmd);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetVerificationResponse(IntPtr hOCR, IntPtr pszCorrection, 
			                                                     TEXT_VERIFY_CMD VerifyCmd);
		#endregion


		#region Setup.cs


		/// <summary>
		/// [Flags] with single-bit values, so combinations are meaningful and print as joined
		/// names. For example, GRAY8_IMAGE | COLOR24_IMAGE is 0x24, and DEFAULT_IMAGE is the empty
		/// set.
		/// </summary>
		[Flags]
		public enum IMAGECOLOR
		{
			DEFAULT_IMAGE = 0x00000000,
			BINARY_IMAGE = 0x00000001,
			GRAY4_IMAGE = 0x00000002,
			GRAY8_IMAGE = 0x00000004,
			COLOR4_IMAGE = 0x00000008,
			COLOR8_IMAGE = 0x00000010,
			COLOR24_IMAGE = 0x00000020
		}

		public enum GRAMMARMODE
		{
			GRAMMAR_WORD			= 0,
			GRAMMAR_LINE			= 1,
			GRAMMAR_PASTLAST		= 2
		}

		public enum LEXICAL_MODE
		{
			LEX_PREFERENCE   = 0,
			LEX_ABSOLUTE	 = 1,
			LEX_MODE_PASTLAST= 2
		}

		/// <summary>
		/// With Pack = 1 the first double sits at offset 4 with no padding. The total is 4 + 8 + 8
		/// + 4 + 8 + 8 × 4 = 64 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct OCRINFO
		{
			public int lCurrentSegment;
			public double dSkewAngleEst;
			public double dSkewAngleValue;
			public int nSkewConfidence;
			public double dRotateAngle;
			public int nRecogChars;
			public int nSeenChars;
			public int nRecogWords;
			public int nSeenWords;
			public int nDonePercent;
			public int nTotSegments;
			public int nImageSegments;
			public int nTextSegments;
			//////////////////////////////
			public OCRINFO(int dummy)
			{
				lCurrentSegment = 0;
				dSkewAngleEst = 0;
				dSkewAngleValue = 0;
				nSkewConfidence = 0;
				dRotateAngle = 0;
				nRecogChars = 0;
				nSeenChars = 0;
				nRecogWords = 0;
				nSeenWords = 0;
				nDonePercent = 0;
				nTotSegments = 0;
				nImageSegments = 0;
				nTextSegments = 0;
			}
		}

		/// <summary>
		/// 420 = 7 ints (28) + 100 + 256 inline characters + 7 ints (28) + 8 single bytes. This
		/// holds because the struct's default CharSet is Ansi, one byte per character.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct OPERATINGOPTIONS
		{
			public const int Size = 420;
			public int nVerifyThreshold;
			public VERIFMODE_VAL VerifyMode;
			public int nAcceptThreshold;
			public int nQuesThreshold;
			public int bUseHdrFtr;
			public int bUseMetric;
			public int bUseForceSingleCol;
			/// <summary>
			/// ByValTStr embeds a fixed buffer in the struct, and a longer string is cut short to
			/// leave room for the terminator, so at most 99 characters survive here.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
			public string szHtmlSupDir;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szHtmlTitle;
			public int bUseXDocCharBox;
			public int bUseXDocChrConfidence;
			public int bUseXDocWBoxPix;
			public int bUseXDocWrdBox;
			public int bUseXDocWrdConfidence;
			public int bEnablePageRecompose;
			public int bUseFormsMarkup;
			/// <summary>
			/// Declared as byte so each takes exactly one byte; assign a character with a cast such
			/// as (byte)'?'.
			/// </summary>
			public byte cLeftSingleQuote;
			public byte cRightSingleQuote;
			public byte cLeftDbleQuote;
			public byte cRightDbleQuote;
			public byte cQuestionableChar;
			public byte cUnrecognizedChar;
			public byte cDecimalChar;
			public byte cThousandsChar;
			////////////////////////////////
			public OPERATINGOPTIONS(int dummy)
			{
				// The strings are set to "" rather than left null, so both inline buffers marshal
				// as empty text.
				nVerifyThreshold = 0; VerifyMode = VERIFMODE_VAL.VERIFMODE_CHARACTER; 
				nAcceptThreshold = 0; nQuesThreshold = 0; bUseHdrFtr = 0; 
				bUseMetric = 0; bUseForceSingleCol = 0; szHtmlSupDir = ""; szHtmlTitle = ""; 
				bUseXDocCharBox = 0; bUseXDocChrConfidence = 0; bUseXDocWBoxPix = 0;
				bUseXDocWrdBox = 0;	bUseXDocWrdConfidence = 0; bEnablePageRecompose = 0; 
				bUseFormsMarkup = 0;cLeftSingleQuote = 0; cRightSingleQuote = 0; 
				cLeftDbleQuote = 0; cRightDbleQuote = 0; cQuestionableChar = 0; 
				cUnrecognizedChar = 0; cDecimalChar = 0; cThousandsChar = 0;
			}
		}

		/// <summary>
		/// hParentWnd is a window handle carried as IntPtr; the seven other fields are ints, 32
		/// bytes before the pointer.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct VERIFYOPTIONS
		{
			public int bEnableVerification;
			public int bEnableDrawFeedback;
			public int bCharMode;
			public int lDispWidth;
			public int lDispHeight;
			public int ulFlags;
			public int bShowDlg;
			public IntPtr hParentWnd;
			////////////////////////////
			public VERIFYOPTIONS(int dummy)
			{
				bEnableVerification=0;
				bEnableDrawFeedback=0;
				bCharMode=0;
				lDispWidth=0;
				lDispHeight=0;
				ulFlags=0;
				bShowDlg=0;
				hParentWnd = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Two rectangles flattened into eight ints, then two raw string pointers whose text the
		/// marshaler does not copy.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct VERIFYINFO
		{
			public int rcWord_left;
			public int rcWord_top;
			public int rcWord_right;
			public int rcWord_bottom;
			////////////////
			public int rcChar_left;
			public int rcChar_top;
			public int rcChar_right;
			public int rcChar_bottom;
			//////////////
			public IntPtr pszWord;
			public IntPtr pszChar;
			//////////////////
			public VERIFYINFO(int dummy)
			{
				rcWord_left=0;
				rcWord_top=0;
				rcWord_right=0;
				rcWord_bottom=0;
				rcChar_left=0;
				rcChar_top=0;
				rcChar_right=0;
				rcChar_bottom=0;
				pszWord=IntPtr.Zero;
				pszChar=IntPtr.Zero;
			}
		}

		public enum DRAW_COMMAND
		{
			DRAW_INVERT		 = 0,
			DRAW_SHOWSTRING  = 1,
			DRAW_ERASE	     = 2,
			DRAW_OUTLINE     = 3,
			DRAW_PASTLAST    = 4
		}

		/// <summary>
		/// A flattened rectangle, a raw string pointer and a 4-byte command code.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct DRAWCOMMAND
		{
			public int rcDraw_left;
			public int rcDraw_top;
			public int rcDraw_right;
			public int rcDraw_bottom;
			public IntPtr pszDrawString;
			public DRAW_COMMAND Cmd;
			///////////////////
			public DRAWCOMMAND(int dummy)
			{
				rcDraw_left=0;
				rcDraw_top=0;
				rcDraw_right=0;
				rcDraw_bottom=0;
				pszDrawString=IntPtr.Zero;
				Cmd=DRAW_COMMAND.DRAW_INVERT;
			}
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct PAINTVERIFYOPT
		{
			public int ulFlags;
			public int nWidth;
			public int nHeight;
			////////////////////////////
			public PAINTVERIFYOPT(int dummy)
			{
				ulFlags = 0;
				nWidth = 0;
				nHeight = 0;
			}
		}

		/// <summary>
		/// The constructor sets Type to XDOC_OPTYP_STRING (1) because XDOC_OPTYP has no zero
		/// member.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct XDOCMARKUPOPER
		{
			public XDOC_OPTYP Type;
			public int Oper;
			//////////////////
			public XDOCMARKUPOPER(int dummy)
			{
				Type = XDOC_OPTYP.XDOC_OPTYP_STRING;
				Oper = 0;
			}
		}

		public enum XDOC_OPTYP
		{
			XDOC_OPTYP_STRING	= 1,
			XDOC_OPTYP_NUM		= 2,
			XDOC_OPTYP_CHAR		= 3
		}

		/// <summary>
		/// pXDocOper is a raw address paired with the count ulMarkupOperCount; reading those
		/// entries is left to the caller.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct XDOCMOD
		{
			public int ulCode;
			//Markup operations
			public int ulMarkupOperCount;
			public IntPtr pXDocOper;
			///////////
			public XDOCMOD(int dummy)
			{
				ulCode=0;
				ulMarkupOperCount=0;
				pXDocOper=IntPtr.Zero;
			}
		}



		/// <summary>
		/// Two ints, 8 bytes, filled through the ref parameter of L_OCRProcessPage.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct OCRPROCANALYSIS
		{
			public int lPageOrient;
			public int lSkewAngle;
			////////////////////////
			public OCRPROCANALYSIS(int dummy)
			{
				lPageOrient = 0;
				lSkewAngle = 0;
			}
		}

		public enum TEXT_FGCOLOR
		{
			FG_WHITE	= 0,
			FG_BLACK	= 1,
			FG_UNKNOWN	= 2,
			FG_PASTLAST = 3
		}

		/// <summary>
		/// Implicit-looking but explicit values 0 to 10 in order; the response is passed as a
		/// 4-byte int.
		/// </summary>
		public enum TEXT_VERIFY_CMD
		{
			VERIFY_RESPONSE_ACCEPT		=0,
			VERIFY_RESPONSE_ACCEPTWORD	=1,
			VERIFY_RESPONSE_CANCEL		=2,
			VERIFY_RESPONSE_CHANGECURRENT=3,
			VERIFY_RESPONSE_JOINLEFT	=4,
			VERIFY_RESPONSE_JOINRIGHT	=5,
			VERIFY_RESPONSE_NOISE		=6,
			VERIFY_RESPONSE_MOVELEFT	=7,
			VERIFY_RESPONSE_MOVERIGHT	=8,
			VERIFY_RESPONSE_TURNOFF		=9,
			VERIFY_RESPONSE_UNDO		=10
		}

		/// <summary>
		/// A delegate handed to native code is turned into a function pointer. If the native side
		/// keeps that pointer after the call returns, the caller must keep the delegate referenced,
		/// or the garbage collector may reclaim it.
		/// </summary>
		public delegate int OCRPROGRESSCB(PROGRESS_EVENTTYPE ProgressID, int nProgressPercent, IntPtr pUserData);

		public delegate int VERIFYCALLBACK(ref byte[] puVerifyData, ref VERIFYINFO pVerifyInfo, IntPtr pUserData);

		/// <summary>
		/// The commands arrive as a raw pointer plus a count, so the callback reads them itself.
		/// </summary>
		public delegate int DRAWCALLBACK(IntPtr pDrawCmd, 
			                                             int lCmdCount, IntPtr pUserData);

		public delegate int XDOCPARSECB(ref XDOCMOD pXDocMod, IntPtr pszSearchText, IntPtr pUserData);

		/// <summary>
		/// CharSet on DllImport governs string parameters only; OPERATINGOPTIONS' inline strings
		/// follow the struct's own default Ansi setting.
		/// </summary>
		[DllImport("ltocr13n.dll", CharSet=CharSet.Ansi)]
		public static extern int L_OCRSetOperatingOptions(IntPtr hOCR, ref OPERATINGOPTIONS pOpOptions);


		/// <summary>
		/// Fills the caller's OPERATINGOPTIONS through its address, including the two fixed string
		/// buffers.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetOperatingOptions(IntPtr hOCR, ref OPERATINGOPTIONS pOpOptions);

		/// <summary>
		/// Both callbacks are passed as delegates alongside opaque user-data pointers, which the
		/// marshaler passes through unchanged.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetVerificationOptions(IntPtr hOCR, ref VERIFYOPTIONS pVerifyOpt, 
			VERIFYCALLBACK pfnVerifyCB, IntPtr pVerifyData, DRAWCALLBACK pfnDrawCB, IntPtr pDrawData);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRPaintVerificationImage(IntPtr hOCR, IntPtr hDC, ref PAINTVERIFYOPT pPaintVerifyOpt);


		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetInfo(IntPtr hOCR, ref OCRINFO pOcrInfo);

		/// <summary>
		/// Registers OCRPROGRESSCB; the delegate-lifetime rule on the delegate declarations applies
		/// to the instance passed here.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetProgressFunction(IntPtr hOCR, OCRPROGRESSCB pfnCallback, IntPtr pUserData);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRParseXDoc(IntPtr hOCR, string pszFileName, 
			                       int nPageIndex, XDOCPARSECB pfnCallback, IntPtr pUserData);

		/// <summary>
		/// Raw-pointer form of L_OCRParseXDoc, allowing IntPtr.Zero or an unmanaged name.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRParseXDoc(IntPtr hOCR, IntPtr pszFileName, 
			                        int nPageIndex, XDOCPARSECB pfnCallback, IntPtr pUserData);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRDlgSetString(IntPtr hOCR, VERIFY_DLGSTR VerifyStr, string pszCaption);

		/// <summary>
		/// pszCaption is a caller buffer; the length from L_OCRDlgGetStringLen can be used to size
		/// it.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRDlgGetString(IntPtr hOCR, VERIFY_DLGSTR VerifyStr, IntPtr pszCaption);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRDlgGetStringLen(IntPtr hOCR, VERIFY_DLGSTR VerifyStr, ref int puLen);

		/// <summary>
		/// Unlike the other entry points, this one returns an IntPtr (a font handle) instead of an
		/// int status code.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern IntPtr L_OCRDlgSetFont(IntPtr hOCR, IntPtr hFont);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRRemoveSegment(IntPtr hOCR, int nPageIndex, int lSegmentID);
		#endregion


		#region Threshold.cs

		/// <summary>
		/// The threshold comes back through the ref int; the setter below takes it by value.
		/// </summary>
		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRGetPDFThreshold(IntPtr hOcr, ref int pnThreshold);

		[DllImport("ltocr13n.dll")]
		public static extern int L_OCRSetPDFThreshold(IntPtr hOCR, int nThreshold);

		#endregion
	}
}
