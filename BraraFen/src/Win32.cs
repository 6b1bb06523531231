using System.Runtime.InteropServices;
using System;


namespace BraraFen
{
	/***************************************************
	Wrapper class to expose Win32 API methods to .NET client
	code.

	***************************************************/
	public class Win32
	{

		///*************************************************************************
		//STRUCTS we may use with Win32
		//*************************************************************************/

		/// <summary>
		/// Describes a color consisting of relative intensities of red, green, and blue.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]
		public struct RGBQUAD
		{
   			/// <summary>
   			/// With Pack=1 and four byte fields in this order, the struct takes exactly
   			/// RGBQUAD_Size, which is 4 bytes. Blue comes first, so the field order is the reverse
   			/// of the COLORREF that RGB builds.
   			/// </summary>
   			public byte rgbBlue;
			public byte rgbGreen;
			public byte rgbRed;
			public byte rgbReserved;

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public RGBQUAD(int dummy)
			{
				// The dummy argument is ignored, and every field starts at zero.
				rgbBlue = 0;
				rgbGreen = 0;
				rgbRed = 0;
				rgbReserved = 0;
			}
		}

		/// <summary>
		/// Contains information about the dimensions and color format of a device-independent bitmap
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]
		public struct BITMAPINFOHEADER
		{
   		    /// <summary>
   		    /// There are eleven fields, so with Pack=1 the struct is 9 * 4 + 2 * 2 = 40 bytes,
   		    /// which matches BITMAPINFOHEADER_Size. The fields must stay in this order for the
   		    /// layout to hold.
   		    /// </summary>
   		    public int biSize;
            public int biWidth;
   			public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public BITMAPINFOHEADER(int dummy)
			{
				// Every field starts at zero, including biSize, which the caller must set before
				// use.
				biSize = 0;
				biWidth = 0;
				biHeight = 0;
				biPlanes = 0;
				biBitCount = 0;
				biCompression = 0;
				biSizeImage = 0;
				biXPelsPerMeter = 0;
				biYPelsPerMeter = 0;
				biClrUsed = 0;
				biClrImportant = 0;
			}
		}

		/// <summary>
		/// Contains information about the dimensions and color format of a device-independent bitmap (DIB).
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]
		public struct BITMAPINFO
		{
			/// <summary>
			/// bmiColors is a managed array reference and not inline data, so this struct does not
			/// lay out as header plus colours. BITMAPINFO_Size counts 40 + 4 for a single RGBQUAD.
			/// </summary>
			public BITMAPINFOHEADER bmiHeader;
			public RGBQUAD[]        bmiColors;

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public BITMAPINFO(int dummy)
			{
				// The colour table is set to an empty array and not left null, so code that reads
				// its length can rely on the field being set.
				bmiHeader = new BITMAPINFOHEADER();
				bmiColors = new RGBQUAD[0];
			}
		}

		/// <summary>
		/// Contains the x- and y- coordinates of the upper-left and lower-right
		/// corners of a rectangle.  This is a Win32 RECT structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]
		public struct RECT
		{
			/// <summary>
			/// Specifies the x-coordinate of the upper-left corner of the rectangle.
			/// </summary>
			public int left;

			/// <summary>
			/// Specifies the y-coordinate of the upper-left corner of the rectangle.
			/// </summary>
			public int top;

			/// <summary>
			/// Specifies the x-coordinate of the lower-right corner of the rectangle.
			/// </summary>
			public int right;   
			
			/// <summary>
			/// Specifies the y-coordinate of the lower-right corner of the rectangle.
			/// </summary>			
			public int bottom;  

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public RECT(int dummy)
			{
				// The rectangle starts empty, with all four edges at zero.
				left = 0;
				top = 0;
				right = 0;
				bottom = 0;
			}
		}

		/// <summary>
		/// Contains the x- and y-coordinates of a point.  This corresponds to
		/// a Win32 POINT structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]
        public struct POINT
		{
			/// <summary>
			/// Specifies the x-coordinate of the point.
			/// </summary>
			public int x;

			/// <summary>
			/// Specifies the y-coordiante of the point.
			/// </summary>
			public int y;

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public POINT(int dummy)
			{
				// The point starts at the origin.
				x = 0;
				y = 0;
			}
		};

		/// <summary>
		/// Defines the color and usage of an entry in a logical palette.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]
		public struct PALETTEENTRY
		{
			/// <summary>
			/// Specifies the red intensity value for the color.
			/// </summary>
			public byte peRed;

			/// <summary>
			/// Specifies the green intensity value for the color.
			/// </summary>
			public byte peGreen;

			/// <summary>
			/// Specifies the blue intensity value for the color.
			/// </summary>
			public byte peBlue;
			
			/// <summary>
			/// Specifies how the palette entry is to be used.
			/// </summary>
			public byte peFlags;

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public PALETTEENTRY(int dummy)
			{
				// The entry starts as black, with no flags set.
				peRed = 0;  
				peGreen = 0;  
				peBlue = 0;  
				peFlags = 0;
			}
        }

		/// <summary>
		/// Contains information about the data of a region.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]
		public struct RGNDATA
		{
			/// <summary>
			/// Win32 structure RGNDATAHEADER
			/// </summary>
			public RGNDATAHEADER rdh;

			/// <summary>
			/// Buffer containing the rectangles for the region.
			/// </summary>
			public IntPtr        Buffer;

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public RGNDATA(int dummy)
			{
				// The rectangle data lives in separately owned memory, and Buffer only points at
				// it. The constructor starts it at zero.
				rdh = new RGNDATAHEADER();
				Buffer = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Contains information that the GetOpenFileName function uses to intialize an OPEN dialog box.
		/// After GetOpenFileName or GetSaveFileName returns, it fills in the structure to indicate
		/// the user's input.
		/// </summary>
		public struct OPENFILENAME
		{
			/// <summary>
			/// Specifies the length, in bytes, of the structure.
			/// </summary>
			public int lStructSize;

			/// <summary>
			/// Is a handle to the owner window.
			/// </summary>
			public int hwndOwner;

			/// <summary>
			/// Is a handle to a molule that contains a dialog box template named by the lpTemplateName
			/// member. If the OFN_ENABLETEMPLATE flag is set in the Flags member, hInstance is the identifier
			/// of a module containing the dialog box template.
			/// </summary>
			public int hInstance;

			/// <summary>
			/// Is a pointer to a buffer containing pairs of null-terminated filter strings. The last
			/// string in the buffer must be terminated by two NULL characters.
			/// </summary>
			public int lpstrFilter;

			/// <summary>
			/// Is a pointer to a buffer that contains a pair of null-terminated filter strings for
			/// preserving the filter pattern chosen by the user.
			/// </summary>
			public int lpstrCustomFilter;

			/// <summary>
			/// Specifies the size, in bytes, of the buffer pointed to by lpstrCustomFilter.
			/// This buffer should be at least 40 bytes long.
			/// </summary>
			public int nMaxCustFilter;

			/// <summary>
			/// Specifies an index into the buffer pointed to by lpstrFilter. The system
			/// uses the index value to obtain a pair of strings to use as the initial filter
			/// description and filter pattern for the dialog box. When the OPEN dialog box
			/// returns, nFilterIndex contatins the index of the filter that is currently
			/// selected in the File Type control.
			/// </summary>
			public int nFilterIndex;

			/// <summary>
			/// Is a pointer to a buffer that contains a a filename used to initialize the File Name
			/// edit control. The first character of this buffer must be NULL if no initialization
			/// is desired. If this structure is defining inilialization for the Open dialog box return.
			/// The buffer must be at least 'nMaxFile'+1 characters long.
			/// </summary>
			public IntPtr lpstrFile;

			/// <summary>
			/// Specifies the size, in bytes, of the buffer pointed to by lpstrFile. The buffer MUST
			/// be at least 256 characters long; otherwise, the system uses the supplied buffer
			/// 256 characters long; otherwise, the system uses the supplied buffer internally,
			/// with the result that memory outside of the buffer may be corrupted.
			/// </summary>
			public int nMaxFile;

			/// <summary>
			/// Is a pointer to a buffer that receives the file name and extension (without path information)
			/// of the selected file. The string is a null-terminated. This member can be NULL.
			/// </summary>
			[MarshalAs(UnmanagedType.LPStr)]
			public String lpstrFileTitle;

			/// <summary>
			/// Specifies the maximum length, in bytes, of the string that can be copied into lpstrFileTitle.
			/// If lpstrFileTitle is NULL, MaxFileTitle is ignored. The buffer MUST be at least 256
			/// characters or the system will write outside of the buffer bounds.
			/// </summary>
			public int nMaxFileTitle;

			/// <summary>
			/// Is a pointer to a null-terminated string that specifies the initial file directory. If
			/// lpstrInitialDir is NULL, the current directory is used as the initial directory.
			/// </summary>
			[MarshalAs(UnmanagedType.LPStr)]
			public String lpstrInitialDir;

			/// <summary>
			/// Is a pointer to a null-terminated string to be placed in the title bar of the dialog box.
			/// If this member is NULL, the system uses the default title.
			/// </summary>
			[MarshalAs(UnmanagedType.LPStr)]
			public String lpstrTitle;

			/// <summary>
			/// Is a set of bit flags.
			/// </summary>
			public int Flags;

			/// <summary>
			/// Specifies the zero-based offset, in bytes, from the beginning of the path to the file name
			/// in the string pointed to by lpstrFile. For example, if lpstrFile points to the string
			/// 'c:\winfiles\file.txt', nFileOffset has the value 11.
			/// </summary>
			public short nFileOffset;

			/// <summary>
			/// Specifies the zero-based offset, in bytes, from the beginning of the path to the file
			/// extension in the string pointed to by lpstrFile. If the user did not type an extension
			/// and lpstrDefExt is NULL, this member specifies an offset to the terminating null character.
			/// For example, if lpstrFile points to the string 'c:\winfiles\file.txt', nFileExtension has
			/// the value 13. If the user typed the extension 'txt', nFileExtension also has the vlaue 13
			/// because lpstrDefExt is NULL.
			/// </summary>
			public short nFileExtension;

			/// <summary>
			/// Is a pointer to a buffer that contains a default extension for the file name, if the user fails
			/// to type an extension. This string should not contain a period, or only one one will be produced.
			/// </summary>
			[MarshalAs(UnmanagedType.LPStr)]
			public String lpstrDefExt;

			/// <summary>
			/// Specifies application-defined data that the system passes to the call-back function identified by
			/// the lpfnHook member. The system passes a pointer to the OPENFILENEMA structure in the lParam parameter
			/// of the WM_INITDIALOG message.
			/// </summary>
			public int lCustData;

			/// <summary>
			/// Is a pointer to a call-back function that the system calls instead of processing any system messages
			/// for which the application hasn't processed. It must return FALSE to pass the message to the standard
			/// hook, or TRUE to discard it, preventing further processing. The parameters passed into the call are:
			///  (HWND, DialogWindowHandle, UINT, MessageType, unsigned int, wParam, LONG, lParam)
			/// </summary>
			public int lpfnHook;

			/// <summary>
			/// Is a pointer to the name of a file containing the dialog box template used in place of OFN_FILEOPEN.
			/// </summary>
			public int lpTemplateName;

			// Contructor just so \we can take parameterless constructors
			// just to avoid warnings from build.
			public OPENFILENAME(int dummy)
			{
				// lStructSize starts at 0 and has to be set to the structure size before the
				// struct is passed to the system.
				lStructSize = 0;
				hwndOwner = 0;
				hInstance = 0;
				lpstrFilter = 0;
				lpstrCustomFilter = 0;
				nMaxCustFilter = 0;
				nFilterIndex = 0;
				// The file buffer is left unset, and the caller must allocate it and give its size
				// in nMaxFile.
				lpstrFile = System.IntPtr.Zero;
				nMaxFile = 0;
				// The string fields start empty rather than null, so they marshal as an empty
				// string and not as a null pointer.
				lpstrFileTitle = "";
				nMaxFileTitle = 0;
				lpstrInitialDir = "";
				lpstrTitle = "";
				Flags = 0;
				nFileOffset = 0;
				nFileExtension = 0;
				lpstrDefExt = "";
				lCustData = 0;
				lpfnHook = 0;
				lpTemplateName = 0;
			}
		}

		/// <summary>
		/// Contains information about the data of a region.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=1)]    
		public struct RGNDATAHEADER 
		{
			/// <summary>
			/// Size of the RGNDATAHEADER structure, in bytes.
			/// </summary>
			public int dwSize;

			/// <summary>
			/// Region type. This member must be RDH_RECTANGLES.
			/// </summary>
			public int iType;
   
			/// <summary>
			/// Number of rectangles in array.
			/// </summary>  
			public int nCount;

			/// <summary>
			/// Size, in bytes, of the array of rectangels.
			/// </summary> 
			public int nRgnSize;

			/// <summary>
			/// Bounding rectangle of the region.
			/// </summary> 
			public RECT rcBound;
		}


		///*************************************************************************
		/// CONSTANTS we may use with Win32
		///*************************************************************************/

		/// <summary>Size of RGBQUAD structure.</summary>
		public const int RGBQUAD_Size = 4;

		/// <summary>Size of BITMAPINFOHEADER structure.</summary>
		public const int BITMAPINFOHEADER_Size = 40;	//sizeof(BITMAPINFOHEADER);

		/// <summary>Size of BITMAPINFO structure.</summary>
		public const int BITMAPINFO_Size = 44;			//sizeof(BITMAPINFO);

		/// <summary>Size of RECT structure.</summary>
		public const int RECT_Size = 16;				//sizeof(RECT);

		/// <summary>Size of POINT struct.</summary>
		public const int POINT_Size	= 8;				//sizeof(POINT);

		/// <summary>Specifies a region of memory that is both moveable, 0x0002, and initialized to 0.</summary>
		public const int GHND = 0x0042;					//GMEM_MOVEABLE | GMEM_ZEROINIT 

		/// <summary>Size of PALETTEENTRY Win32 structure.</summary>
		public const int PALETTEENTRY_Size = 4;

		/// <summary>Size of RGNDATAHEADER structure.</summary>
		public const int RGNDATAHEADER_Size = 32;

		/// <summary>Size of RGNDATA structure.</summary>
		public const int RGNDATA_Size = 36;

		/// <summary>Awlocate buffer flag for FormatMessageA API.</summary>
		public const int FORMAT_MESSAGE_ALLOCATE_BUFFER	= 0x00000100;

		/// <summary>From system value for dwFlags of FormatMessageA API.</summary>
		public const int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

		/// <summary>Used with the BitBlt API.</summary>
		public const int SRCCOPY = 0x00CC0020;			// dest = source

		/// <summary>Used with the BitBlt API.</summary>
		public const int SRCPAINT = 0x00EE0086;			// dest = source OR dest

		/// <summary>Used with the BitBlt API.</summary>
		public const int SRCAND = 0x008800C6;			// dest = source AND dest

		/// <summary>Used with the BitBlt API.</summary>
		public const int SRCINVERT = 0x00660046;		// dest = source XOR dest

		/// <summary>Used with the BitBlt API.</summary>
		public const int SRCERASE = 0x00440328;			// dest = source AND (NOT dest )

		/// <summary>Used with the BitBlt API.</summary>
		public const int NOTSRCCOPY = 0x00330008;		// dest = (NOT source)

		/// <summary>Used with the BitBlt API.</summary>
		public const int NOTSRCERASE = 0x001100A6;		// dest = (NOT src) AND (NOT dest)

		/// <summary>Used with the BitBlt API.</summary>
		public const int MERGECOPY = 0x00C000CA;		// dest = (source AND pattern)

		/// <summary>Used with the BitBlt API.</summary>
		public const int MERGEPAINT = 0x00BB0226;		// dest = (NOT source) OR dest

		/// <summary>Used with the BitBlt API.</summary>
		public const int PATCOPY = 0x00F00021;			// dest = pattern

		/// <summary>Used with the BitBlt API.</summary>
		public const int PATPAINT = 0x00FB0A09;			// dest = DPSnoo

		/// <summary>Used with the BitBlt API.</summary>
		public const int PATINVERT = 0x005A0049;		// dest = pattern XOR dest

		/// <summary>Used with the BitBlt API.</summary>
		public const int DSTINVERT = 0x00550009;		// dest = (NOT dest)

		/// <summary>Used with the BitBlt API.</summary>
		public const int BLACKNESS = 0x00000042;		// dest = BLACK

		/// <summary>Used with the BitBlt API.</summary>
		public const int WHITENESS = 0x00FF0062;		// dest = WHITE
		
		/// <summary>Selects Alternate fill mode for CreatePolygonRgn function.</summary>
		public const int ALTERNATE = 1;

		/// <summary>
		/// Selects the Winding fill mode for the CreatePolygonRgn function.
		/// </summary>
		public const int WINDING = 2;

		/// <summary>Intersection of two regions.</summary>
		public const int RGN_AND = 1;


		/// <summary>Copy region to destination</summary>
		public const int RGN_COPY = 5;


		/// <summary>Region 1 minus Region 2</summary>
		public const int RGN_DIFF = 4;

		/// <summary>Highest region combination mode.</summary>
		public const int RGN_MAX = 5;

		/// <summary>Lowest region combination mode.</summary>
		public const int RGN_MIN = 1;


		/// <summary>Union of two regions.</summary>
		public const int RGN_OR = 2;

		/// <summary>
		/// Combination of the two regions .
		/// (Intersection - Intersection)
		/// </summary>
		public const int RGN_XOR = 3;

		/// <summary>File open flag: read only.</summary>
		public const int O_RDONLY = 0x0000;

		/// <summary>File open flag: write only.</summary>
		public const int O_WRONLY = 0x0001;

		/// <summary>File open flag: read and write.</summary>
		public const int O_RDWR = 0x0002;

		/// <summary>File open flag: writes are done at end of file.</summary>
		public const int O_APPEND = 0x0008;

		/// <summary>File open flag: create the file.</summary>
		public const int O_CREAT = 0x0100;

		/// <summary>File open flag: truncate the file.</summary>
		public const int O_TRUNC = 0x0200;

		/// <summary>File open flag: open only if the file does not exist.</summary>
		public const int O_EXCL = 0x0400;

		/// <summary>File open flag: text mode.</summary>
		public const int O_TEXT = 0x4000;

		/// <summary>File open flag: binary mode.</summary>
		public const int O_BINARY = 0x8000;

		/// <summary>File open flag: same as O_BINARY.</summary>
		public const int O_RAW = 0x8000;

		/// <summary>File open flag: handle is not inherited.</summary>
		public const int O_NOINHERIT = 0x0080;

		/// <summary>File open flag: temporary file.</summary>
		public const int O_TEMPORARY = 0x0040;

		/// <summary>File open flag: short lived temporary file.</summary>
		public const int O_SHORT_LIVED = 0x1000;

		/// <summary>File open flag: sequential access.</summary>
		public const int O_SEQUENTIAL = 0x0020;

		/// <summary>File open flag: random access.</summary>
		public const int O_RANDOM = 0x0010;

		/// <summary>File type mask.</summary>
		public const int S_IFMT = 0xF000;

		/// <summary>Directory.</summary>
		public const int S_IFDIR = 0x4000;

		/// <summary>Character special.</summary>
		public const int S_IFCHR = 0x2000;

		/// <summary>Pipe.</summary>
		public const int S_IFIFO = 0x1000;

		/// <summary>Regular file.</summary>
		public const int S_IFREG = 0x8000;

		/// <summary>Read permission.</summary>
		public const int S_IREAD = 0x0100;

		/// <summary>Write permission.</summary>
		public const int S_IWRITE = 0x0080;

		/// <summary>Execute permission.</summary>
		public const int S_IEXEC = 0x0040;

		/// <summary>Registry root key HKEY_CLASSES_ROOT.</summary>
		public const int HKEY_CLASSES_ROOT = -2147483648;

		/// <summary>Registry root key HKEY_CURRENT_USER.</summary>
		public const int HKEY_CURRENT_USER = -2147483647;

		/// <summary>Registry root key HKEY_LOCAL_MACHINE.</summary>
		public const int HKEY_LOCAL_MACHINE = -2147483646;

		/// <summary>Registry root key HKEY_USERS.</summary>
		public const int HKEY_USERS = -2147483645;

		/// <summary>Registry key is preserved when the system is restarted.</summary>
		public const int REG_OPTION_NON_VOLATILE = 0;

		/// <summary>Combines the standard access rights.</summary>
		public const int STANDARD_RIGHTS_ALL = 0x001F0000;

		/// <summary>Registry access right to query values.</summary>
		public const int KEY_QUERY_VALUE = 0x0001;

		/// <summary>Registry access right to set values.</summary>
		public const int KEY_SET_VALUE = 0x0002;

		/// <summary>Registry access right to create subkeys.</summary>
		public const int KEY_CREATE_SUB_KEY = 0x0004;

		/// <summary>Registry access right to enumerate subkeys.</summary>
		public const int KEY_ENUMERATE_SUB_KEYS = 0x0008;

		/// <summary>Registry access right to request change notifications.</summary>
		public const int KEY_NOTIFY = 0x0010;

		/// <summary>Registry access right to create links.</summary>
		public const int KEY_CREATE_LINK = 0x0020;

		/// <summary>Synchronize access right.</summary>
		public const int SYNCHRONIZE = 0x00100000;

		/// <summary>The registry key did not exist and was created.</summary>
		public const int REG_CREATED_NEW_KEY = 1;

		/// <summary>All registry access rights.</summary>
		public const int KEY_ALL_ACCESS = 0x000F003F;

		/// <summary>Function succeeded.</summary>
		public const int ERROR_SUCCESS = 0;

		/// <summary>The registry key existed and was opened.</summary>
		public const int REG_OPENED_EXISTING_KEY = 2;

		/// <summary>Information icon for MessageBox.</summary>
		public const int MB_ICONINFORMATION = 0x00000040;

		/// <summary>Size of OPENFILENAME structure.</summary>
		public const int OPENFILENAME_Size = 76;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_READONLY = 0x00000001;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_OVERWRITEPROMPT = 0x00000002;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_HIDEREADONLY = 0x00000004;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_NOCHANGEDIR = 0x00000008;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_SHOWHELP = 0x00000010;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_ENABLEHOOK = 0x00000020;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_ENABLETEMPLATE = 0x00000040;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_ENABLETEMPLATEHANDLE = 0x00000080;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_NOVALIDATE = 0x00000100;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_ALLOWMULTISELECT = 0x00000200;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_EXTENSIONDIFFERENT = 0x00000400;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_PATHMUSTEXIST = 0x00000800;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_FILEMUSTEXIST = 0x00001000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_CREATEPROMPT = 0x00002000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_SHAREAWARE = 0x00004000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_NOREADONLYRETURN = 0x00008000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_NOTESTFILECREATE = 0x00010000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_NONETWORKBUTTON = 0x00020000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_NOLONGNAMES = 0x00040000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_EXPLORER = 0x00080000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_NODEREFERENCELINKS = 0x00100000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_LONGNAMES = 0x00200000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_ENABLEINCLUDENOTIFY = 0x00400000;

		/// <summary>OPENFILENAME flag.</summary>
		public const int OFN_ENABLESIZING = 0x00800000;

		/// <summary>Share violation hook return value.</summary>
		public const int OFN_SHAREFALLTHROUGH = 2;

		/// <summary>Share violation hook return value.</summary>
		public const int OFN_SHARENOWARN = 1;

		/// <summary>Share violation hook return value.</summary>
		public const int OFN_SHAREWARN = 0;

		/// <summary>Stock object index of the default GUI font.</summary>
		public const int DEFAULT_GUI_FONT = 17;

		/// <summary>GetDeviceCaps index: logical pixels per inch along the width.</summary>
		public const int LOGPIXELSX = 88;

		/// <summary>GetDeviceCaps index: logical pixels per inch along the height.</summary>
		public const int LOGPIXELSY = 90;

		/// <summary>The system default ANSI code page.</summary>
		public const int CP_ACP = 0;

		/// <summary>
		/// A Region's bounding box can be queried with this
		/// </summary>
		/// <param name="hRgn">Handle to the region in question</param>
		/// <param name="lpRect">Win32 RECT of the region's bounding</param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="GetRgnBox")] public static extern int GetRgnBox(IntPtr hRgn, ref RECT lpRect);

		/// <summary>Fills a block of memory with zeros.</summary>
		/// <param name="dest"></param>
		/// <param name="numBytes"></param>
		[DllImport("kernel32", EntryPoint="RtlZeroMemory")]  public static extern void ZeroMemory(IntPtr dest, int numBytes);

		/// <summary>
		/// Performs a bit-block transfer of the color data corresponding
		/// to a rectangle of pixels from the specified source device
		/// context into a destination device context.
		/// </summary>
		/// <param name="hDestDC"> Win32 destination device context handle</param>
		/// <param name="x"> X-coordinate of the upper left corner of the destination rectangle.</param> 
		/// <param name="y"> Y-coordinate of the upper left corner of the destination rectangle.</param> 
		/// <param name="nWidth"> Width of the destination rectangle, in logical units.</param>
		/// <param name="nHeight"> Height of the destination rectangle, in logical units.</param>
		/// <param name="hSrcDC"> Win32 handle to a device context from which the bitmap image is to be copied.</param>
		/// <param name="xSrc"> X-coordinate of the upper left corner of the source rectangle, in logical units.</param>
		/// <param name="ySrc"> Y-coordinate of the upper left corner of the source rectangle, in logical units.</param>
		/// <param name="dwRop">Raster-operation code.</param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="BitBlt")]  public static extern int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);

		/// <summary>Combines two regions into a new region.</summary>
		/// <param name="hDestRgn">Win32 handle of a new region with a specified combination mode.</param>
		/// <param name="hSrcRgn1">Win32 handle to the regions to be combined.</param>
		/// <param name="hSrcRgn2">Win32 handle to the regions to be combined.</param>
		/// <param name="nCombineMode">
		/// Region combination mode. This parameter can be one of the following values:
		/// RGN_AND Intersection of two regions.
		/// RGN_COPY Copies region to destination
		/// RGN_DIFF Region 1 minus Region 2
		/// RGN_OR
		/// RGN_XOR Combination of the two regions (Intersection - Intersection)
		/// 
		/// </param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="CombineRgn")]  public static extern int CombineRgn(IntPtr hDestRgn, IntPtr hSrcRgn1, IntPtr hSrcRgn2, int nCombineMode);
		
		/// <summary>Creates a polygonal region.</summary>
		/// <param name="lpPoint"> Array of Win32 POINT structures defining the vertices of the polygon.</param>
		/// <param name="nCount">The number of points in the lpPoints array.</param>
		/// <param name="nPolyFillMode">
		/// Specifies the fill mode used to determine the pixels within the region.
		/// Can be 'ALTERNATE' or 'WINDING'.
		/// </param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="CreatePolygonRgn")]  public static extern IntPtr CreatePolygonRgn(POINT[] lpPoint, int nCount, int nPolyFillMode);

		/// <summary>Creates a rectangular region.</summary>
		/// <param name="X1"> Leftmost coordinate of region.</param>
		/// <param name="Y1"> Topmost coordinate of region.</param>
		/// <param name="X2"> Rightmost coordinate of region.</param>
		/// <param name="Y2"> Bottom-most coordinate of region.</param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="CreateRectRgn")]   public static extern IntPtr CreateRectRgn(int X1,int Y1, int X2, int Y2);

		/// <summary>Returns a region's data from a region handle</summary>
		/// <param name="hRgn">Handle to the region of interest.</param>
		/// <param name="dwCount">
		/// Size, in bytes, of the buffer pointed to by the 'RgnData'
		/// parameter. If zero, the recommended number of bytes is returned (size of Rgn).
		/// </param>
		/// <param name="RgnData">
		/// Pointer to a RGNDATA structure that receives the region data.
		/// </param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="GetRegionData")]  public static extern int GetRegionData(IntPtr hRgn, int dwCount, IntPtr RgnData);

		/// <summary>Creates a region from the specified region and transformation data.</summary>
		/// <param name="lpXform">Double word null, always.</param>
		/// <param name="nCount">Size, in bytes, of the region data.</param>
		/// <param name="pRgnData">
		/// Pointer to a RGNDATA structure containing the region and
		/// transformation data.
		/// </param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="ExtCreateRegion")]  public static extern IntPtr ExtCreateRegion(IntPtr lpXform, int nCount, IntPtr pRgnData);

		/// <summary>Registers a new clipboard format.</summary>
		/// <param name="lpString"></param>
		/// <returns></returns>
		[DllImport("user32" , EntryPoint="RegisterClipboardFormatA")] public static extern int RegisterClipboardFormat(string lpString);

		/// <summary>Multiplies two 32-bit values and then divides the 64-bit result by a third 32-bit value.</summary>
		/// <param name="nNumber">Number to be multiplied.</param>
		/// <param name="nNumerator">Number to be mutlipled by nNumber.</param>
		/// <param name="nDenominator">Number by which the result of (nNumber * nNumerator) is to be divided.</param>
		/// <returns></returns>
		[DllImport("kernel32.dll")] public static extern int MulDiv (int nNumber, int nNumerator,int nDenominator);

		/// <summary>Moves a block of memory from one location to another.</summary>
		/// <param name="dst">Win32 handle to the destination part of the memory being moved.</param>
		/// <param name="src">Win32 handle to the source part of the memory being moved.</param>
		/// <param name="length">Number of bytes in the block to move.</param>
		[DllImport("kernel32", EntryPoint="RtlMoveMemory")] public static extern void CopyMemory(IntPtr dst, IntPtr src, int length);

		/// <summary>Creates the specified registry key. If the key already exists, the function opens it.</summary>
		/// <param name="hKey">HKEY_CLASSES_ROOT, HKEY_CURRENT_USER, or HKEY_LOCAL_MACHINE -- this is a handle</param>
		/// <param name="lpSubKey"></param>
		/// <param name="Reserved">Reserved; must be zero</param>
		/// <param name="lpClass"></param>
		/// <param name="dwOptions">Special options for the key.</param>
		/// <param name="samDesired"></param>
		/// <param name="lpSecurityAttributes"></param>
		/// <param name="phkResult"></param>
		/// <param name="lpdwDisposition"></param>
		/// <returns></returns>
		[DllImport("advapi32.dll", EntryPoint="RegCreateKeyExA", CharSet=CharSet.Ansi)] public static extern int RegCreateKeyEx(int hKey, string lpSubKey, int Reserved, string lpClass, int dwOptions, int samDesired, IntPtr lpSecurityAttributes, ref int phkResult, ref int lpdwDisposition);

		/// <summary>Releases the handle of the specified registry key.</summary>
		/// <param name="hKey"> A handle to the open key to be closed. </param>
		/// <returns>If the function succeeds, the return value is ERROR_SUCCESS.</returns>
		[DllImport("advapi32.dll")] public static extern int RegCloseKey(int hKey);
		
		/// <summary>Deletes a subkey and its values.</summary>
		/// <param name="hKey">A handle to an open registry key. The key must have been opened with the KEY_SET_VALUE access right.</param>
		/// <param name="lpSubKey">Name of a registry key that is a subkey of the key specified by the hkey parameter.</param>
		/// <returns></returns>
		[DllImport("advapi32.dll", EntryPoint="RegDeleteKeyA")] public static extern int RegDeleteKey(int hKey, string lpSubKey);

		/// <summary>Creates, displays, and operates a message box.</summary>
		/// <param name="hwnd"></param>
		/// <param name="lpText"></param>
		/// <param name="lpCaption"></param>
		/// <param name="wType"></param>
		/// <returns></returns>
		[DllImport("user32", EntryPoint="MessageBoxA", CharSet=CharSet.Ansi)] public static extern int MessageBox(int hwnd, string lpText, string lpCaption, int wType);

		/// <summary>Returns the length of the specified string (not including the terminating null character).</summary>
		/// <param name="lpString"> String to be evaluated for its length.</param>
		/// <returns></returns>
		[DllImport("kernel32.dll", EntryPoint="lstrlenA", CharSet=CharSet.Ansi)]	public static extern int lstrlen([MarshalAs(UnmanagedType.LPStr)] string lpString);

		/// <summary>Updates the specified device context's current position to the specified point. </summary>
		/// <param name="hdc"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="lpPoint"></param>
		/// <returns></returns>
		[DllImport("gdi32.dll")] public static extern int MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);

		/// <summary>Draws a line from the current position up to, but not including, the specified point.</summary>
		/// <param name="hdc"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		[DllImport("gdi32.dll")] public static extern int LineTo(IntPtr hdc, int x, int y);

		/// <summary>Selects the specified logical palette into a device context.</summary>
		/// <param name="hdc"></param>
		/// <param name="hPalette">Handle to the logical palette to be selected.</param>
		/// <param name="bForceBackground"></param>
		/// <returns></returns>
		[DllImport("gdi32.dll")] public static extern IntPtr SelectPalette(IntPtr hdc, IntPtr hPalette, int bForceBackground );

		/// <summary>Maps palette entries from the currently selected logical palette to the system palette.</summary>
		/// <param name="hdc"></param>
		/// <returns></returns>
		[DllImport("gdi32.dll")] public static extern int RealizePalette(IntPtr hdc);

		/// <summary>Retrieves the specified device- dependent information about a given device.</summary>
		/// <param name="hDC"></param>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		[DllImport("gdi32.dll")] public static extern int GetDeviceCaps( IntPtr hDC, int nIndex);

		/// <summary>Returns a handle to one of the stock pens, brushes, fonts, or palettes.</summary>
		/// <param name="fnObject"></param>
		/// <returns></returns>
		[DllImport("gdi32.dll")] public static extern IntPtr GetStockObject(int fnObject);

		/// <summary>Maps a UTF-16 string to a string in the specified code page.</summary>
		/// <param name="CodePage"></param>
		/// <param name="dwFlags"></param>
		/// <param name="lpWideCharStr"></param>
		/// <param name="cchWideChar"></param>
		/// <param name="lpMultiByteStr"></param>
		/// <param name="cbMultiByte"></param>
		/// <param name="lpDefaultChar"></param>
		/// <param name="lpUsedDefaultChar"></param>
		/// <returns></returns>
		[DllImport("kernel32.dll", EntryPoint="WideCharToMultiByte")] public static extern int WideCharToMultiByte(int CodePage, int dwFlags, IntPtr lpWideCharStr, int cchWideChar, [In, Out] byte[] lpMultiByteStr, int cbMultiByte, IntPtr lpDefaultChar, IntPtr lpUsedDefaultChar);

		/// <summary>Allocates the specified number of bytes from the heap.</summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static int Alloc(int bytes)
		{
			// The block is allocated moveable and zero-filled (GHND), then locked at once, so the
			// caller holds a pointer and never the handle. If GlobalAlloc fails it returns 0, and
			// the lock of 0 is passed back to the caller. Every pointer from here must be released
			// through Free or grown through Realloc, both of which find the handle again from the
			// pointer.
			return GlobalLock(GlobalAlloc(GHND, bytes));
		}

		/// <summary>Deletes a Win32 GDI object.</summary>
		/// <param name="hObject"></param>
		/// <returns></returns>
		[DllImport("gdi32", EntryPoint="DeleteObject")]  public static extern int DeleteObject(IntPtr hObject);

		/// <summary>Frees an object from the global Win32 heap and invalidates its handle.</summary>
		/// <param name="ptr"></param>
		public static void Free(int ptr)
		{
			// The pointer must come from Alloc or Realloc, because the handle is looked up from
			// it. The unlock has to run before the free to undo the lock that Alloc took. After
			// this call the pointer must not be used again.
			GlobalUnlock(GlobalHandle(ptr));
			GlobalFree(GlobalHandle(ptr));
		}

		/// <summary>Formats a message string. A message can be retrieved from the message table in a module.</summary>
		/// <param name="dwFlags"></param>
		/// <param name="lpSource"></param>
		/// <param name="dwMessageId"></param>
		/// <param name="dwLanguageId"></param>
		/// <param name="lpBuffer"></param>
		/// <param name="nSize"></param>
		/// <param name="Arguments"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="FormatMessageA")]  public static extern int FormatMessageA(int dwFlags ,IntPtr lpSource , int dwMessageId , int  dwLanguageId , IntPtr lpBuffer , int nSize , int Arguments);

		/// <summary>Frees the specified local memory object and invalidates its handle.</summary>
		/// <param name="hMem"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="LocalFree")]  public static extern int LocalFree(IntPtr hMem);

		/// <summary>Use the return value of this function to determine the result of the most recent error.</summary>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="GetLastError")]  public static extern int GetLastError();

		/// <summary>Allocates the specified number of bytes from the heap.</summary>
		/// <param name="uFlags"></param>
		/// <param name="dwBytes"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="GlobalAlloc")]  public static extern int GlobalAlloc(int uFlags, int dwBytes);

		/// <summary>Frees an object from the global Win32 heap and invalidates its handle.</summary>
		/// <param name="hMem"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="GlobalFree")]  public static extern int GlobalFree(int hMem);

		/// <summary>Retrieves a pointer to the first byte of the block of memory associated with the specified global memory object.</summary>
		/// <param name="hMem"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="GlobalLock")]  public static extern int GlobalLock(int hMem);

		/// <summary>Decrements the lock count associated with a memory object that was allocated with GMEM_MOVEABLE.</summary>
		/// <param name="hMem"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="GlobalUnlock")]  public static extern int GlobalUnlock(int hMem);

		/// <summary>
		/// Retrieves the global memory handle that corresponds to the
		/// global memory pointer associated with a specified memory block.
		/// </summary>
		/// <param name="wMem"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="GlobalHandle")]  public static extern int GlobalHandle(int wMem);

		/// <summary>Changes the size or attributes of a global memory object.</summary>
		/// <param name="hMem">Handle of the memory object.</param>
		/// <param name="dwBytes"></param>
		/// <param name="uFlags"></param>
		/// <returns></returns>
		[DllImport("kernel32", EntryPoint="GlobalReAlloc")]  public static extern int GlobalReAlloc(int hMem, int dwBytes, int uFlags);

		/// <summary>Reallocates the specified number of bytes from the heap.</summary>
		/// <param name="ptr"></param>
		/// <param name="bytes"></param>
		/// <returns></returns>
		 public static int Realloc(int ptr, int bytes)
		{
			// The block is unlocked before resizing so that the moveable block is free to move.
			// The pointer returned may differ from ptr, and the old pointer must not be used after
			// this call.
			GlobalUnlock(GlobalHandle(ptr));
			// GHND is passed here as the reallocation flags, so the block stays moveable when its
			// size changes.
			return GlobalLock(GlobalReAlloc(GlobalHandle(ptr), bytes, GHND));
		}

		/// <summary>Creates a COLORREF value</summary>
		/// <param name="r"></param>
		/// <param name="g"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static int RGB(int r, int g, int b)
		{
			// Each channel is cut to its low 8 bits before shifting, so 300 becomes 44 rather than
			// spilling into the next channel. Red sits in bits 0-7, green in bits 8-15 and blue in
			// bits 16-23, which leaves the top byte zero. RGB(255, 128, 0) gives 0x000080FF.
			return (int)((byte)(r) | ((byte)(g) << 8) | ((byte)(b) << 16));
		}

		/// <summary>Retrieves the red component of a COLORREF value</summary>
		/// <param name="color"></param>
		/// <returns></returns>
		public static byte GetRValue(int color)
		{
			// The byte cast keeps only bits 0-7, which hold red in the layout that RGB builds.
			return (byte)color;
		}

		/// <summary>Retrieves the green component of a COLORREF value</summary>
		/// <param name="color"></param>
		/// <returns></returns>
		public static byte GetGValue(int color)
		{
			// Casting to short keeps the low 16 bits before the shift, so the top byte of the
			// input cannot reach the result. For 0x000080FF the short is negative, and the
			// arithmetic shift gives 0xFF80, which the byte cast cuts to 0x80.
			return (byte)(((short)(color)) >> 8);
		}

		/// <summary>Retrieves the blue component of a COLORREF value</summary>
		/// <param name="color"></param>
		/// <returns></returns>
		public static byte GetBValue(int color)
		{
			// Bits 24-31 are dropped by the byte cast, so any value in the top byte does not
			// affect the blue result.
			return (byte)((color)>>16);
		}

		/// <summary>Retrieves a handle to a device context (DC) for the client area of a specified window or for the entire screen.</summary>
		/// <param name="hwnd"></param>
		/// <returns></returns>
		[DllImport("user32", EntryPoint="GetDC")]  public static extern IntPtr GetDC(IntPtr hwnd);

		/// <summary>Releases the device context (DC), freeing it for use by other applications. The effect of the ReleaseDC function depends on the type of DC.</summary>
		/// <param name="hwnd"></param>
		/// <param name="hdc"></param>
		/// <returns></returns>
		[DllImport("user32", EntryPoint="ReleaseDC")]   public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

		/// <summary>Copies a block of memory from one location to another.</summary>
		/// <param name="dst"></param>
		/// <param name="src"></param>
		/// <param name="length"></param>
		public static void CopyMemory(byte[] dst, byte[] src, int length) {
			unsafe
			{
				// Both arrays are pinned for the length of the native copy, so the garbage
				// collector cannot move them while the copy runs. The array names are swapped
				// against the pointer names, but dst still receives the bytes. Taking element 0
				// throws on an empty array, even when length is 0. length is a byte count, and no
				// bounds check is made against either array.
				fixed (byte *psrc = &dst[0], pdst = &src[0])
					CopyMemory(new IntPtr(psrc), new IntPtr(pdst), length);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(byte[] dst, IntPtr src, int length) {
			unsafe
			{
				// The pin holds only during the call. length is in bytes and must not exceed
				// dst.Length, because nothing checks it here.
				fixed (byte *psrc = &dst[0])
					CopyMemory(new IntPtr(psrc), src, length);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(IntPtr dst, byte[] src, int length) {
			unsafe
			{
				// The pin holds only during the call. length is in bytes and must not exceed
				// src.Length.
				fixed (byte *pdst = &src[0])
					CopyMemory(dst, new IntPtr(pdst), length);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(IntPtr dst, Int16[] src, int length) {
			unsafe
			{
				// Here length counts elements, and it is doubled to bytes because each Int16 is 2
				// bytes. For example, 10 elements copy 20 bytes.
				fixed (Int16 *pdst = &src[0])
					CopyMemory(dst, new IntPtr(pdst), length * 2);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(Int16[] dst, IntPtr src, int length) {
			unsafe
			{
				// Here length counts elements, and it is doubled to bytes. It must not exceed
				// dst.Length.
				fixed (Int16 *psrc = &dst[0])
					CopyMemory(new IntPtr(psrc), src, length * 2);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(IntPtr dst, Int32[] src, int length) {
			unsafe
			{
				// Here length counts elements, and it is multiplied by 4 to give bytes. For
				// example, 3 elements copy 12 bytes.
				fixed (Int32 *pdst = &src[0])
					CopyMemory(dst, new IntPtr(pdst), length * 4);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(Int32[] dst, IntPtr src, int length) {
			unsafe
			{
				// Here length counts elements, and it is multiplied by 4 to give bytes. It must
				// not exceed dst.Length.
				fixed (Int32 *psrc = &dst[0])
					CopyMemory(new IntPtr(psrc), src, length * 4);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(IntPtr dst, Int64[] src, int length) {
			unsafe
			{
				// Here length counts elements, and it is multiplied by 8 to give bytes. The
				// product overflows int once length passes 268435455.
				fixed (Int64 *pdst = &src[0])
					CopyMemory(dst, new IntPtr(pdst), length * 8);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(Int64[] dst, IntPtr src, int length) {
			unsafe
			{
				// Here length counts elements, and it is multiplied by 8 to give bytes. It must
				// not exceed dst.Length.
				fixed (Int64 *psrc = &dst[0])
					CopyMemory(new IntPtr(psrc), src, length * 8);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(IntPtr dst, float[] src, int length) {
			unsafe

			{
				// Here length counts floats, and each float is 4 bytes.
				fixed (float *pdst = &src[0])
					CopyMemory(dst, new IntPtr(pdst), length * 4);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(float[] dst, IntPtr src, int length) {
			unsafe
			{
				// Here length counts floats, and each float is 4 bytes. It must not exceed
				// dst.Length.
				fixed (float *psrc = &dst[0])
					CopyMemory(new IntPtr(psrc), src, length * 4);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(IntPtr dst, double[] src, int length) {
			unsafe
			{
				// Here length counts doubles, and each double is 8 bytes.
				fixed (double *pdst = &src[0])
					CopyMemory(dst, new IntPtr(pdst), length * 8);
			}
		}
		///<summary>See description for CopyMemory(Byte[]src,byte[]dst,int length)</summary>
		public static void CopyMemory(double[] dst, IntPtr src, int length) {
			unsafe
			{
				// Here length counts doubles, and each double is 8 bytes. It must not exceed
				// dst.Length.
				fixed (double *psrc = &dst[0])
					CopyMemory(new IntPtr(psrc), src, length * 8);
			}
		}
		/// <summary>Since in .NET strings are immutable, we can't send a string
		/// as a reference parameter. Hence, this method will return
		/// the length and manipulate the string (reference) itself.</summary>
		/// <param name="lpString1">String to be copied into</param>
		/// <param name="lpString2">String to be copied from </param>
		public static int lstrcpy(ref string lpString1, string lpString2)
		{	
			// The count comes from lstrlenA on the ANSI form of the string, so it is a byte count.
			// It can differ from lpString2.Length when the string holds characters that take more
			// than one byte in the ANSI code page.
			int n = lstrlen(lpString2);
			// The whole source is assigned, so an empty lpString2 leaves lpString1 empty.
			lpString1 = lpString2;
			
			// The return value is the measured length.
			return n;
		}
	}
}
