using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;
using BraraFen;
using static BraraFen.Ltfil;
using static BraraFen.Ltkrn;

namespace RALNEZO.Drawing.Imaging.Codecs
{
	/// <summary>
	/// The Codecs component is used to load and save images.  It also provides 
	/// information about images.
	/// </summary>
	[System.Serializable]
	public partial class Codecs : System.IDisposable, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// The ProgressStatus event is fired during loading and saving
		/// to provide status to the user.  This event notifies the user
		/// of the current progress, the user can then update a progress bar
		/// or set a cancel flag to cancel the operation.
		/// </summary>
		public event ProgressStatus OnProgressStatus;
		
		/// <summary>
		/// The ReadyStateChange event occurs when the Codecs component has
		/// reached some new stage as described in the ReadyState
		/// enum.  (Only used with ImageDataPath) 
		/// </summary>
		public event ReadyStateChange OnReadyStateChange;

		/// <summary>
		/// Occurs before an image is loaded, so that the LoadInfo properties
		/// can be changed to describe the image data.
		/// </summary>
		public event LoadInfo OnLoadInfo;

		/// <summary>
		/// The FilePage event occurs before a new page of a multipage image
		/// is loaded, and after the InfoXXX properties have been updated.
		/// </summary>
		public event FilePage OnFilePage;

		/// <summary>
		/// The TransformMarker event occurs from TransformFile when there is 
		/// a marker that can be processed using the WriteMarker method.
		/// </summary>
		public event TransformMarker OnTransformMarker;

		/// <summary>
		/// Resource Deallocation.  Frees all unmanaged resources used by the component.
		/// Call when this component is no longer needed.
		/// </summary>
		public virtual void Dispose()
		{
			// Free is idempotent, so the finalizer has nothing left to do once Dispose has run and
			// can be suppressed.
			Free();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Frees the resources used by the component.
		/// </summary>
		~Codecs()
		{
			// The finalizer runs the same cleanup as Dispose, so a component that is never
			// disposed still restores the overlay callback and stops any download.
			Free();
		}

		//Frees the resources
		private void Free()
		{
			// This restores the overlay callback that was in place before StartOverlay, so the
			// library does not keep calling into a component that is being released.
			if(m_overlaying)
			{
				StopOverlay();
			}
			if(m_IOPalette != null)
			{
				m_IOPalette.Dispose();
				m_IOPalette = null;
			}
			// Passing true fires a final ReadyStateChange with ReadyState.Ready, so listeners see
			// the download end even when the component itself is being freed.
			EndImageDataPath(true);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Holds the state of one ImageDataPath download: the web request, the response, the
		/// buffered response stream, the read buffer and a feed-load handle separate from
		/// m_hFeedLoad. Because the handle is separate, an ImageDataPath download and a
		/// StartFeedLoad/FeedLoad sequence never share a handle.
		/// </summary>
		private class ImageDataPathData
		{
			public System.Net.WebRequest m_request = null;
			public System.Net.WebResponse m_response = null;
			public BufferedStream m_bufferedStream = null;
			public byte [] m_buffer = null;
			public int m_bufferSize = 0;
			public IntPtr m_hFeedLoad = System.IntPtr.Zero;
			public ReadyState m_readyState = ReadyState.Ready;
		}

		/// <summary>
		/// Every library call in this class reports success with this value. Any other value is
		/// passed to RALNEZO.Exception as its code.
		/// </summary>
		private const int RALNEZO_SUCCESS = 1;

		private ImageDataPathData m_imageDataPathData;

		private int m_IOBufferSize; //buffer size

		private int m_embeddedSource; //not used

		/// <summary>
		/// A value of -1 means no page limit. BitmapLoadCallback and MyOverlayCallback both test
		/// for it.
		/// </summary>
		private int       m_pages; //max number of pages to load
		private int       m_pageCount; //number of pages that have been loaded
		private IntPtr    m_hList; //handle to the bitmap list
		private IntPtr    m_hFeedLoad;
		private bool      m_feedLoadEnded; //the feed load ended at its page limit before StopFeedLoad
		

		private FILEINFO  m_fileInfo; //information about the image

		private PCDOptions m_PCDOptions = null;
		private WMFOptions m_WMFOptions = null;

		private int	      m_loadInfoFormat;
		private int       m_loadInfoWidth;
		private int       m_loadInfoHeight;
		private int       m_loadInfoBits;
		private int       m_loadInfoXRes;
		private int       m_loadInfoYRes;
		private int       m_loadInfoOffset;
		private int       m_loadInfoFlags;
		private bool      m_useLoadInfo;
		
		private int       m_loadIFD;
		private int       m_saveIFD;

		private FILEINFO  m_loadFileInfo;
	    
		/// <summary>
		/// The load-info callback that was registered before SetupLoad installed this component's
		/// callback. ResetLoad and ResetInfo put it back.
		/// </summary>
		private IntPtr    m_loadInfoCB; //previous load info callback

		private bool      m_animation;

		private bool      m_loadUseViewPerspective;
		private Compression m_loadCompressed;
		private int       m_progressivePasses;
		private int       m_loadResolutionCount;
		private DIMENSION [] m_loadResolutions;
		private Size []   m_saveResolution;
		private bool      m_saveInterlaced;
		private int       m_savePage;
		private bool      m_saveLSB;
		private bool      m_savePageNumberTag;
		private bool      m_paintWhileLoad;
		/// <summary>
		/// Set when the library starts delivering a page and cleared once FinishBitmapPage hands
		/// that page to m_bitmap. It keeps a page from being inserted twice.
		/// </summary>
		private bool      m_pageStarted;
		private bool      m_saveNoPalette;
		private bool      m_saveOldJtif;
		private BITMAPHANDLE m_loadBitmap;
		/// <summary>
		/// This field is non-null only while a load or save is running. Each public entry point
		/// checks it to refuse a re-entrant call.
		/// </summary>
		private RALNEZO.Drawing.Bitmap m_bitmap;
		private int       m_rowCount;
		private int       m_lastPercent;
		private PDFOptions m_PDFOptions;
		private J2KOptions m_J2KOptions;
		private RasterizeOptions m_rasterizeOptions;
		private bool      m_savePad4;
		/// <summary>
		/// This is filled by the library during an offset save and is only meaningful after one.
		/// </summary>
		private int       m_fileSizeWritten;
		/// <summary>
		/// A non-zero value means an offset save is in progress. SaveBitmapCB checks it to choose
		/// between L_SaveFileOffset and L_SaveFile.
		/// </summary>
		private int       m_fd;
		private int       m_offsetBegin;
		private ColorPalette m_IOPalette;
		private int       m_QFactor;
		private bool      m_loadSigned;
		private Size      m_saveTileSize;
		private IntPtr    m_pRALNEZOWriteMarkerCallback;
		private IntPtr    m_pRALNEZOWriteMarkerCallbackData;
		private LoadByteOrderConstants m_loadByteOrder;
		/// <summary>
		/// The delegates passed to the library are kept in fields so they stay reachable while
		/// native code holds pointers to them.
		/// </summary>
		private LOADINFOCALLBACK m_infoCallback;
		private FILEREADCALLBACKPtr m_bitmapLoadCallback;
		private FILESAVECALLBACK m_fileSaveCallback;
		private TRANSFORMFILECALLBACK m_transformFileCallback;
		/// <summary>
		/// This is the target of the redirected I/O callbacks. It is set only for the duration of
		/// SaveMemory.
		/// </summary>
		private System.IO.Stream m_redirectStream;
		private REDIRECTOPEN m_myOpen;
		private REDIRECTREAD m_myRead;
		private REDIRECTWRITE m_myWrite;
		private REDIRECTSEEK m_mySeek;
		private REDIRECTCLOSE m_myClose;

		/// <summary>
		/// Creates the component: the callbacks handed to the engine, the format options that
		/// every load pushes to it and the state of ImageDataPath.
		/// </summary>
		public Codecs()
		{
			m_imageDataPathData = new ImageDataPathData();

			m_infoCallback = new LOADINFOCALLBACK(LoadInfoCallback);
			m_bitmapLoadCallback = new FILEREADCALLBACKPtr(BitmapLoadCallback);
			m_fileSaveCallback = new FILESAVECALLBACK(FileSaveCallback);
			m_transformFileCallback = new TRANSFORMFILECALLBACK(TransformFileCallback);
			m_myOverlayCallback = new OVERLAYCALLBACK(MyOverlayCallback);

			m_myOpen = new REDIRECTOPEN(MyOpen);
			m_myRead = new REDIRECTREAD(MyRead);
			m_myWrite = new REDIRECTWRITE(MyWrite);
			m_mySeek = new REDIRECTSEEK(MySeek);
			m_myClose = new REDIRECTCLOSE(MyClose);

			// ReadLoadResolutions passes no capacity, so the array has room for every
			// resolution a file can list: one per JPEG 2000 decomposition level and the full size.
			m_loadResolutions = new DIMENSION[J2K_MAX_DECOMP_LEVEL + 1];

			m_PCDOptions = new PCDOptions();
			m_WMFOptions = new WMFOptions();
			m_PDFOptions = new PDFOptions();
			m_J2KOptions = new J2KOptions();
			m_rasterizeOptions = new RasterizeOptions();

			m_fileInfo = new FILEINFO(0);
			m_loadFileInfo = new FILEINFO(0);
			m_loadFileInfo.Format = -1;
			m_loadBitmap = new BITMAPHANDLE(0);

			m_IOPalette = new ColorPalette(new Color[256]);

			// ImageDataPath reads the download in blocks of this size.
			m_IOBufferSize = 4096;
		}

		/// <summary>
		/// ProgressStatus event.
		/// </summary>
		public delegate void ProgressStatus(object sender, ProgressEventArgs e);

		/// <summary>
		/// ReadyStateChange event.
		/// </summary>
		public delegate void ReadyStateChange(object sender, ReadyStateChangeEventArgs e);

		/// <summary>
		/// LoadInfo event.
		/// </summary>
		public delegate void LoadInfo(object sender, System.EventArgs e);
		
		/// <summary>
		/// FilePage event.
		/// </summary>
		public delegate void FilePage(object sender, System.EventArgs e);

		/// <summary>
		/// TransformMarker event.
		/// </summary>
		public delegate void TransformMarker(object sender, TransformMarkerEventArgs e);

		/// <summary>
		/// Callback used while overlaying images during a load.
		/// </summary>
		public delegate void OverlayCallback(object sender, OverlayEventArgs e);

		/// <summary>
		/// Flags used with GetInfo
		/// </summary>
		public enum GetInfoFlagsConstants
		{
			/// <summary>
			/// No additional information
			/// </summary>
			None = 0,
			/// <summary>
			/// Set the TotalPages flag to count the total number of pages.
			/// </summary>
			TotalPages = 1

		}

		/// <summary>
		/// Extra load flags passed through the LoadInfo callback via the 
		/// LoadInfoFlags property.  
		/// </summary>
		[Flags]
		public enum LoadInfoFlagConstants
		{
#pragma warning disable 1591
			Default = 0,
			TopLeft = 1,
			OrderRgb = 2,
			WhiteOnBlack = 4,
			Lsb = 8,
			TopLeft90 = 16,
			TopLeft270 = 32,
			Reverse = 64,
			TopLeft180 = 128,
			BottomLeft90 = 256,
			BottomLeft180 = 512,
			BottomLeft270 = 1024,
			Pad4 = 2048,
			Palette = 4096,
			OrderGray = 16384,
			MotorolaOrder = 32768,
			OrderRomm = 65536
#pragma warning restore 1591
		}

		/// <summary>
		/// QFactor indicates whether the filter should use the value or a predefined table.
		/// </summary>
		public enum QFactorConstants
		{
#pragma warning disable 1591
			RALNEZO0 = -1,
			RALNEZO1 = -2,
			PQ1 = -1,
			PQ2 = -2,
			QFS = -3,
			QMS = -4,
			QS = -5,
			SQS = -6,
			SQT = -7,
			MCQ = -8,
			MC = -9,
			Value = -10
#pragma warning restore 1591
		}

		/// <summary>
		/// Order of loading and calling back when an overlay is placed on an image.
		/// </summary>
		public enum OverlayCallbackMode
		{
#pragma warning disable 1591
			LoadCall = 1,
			CallLoad = 2,
			CallOnly = 3,
			LoadOnly = 4
#pragma warning restore 1591
		}

		/// <summary>
		/// Byte order to used when decompressing.
		/// </summary>
		public enum LoadByteOrderConstants
		{
#pragma warning disable 1591
			Rgb = 0,
			Bgr = 1,
			Gray = 2,
			RgbOrGray = 3,
			BgrOrGray = 4,
			Romm = 5,
			BgrOrGrayOrRomm=6
#pragma warning restore 1591
		}

		/// <summary>
		/// Mode to save the image.
		/// </summary>
		public enum SaveModifyConstants
		{
			/// <summary>
			/// Overwrites the file.
			/// </summary>
			Overwrite = 0,
			/// <summary>
			/// With multiple page image formats will append the image to the end of the file.
			/// </summary>
			Append = 1,
			/// <summary>
			/// With multiple page image formats, will replace the page in the file at
			/// the position specified by the SavePage property.  
			/// </summary>
			Replace = 2,
			/// <summary>
			///  With multiple page image formats, will insert the image into the file at 
			///  the position specified by the SavePage property.  
			/// </summary>
			Insert = 3
		}

		/// <summary>
		/// Flags passed into the TransformFile method.
		/// </summary>
		[Flags]
		public enum TransformFileConstants
		{
			/// <summary>
			/// No transformation is performed.
			/// </summary>
			None = 0,
			/// <summary>
			/// Flip.
			/// </summary>
			Flip = 1,
			/// <summary>
			/// Reverse.
			/// </summary>
			Reverse = 2,
			/// <summary>
			/// Rotate data 90 degrees clockwise.
			/// </summary>
			Rotate90 = 4,
			/// <summary>
			/// Rotate data 180 degrees clockwise.
			/// </summary>
			Rotate180 = 8,
			/// <summary>
			/// Rotate data 270 degrees clockwise.
			/// </summary>
			Rotate270 = 12,
			/// <summary>
			/// RotateMask.
			/// </summary>
			RotateMask = 12
		}

		/// <summary>
		/// Flags used in the WriteMetaData method
		/// </summary>
		public enum WriteMetaDataFlagsConstants
		{
			/// <summary>
			/// No additional information to write.
			/// </summary>
			None = 0,
			/// <summary>
			/// Writes the comments to the file.
			/// </summary>
			Comments = 1,
			/// <summary>
			/// Writes the tags to the file.
			/// </summary>
			Tags = 2,
			/// <summary>
			/// Writes the markers to the file.
			/// </summary>
			Markers = 4,
			/// <summary>
			/// Writes all metadata to the file.
			/// </summary>
			All = 0xFFFF
		}

		/// <summary>
		/// Flags used to indicate the resize behavior when using load resize.
		/// </summary>
		[Flags]
		public enum LoadResizeConstants
		{
			/// <summary>
			/// Normal resizing.
			/// </summary>
			Normal = 0,
			/// <summary>
			/// Resample when resizing.
			/// </summary>
			Resample = 2,
			/// <summary>
			/// Bicubic interpolation when resizing.
			/// </summary>
			Bicubic = 4
		}

		/// <summary>
		/// Flags used to indicate the types of data to convert.
		/// </summary>
		public enum ConvertBufferConstants
		{
			/// <summary>
			/// Do not use any of these options.
			/// </summary>
			None = 0,
			/// <summary>
			/// Indicates that the source is grayscale.
			/// </summary>
			SrcGray = 1,
			/// <summary>
			/// Indicates that the destination is grayscale.
			/// </summary>
			DestGray = 2,
			/// <summary>
			/// Indicates to use the lowBit and highBit values for the source grayscale format.
			/// </summary>
			SrcUseBits = 4,
			/// <summary>
			/// Indicates to use the lowBit and highBit values for the destination grayscale format.
			/// </summary>
			DestUseBits = 8
		}


		/// <summary>
		/// Page number of the image (after GetInfo or Load).
		/// </summary>
		public int InfoPage
		{
			get
			{
				return m_fileInfo.PageNumber;
			}
		}

		/// <summary>
		/// Size of the image (after GetInfo or Load).
		/// </summary>
		public Size InfoSize
		{
			get
			{
				return new Size(INFOWIDTH(ref m_fileInfo), INFOHEIGHT(ref m_fileInfo));
			}
		}

		/// <summary>
		/// Bits per pixel of the image.
		/// </summary>
		public int InfoBitsPerPixel
		{
			get
			{
				return m_fileInfo.BitsPerPixel;
			}
		}

		/// <summary>
		/// PixelFormat of the image.
		/// </summary>
		public PixelFormat InfoPixelFormat
		{
			get 
			{
				return PixelFormatConverter.Convert(m_fileInfo.BitsPerPixel, m_fileInfo.Order);
			}
		}

		
		/// <summary>
		/// Format of the file from GetInfo
		/// </summary>
		public ImageFormat InfoImageFormat
		{
			get
			{
				return ImageFormatConverter.Convert(m_fileInfo.Format);
			}
		}

		/// <summary>
		/// Size of the file on the disk
		/// </summary>
		public int InfoSizeDisk
		{
			get
			{
				return m_fileInfo.SizeDisk;
			}
		}

		/// <summary>
		/// Gets size of file when loaded to memory.
		/// </summary>
		public int InfoSizeMemory
		{
			get
			{
				return m_fileInfo.SizeMem;
			}
		}
	
		/// <summary>
		/// Returns the compression
		/// </summary>
		public string InfoCompress
		{
			get
			{
				return m_fileInfo.Compression;
			}
		}

		/// <summary>
		/// Returns the total number of pages after the GetInfo method
		/// is called with the GetInfoFlagsConstants.TotalPages flag.
		/// </summary>
		public int InfoTotalPages
		{
			get
			{
				return m_fileInfo.TotalPages;
			}
		}

		/// <summary>
		/// Global size for images that can hold animation.
		/// </summary>
		public Size InfoAnimationSize
		{
			get
			{
				return new Size(m_fileInfo.GlobalWidth, m_fileInfo.GlobalHeight);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current image is of a format
		/// that can hold animation information.
		/// </summary>
		public bool InfoAnimation
		{
			get
			{
				// These format codes, plus format 2 when flag bit 32 is set, are the ones reported
				// as able to hold animation. Adding a format here changes InfoAnimation only.
				if (m_fileInfo.Format == 59 ||
					m_fileInfo.Format == 134 ||
					m_fileInfo.Format == 61 ||
					m_fileInfo.Format == 119 ||
					(m_fileInfo.Format == 2 &&
					(m_fileInfo.Flags & 32) == 32))
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Resolution of the image.
		/// </summary>
		public Size InfoResolutionSize
		{
			get
			{
				return new Size(m_fileInfo.XResolution, m_fileInfo.YResolution);
			}
		}

		/// <summary>
		/// Properties used to load a PCD file.
		/// </summary>
		public PCDOptions PCDOptions
		{
			get
			{
				return m_PCDOptions;
			}
			set
			{
				m_PCDOptions = value;
			}
		}

		/// <summary>
		/// Properties that are used when loading vector image (WMF and EMF formats).
		/// </summary>
		public WMFOptions WMFOptions
		{
			get
			{
				return m_WMFOptions;
			}
			set
			{
				m_WMFOptions = value;
			}
		}

		/// <summary>
		/// Format to assume when loading or getting information about a file,
		/// instead of detecting it.
		/// </summary>
		public ImageFormat PreferredLoadImageFormat
		{
			get
			{
				return ImageFormatConverter.Convert(m_loadFileInfo.Format);
			}
			set
			{
				m_loadFileInfo.Format = ImageFormatConverter.Convert(value);
			}
		}

		/// <summary>
		/// Format set in the LoadInfo event.
		/// </summary>
		public ImageFormat LoadInfoImageFormat
		{
			get
			{
				return ImageFormatConverter.Convert(m_loadInfoFormat);
			}
			set
			{
				m_loadInfoFormat = ImageFormatConverter.Convert(value);
			}
		}

		/// <summary>
		/// Size set in the LoadInfo event.
		/// </summary>
		public Size LoadInfoSize
		{
			get
			{
				return new Size(m_loadInfoWidth, m_loadInfoHeight);
			}
			set
			{
				m_loadInfoWidth = value.Width;
				m_loadInfoHeight = value.Height;
			}
		}

		/// <summary>
		/// Bits per pixel set in the LoadInfo event.
		/// </summary>
		public int LoadInfoBitsPerPixel
		{
			get
			{
				return m_loadInfoBits;
			}
			set
			{
				m_loadInfoBits = value;
			}
		}


		/// <summary>
		/// Pixel format set in the LoadInfo event.
		/// </summary>
		public PixelFormat LoadInfoPixelFormat
		{
			get
			{
				return PixelFormatConverter.Convert(m_loadInfoBits, 0);
			}
			set
			{
				m_loadInfoBits = BitsPerPixelFromPixelFormat(value);
			}
		}

		
		/// <summary>
		/// Resolution set in the LoadInfo event.
		/// </summary>
		public Size LoadInfoResolutionSize
		{
			get
			{
				return new Size(m_loadInfoXRes, m_loadInfoYRes);
			}
			set
			{
				m_loadInfoXRes = value.Width;
				m_loadInfoYRes = value.Height;
			}
		}

		
		/// <summary>
		/// Offset of the image data set in the LoadInfo event.
		/// </summary>
		public int LoadInfoOffset
		{
			get
			{
				return m_loadInfoOffset;
			}
			set 
			{
				m_loadInfoOffset = value;
			}
		}

		
		/// <summary>
		/// Flags set in the LoadInfo event.
		/// </summary>
		public LoadInfoFlagConstants LoadInfoFlags 
		{
			get
			{
				return (LoadInfoFlagConstants)m_loadInfoFlags;
			}
			set
			{
				m_loadInfoFlags = (int)value;
			}

		}

		
		///<summary>
		///Gets/sets whether the view perspective of the file is used when loading.
		///</summary>
		public bool LoadUseViewPerspective
		{
			get
			{
				return m_loadUseViewPerspective;
			}
			set
			{
				m_loadUseViewPerspective = value;
			}
		}

		///<summary>
		/// Byte order of the color data when loading.
		///</summary>
		public  LoadByteOrderConstants LoadByteOrder
		{
			get
			{
				return m_loadByteOrder;
			}
			set
			{
				m_loadByteOrder = value;
			}
		}
	
		/// <summary>
		/// Determines whether images are loaded compressed, with or without rectangles.
		/// </summary>
		public Compression LoadCompressed
		{
			get
			{
				return m_loadCompressed;
			}
			set
			{
				m_loadCompressed = value;
			}
		}
	
		/// <summary>
		/// Number of progressive passes to use when painting while loading.
		/// </summary>
		public int ProgressivePasses
		{
			get
			{
				return m_progressivePasses;
			}
			set
			{
				m_progressivePasses = value;
			}
		}

	
		/// <summary>
		/// Returns the resolutions filled by the ReadLoadResolutions or 
		/// GetLoadResolution call.
		/// </summary>
		public Size [] LoadResolutionSize
		{
			get
			{
				// Only the first m_loadResolutionCount entries are valid. A failed read sets the
				// count to 0, so this returns an empty array.
				int		iSize = m_loadResolutionCount;
				Size	[]size = new Size[iSize]; 
				for(int i=0; i<iSize; i++)
				{
					size[i].Width = m_loadResolutions[i].nWidth;
					size[i].Height = m_loadResolutions[i].nHeight;
				}
				return size;			
			}	
		}
		
		
		/// <summary>
		/// Gets/sets the resolutions used when saving.
		/// </summary>
		public Size[] SaveResolutionSize
		{
			get
			{
				return m_saveResolution;
			}
			set
			{
				m_saveResolution = value;
			}
		}
		
		/// <summary>
		/// Determines whether the image will be saved interlaced
		/// </summary>
		public bool SaveInterlaced
		{
			get
			{
				return m_saveInterlaced;
			}
			set
			{
				m_saveInterlaced = value;
			}
		}

		
		/// <summary>
		/// The page to use when saving.
		/// </summary>
		public int SavePage
		{
			get
			{
				return m_savePage;
			}
			set
			{
				m_savePage = value;
			}
		}
		
		/// <summary>
		/// Saves with the least-significant-bit first.
		/// </summary>
		public bool SaveLSB
		{
			get
			{
				return m_saveLSB;
			}
			set
			{
				m_saveLSB = value;
			}
		}
		
		/// <summary>
		/// Determines whether the page number tag is written when saving.
		/// </summary>
		public bool SavePageNumberTag
		{
			get
			{
				return m_savePageNumberTag;
			}
			set
			{
				m_savePageNumberTag = value;
			}
		}


		/// <summary>
		/// If true no palette will be saved to the image.
		/// </summary>
		public bool SaveNoPalette
		{
			get
			{
				return m_saveNoPalette;
			}
			set
			{
				m_saveNoPalette = value;
			}
		}
		
		/// <summary>
		/// Saves using the old JTIF format.
		/// </summary>
		public bool SaveOldJtif
		{
			get
			{
				return m_saveOldJtif;
			}
			set
			{
				m_saveOldJtif = value;
			}
		}
		
		/// <summary>
		/// Ready state of the download started by ImageDataPath.
		/// </summary>
		public ReadyState ReadyState
		{
			get
			{return m_imageDataPathData.m_readyState;}			
		}


		/// <summary>
		/// Returns the current IFD associated with a GetInfo call.
		/// </summary>
		public int InfoIFD
		{
			get
			{
				return m_fileInfo.IFD;
			}
		}

		
		/// <summary>
		/// Image File Directory to read when loading.
		/// </summary>
		public int LoadIFD
		{
			get
			{
				return m_loadIFD;
			}
			set
			{
				m_loadIFD = value;
			}
		}

		
		/// <summary>
		/// Image File Directory to write when saving.
		/// </summary>
		public int SaveIFD
		{
			get
			{
				return m_saveIFD;
			}
			set
			{
				m_saveIFD = value;
			}
		}

		/// <summary>
		/// Informs of current view perspective of loaded image
		/// </summary>
		public RALNEZO.Drawing.Drawing2D.ViewPerspective InfoViewPerspective
		{
			get
			{
				return (RALNEZO.Drawing.Drawing2D.ViewPerspective)m_fileInfo.ViewPerspective;
			}
		}
		
		/// <summary>
		/// Properties used when saving or loading PDF file.
		/// </summary>
		public PDFOptions PDFOptions
		{
			get
			{
				return m_PDFOptions;
			}
			set
			{
				m_PDFOptions = value;
			}
		}

		/// <summary>
		/// Properties used when saving or loading JPEG 2000 files
		/// </summary>
		public J2KOptions J2KOptions
		{
			get
			{
				return m_J2KOptions;
			}
			set
			{
				m_J2KOptions = value;
			}
		}

		/// <summary>
		/// Properties used when rasterizing documents.
		/// </summary>
		public RasterizeOptions RasterizeOptions
		{
			get
			{
				return m_rasterizeOptions;
			}
			set
			{
				m_rasterizeOptions = value;
			}
		}

		
		/// <summary>
		/// Determines whether lines are padded to 4 bytes when saving.
		/// </summary>
		public bool SavePad4
		{
			get
			{
				return m_savePad4;	
			}
			set
			{
				m_savePad4 = value;
			}
		}

		
		/// <summary>
		/// Gets the number of bytes written by the last save at an offset.
		/// </summary>
		public int FileSizeWritten
		{
			get
			{
				return m_fileSizeWritten;
			}
		}

		/// <summary>
		/// The palette used when the LoadInfo flags request a forced palette.
		/// </summary>
		public ColorPalette IOPalette
		{
			get
			{
				return m_IOPalette;
			}
			set
			{
				// The previous palette is disposed before it is replaced, so a palette assigned
				// earlier must not be used again by the caller.
				m_IOPalette.Dispose();
				m_IOPalette = value;
			}
		}

		
		/// <summary>
		/// Determines whether or not the image has an alpha channel.
		/// </summary>
		public bool InfoHasAlpha
		{
			get
			{
				return ((m_fileInfo.Flags & 2048) == 2048);
			}
		}

		/// <summary>
		/// Amount of buffer to use when reading image data from a stream or the internet.
		/// </summary>
		public int IOBufferSize
		{
			get
			{return m_IOBufferSize;}
			set
			{
				// Zero is allowed. The stream Load treats a size of 0 as "read the whole stream in
				// one buffer".
				if(value < 0)
				{
					throw new ArgumentException();
				}
				m_IOBufferSize = value;
			}
		}

		/// <summary>
		/// Loads an image asynchronously from the specified URL or file path.
		/// Pass an empty url to cancel the download.
		/// </summary>
		/// <param name="image">
		/// Image object. 
		/// </param>
		/// <param name="url">
		/// String containing the URL or filename. 
		/// </param>
		// ImageDataPath, ReadImageCallback and EndImageDataPath hold the component's lock, so a
		// cancel from another thread waits for the chunk being fed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void ImageDataPath(RALNEZO.Drawing.Image image, string url)
		{
			// An empty url is the cancel request. The state moves to Canceled only if a download
			// is actually Started or Loading, and the state is then reset to Ready.
			if (url == "")
			{
				if (m_imageDataPathData.m_readyState == ReadyState.Loading ||
					m_imageDataPathData.m_readyState == ReadyState.Started)
				{
					m_imageDataPathData.m_readyState = ReadyState.Canceled;

					//fires event based on ReadyState
					FireReadyStateChange();
				}

				EndImageDataPath(true);

			}
			else
			{

				// The options are built inside SetupLoad. This only gives the structure its
				// initial value.
				LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

				if (image == null)
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
				}

				// A non-null m_bitmap means another load or save on this component has not
				// finished.
				if (m_bitmap != null) //re-entrant
				{
					throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
				}

				int ret = Lterr.ERROR_NOT_INITIALIZED;

				try
				{
					// Any earlier download is torn down without firing an event before the new one
					// starts, so only one feed-load handle is open at a time.
					EndImageDataPath(false);

					m_bitmap = (RALNEZO.Drawing.Bitmap) image;

					// Passing -1 for pages removes the page limit. Passing false for loadInfo
					// skips the load-info callback for downloads.
					SetupLoad(ref loadOptions, 1 /* page */,-1,false, false);

					int flags = 0;

					// Compression selects either flag 64 or flag 128. The two values are
					// exclusive, so the later test wins only if both could match.
					if (m_loadCompressed == Compression.WithRectangles)
					{
					    flags = 64;
					}

					if (m_loadCompressed == Compression.WithoutRectangles)
					{
						flags = 128;
					}

					// The feed load is started before the web request is sent, so the first chunk
					// that arrives can be fed immediately.
					ret = L_StartFeedLoad(ref this.m_loadBitmap, 
					    0, //no desired bits per pixel 
						(int)LoadByteOrder, 
						19 | flags, 
						m_bitmapLoadCallback,
						new IntPtr(0), //no user data
						ref m_imageDataPathData.m_hFeedLoad, 
						ref loadOptions, 
						0); //no info

				    if ( ret != RALNEZO_SUCCESS )
					{
					    throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
					}
            
            
					// Started is reported before the network request is made. Loading follows on
					// the first chunk of data.
					m_imageDataPathData.m_readyState = ReadyState.Started;

					//fires event
					FireReadyStateChange();

					// GetResponse blocks until the server answers. Only the body reads are
					// asynchronous.
					m_imageDataPathData.m_request = System.Net.WebRequest.Create(url);
					m_imageDataPathData.m_response = m_imageDataPathData.m_request.GetResponse();
					m_imageDataPathData.m_bufferedStream = new BufferedStream(m_imageDataPathData.m_response.GetResponseStream());

					m_imageDataPathData.m_bufferSize = m_IOBufferSize;
					// The buffer size is taken from IOBufferSize when the download starts. A later
					// change to IOBufferSize does not affect a running download.
					m_imageDataPathData.m_buffer = new byte[m_imageDataPathData.m_bufferSize];

					// Each completed read schedules the next one from ReadImageCallback, so at
					// most one read is outstanding at a time.
					AsyncCallback callback = new AsyncCallback(this.ReadImageCallback);
					m_imageDataPathData.m_bufferedStream.BeginRead(m_imageDataPathData.m_buffer, 
						0, m_imageDataPathData.m_bufferSize, callback, m_imageDataPathData.m_bufferedStream);

				}
				catch (System.Exception ex)
				{
					// On failure the download state is reset and the target image is released, so
					// a new ImageDataPath call is accepted afterwards.
					EndImageDataPath(true);
					m_bitmap = null;
					throw ex;
				}

			}


			GC.KeepAlive(this);
		}

		//called back when we've read some data successfully
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private void ReadImageCallback(IAsyncResult asyncResult)
		{
			// A canceled download has no stream left, or a new download has its own: the last read
			// of the canceled one has nothing to complete.
			if (m_imageDataPathData.m_bufferedStream != asyncResult.AsyncState)
			{
				return;
			}
			try
			{
				// This completes the asynchronous read. The callback can run on a thread other
				// than the caller's, so the events raised from here fire on that thread.
				int bytesRead = m_imageDataPathData.m_bufferedStream.EndRead(asyncResult);
				if (bytesRead > 0)
				{
					// The Loading state is reported once, on the first non-empty chunk, not on
					// every chunk.
					if (m_imageDataPathData.m_readyState != ReadyState.Loading)
					{
						m_imageDataPathData.m_readyState = ReadyState.Loading;
						// fires ready state change
						FireReadyStateChange();

						// A handler that canceled the download or disposed the component has
						// already ended it, as at the top of this callback.
						if (m_imageDataPathData.m_bufferedStream != asyncResult.AsyncState)
						{
							return;
						}
					}


					//feed the acquired memory to the feed load
					int status = L_FeedLoad(m_imageDataPathData.m_hFeedLoad, m_imageDataPathData.m_buffer, bytesRead);
					if ( status != RALNEZO_SUCCESS )
					{
						throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)status );
					}

					//keep reading
					AsyncCallback callback = new AsyncCallback(this.ReadImageCallback);
					m_imageDataPathData.m_bufferedStream.BeginRead(m_imageDataPathData.m_buffer, 
						0, m_imageDataPathData.m_bufferSize, callback, m_imageDataPathData.m_bufferedStream);
				}
				else if (bytesRead == 0)
				{
					m_imageDataPathData.m_readyState = ReadyState.Completed;
					// fires ready state change
					FireReadyStateChange();

					// Passing false avoids a second event. Completed has already been reported,
					// and the state is then reset to Ready without notifying.
					EndImageDataPath(false);
				}

			}
			catch (System.Exception)
			{
				// A failed feed or a dropped connection ends the download with its Ready event.
				// Nothing is rethrown: this runs on a thread-pool thread, where an exception would
				// end the process.
				EndImageDataPath(true);
			}

			GC.KeepAlive(this);

		}
		
		//setup the state to the initial values
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private void EndImageDataPath(bool fireEvent)
		{
			// The state is set to Ready before teardown. It is set to Ready again at the end, so
			// any event fired afterwards reports Ready.
			m_imageDataPathData.m_readyState = ReadyState.Ready;

			if (m_imageDataPathData.m_hFeedLoad != System.IntPtr.Zero)
			{
				// The feed load is stopped before the stream is closed, and the handle is zeroed
				// so it is never stopped twice.
				BraraFen.Ltfil.L_StopFeedLoad(m_imageDataPathData.m_hFeedLoad);
				m_imageDataPathData.m_hFeedLoad = System.IntPtr.Zero;
			}

			if (m_imageDataPathData.m_bufferedStream != null)
			{
				m_imageDataPathData.m_bufferedStream.Close();
			}
			if (m_imageDataPathData.m_response != null)
			{
				m_imageDataPathData.m_response.Close();
			}

			m_imageDataPathData.m_request = null;
			m_imageDataPathData.m_response = null;
			m_imageDataPathData.m_bufferedStream = null;
			m_imageDataPathData.m_buffer = null;
			m_imageDataPathData.m_readyState = ReadyState.Ready;

			// Clearing m_bitmap releases the re-entrancy guard taken by ImageDataPath.
			m_bitmap = null; //no longer have a valid object

			if (fireEvent)
			{
				//fires event based on ReadyState
				FireReadyStateChange();
			}

			GC.KeepAlive(this);

		}
		
		/// <summary>
		/// Returns information about an image such as size, resolution, number of
		/// pages, etc.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file from which the file information is retrieved.
		/// </param>
		/// <param name="page">
		/// The page to retrieve file information from (1-based).
		/// </param>
		/// <param name="flags">
		/// Used to specify additional information to gather.
		/// </param>
		public void GetInfo(string fileName, int page, GetInfoFlagsConstants flags)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

			SetupInfo(ref loadOptions, page,true);

			// A format of -1 means no preferred format, and the flag is cleared so L_FileInfo
			// detects the format. Otherwise the format is written into m_fileInfo with flag 4096
			// before the call, so L_FileInfo uses that format instead of detecting it.
			if (m_loadFileInfo.Format != -1)
			{
				m_fileInfo.Format = m_loadFileInfo.Format;
				m_fileInfo.Flags = 4096;
			}
			else
			{
				m_fileInfo.Flags = 0;
			}

			int ret = L_FileInfo(fileName, ref m_fileInfo, (int)flags, ref loadOptions);

			// The load-info callback is restored before any exception is thrown, so a failed
			// GetInfo does not leave this component's callback installed.
			ResetInfo(ret);

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}

			// For format 57 only, the PCD options are read back from the file after a successful
			// GetInfo.
			if (m_fileInfo.Format == 57)
			{
				m_PCDOptions.Get(fileName);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns information about an image such as size, resolution, number of
		/// pages, etc. from the byte array mem
		/// </summary>
		/// <param name="mem">
		/// The memory from which the file information is retrieved. 
		/// </param>
		/// <param name="page">
		/// The page to retrieve file information from (1-based).
		/// </param>
		public void GetInfo(byte [] mem, int page)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

			SetupInfo(ref loadOptions, page,true);

			if (m_loadFileInfo.Format != -1)
			{
				m_fileInfo.Format = m_loadFileInfo.Format;
				m_fileInfo.Flags = 4096;
			}
			else
			{
				m_fileInfo.Flags = 0;
			}

			// This overload always passes 1 as the info flags and has no flags parameter.
			int ret = L_FileInfoMemory(mem, ref m_fileInfo,mem.Length, 1, ref loadOptions);

			ResetInfo(ret);

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Tells the codecs not to use the specified image filters.
		/// </summary>
		/// <param name="codecs">
		/// Array of strings containing the file names for the image codecs to ignore.
		/// </param>
		public void IgnoreCodecs(string [] codecs)
		{
			// The library takes the codec names as one comma-separated string.
			string names = ConstructCodecsString(codecs);
			int	ret = L_IgnoreFilters(names);
			
			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Tells the codecs which image filters are to be loaded permanently and how
		/// many are to be cached.
		/// </summary>
		/// <param name="fixedCodecs">
		/// The number of codecs to be loaded permanently.
		/// </param>
		/// <param name="cachedCodecs">
		/// The number of codecs to be cached.
		/// </param>
		/// <param name="codecs">
		/// Array of strings containing the file names of the image codecs.
		/// </param>
		public void PreLoadCodecs(int fixedCodecs, int cachedCodecs, string [] codecs)
		{
			string codecString = ConstructCodecsString(codecs);
			int ret = L_PreLoadFilters(fixedCodecs,  cachedCodecs, codecString);
			
			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}
		
		/// <summary>
		/// Loads an image.
		/// </summary>
		/// <param name="image">
		/// The image that will hold the loaded image.
		/// </param>
		/// <param name="fileName">
		/// The file name or path of the file to be loaded.
		/// </param>
		/// <param name="format">
		/// The desired pixel format for the resulting image.  
		/// </param>
		/// <param name="page">
		/// The page to be loaded (1-based).
		/// </param>
		/// <param name="pages">
		/// The maximum number of pages to load.
		/// </param>
		public void Load(RALNEZO.Drawing.Image image, string fileName, PixelFormat format, int page, int pages)
		{
			// A PixelFormat that has no bit depth gives 0 bits. The private overloads pass that
			// value to the library unchanged.
			int bitsPerPixel = BitsPerPixelFromPixelFormat(format);

			Load(image, fileName, bitsPerPixel, page, pages);
		}

		private void Load(RALNEZO.Drawing.Image image, string fileName, int bitsPerPixel, int page, int pages)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;
			try
			{
				// Setting m_bitmap takes the re-entrancy guard. ResetLoad releases it on both the
				// success and the failure path.
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

				SetupLoad(ref loadOptions, page, pages, true, false);

				int flags = 0;

				if (m_loadCompressed == Compression.WithRectangles)
				{
					flags = 64;
				}

				if (m_loadCompressed == Compression.WithoutRectangles)
				{
					flags = 128;
				}
				
				// When a preferred format is set, m_loadFileInfo is passed so the library loads
				// with that format. Otherwise 0 lets it detect the format.
				if (m_loadFileInfo.Format != -1)
				{
					ret = L_LoadFile(fileName, 
						ref m_loadBitmap, 
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags,
						m_bitmapLoadCallback, 
						new IntPtr(0), //no reserved
						ref loadOptions,
					    ref m_loadFileInfo);
				}
				else
				{
					ret = L_LoadFile(fileName, 
						ref m_loadBitmap, 
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags,
						m_bitmapLoadCallback, 
						new IntPtr(0), //no reserved
						ref loadOptions,
						0);
				}
				// A -11 result after at least one frame has arrived is treated as success, so the
				// pages already loaded are kept.
				if(ret == Lterr.ERROR_INV_RANGE && m_bitmap.FrameCount>0)
				{
					ret=RALNEZO_SUCCESS;
				}
				// ResetLoad can turn a failure into success when enough pages were collected. Its
				// return value, not the raw library result, decides whether to throw.
				ret = ResetLoad(ret);

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

				// loadOptions is kept alive until the native call has returned.
				GC.KeepAlive(loadOptions);
				GC.KeepAlive(this);
			}
			catch(RALNEZO.Exception ex)
			{
				// ResetLoad is called in the catch as well, so the callback is restored and the
				// guard is released even when the exception comes from SetupLoad.
				ResetLoad(ret);
				throw ex;
			}
		}
		
		/// <summary>
		/// Loads a region of an image.
		/// </summary>
		/// <param name="image">
		/// The image that will hold the resulting image.
		/// </param>
		/// <param name="fileName">
		/// The file name or path of the file to load.
		/// </param>
		/// <param name="format">
		/// The pixel format for the loaded image.
		/// </param>
		/// <param name="page">
		/// The page to load from a multipage image.
		/// </param>
		/// <param name="pages">
		/// The maximum number of pages to load.
		/// </param>
		/// <param name="rect">
		/// Rectangle that defines the area in the file to load.
		/// </param>
		public void Load(RALNEZO.Drawing.Image image, string fileName, PixelFormat format, int page, 
			int pages, Rectangle rect)
		{
			int bitsPerPixel = BitsPerPixelFromPixelFormat(format);

			Load(image, fileName, bitsPerPixel, page, pages, rect);
		}

		private void Load(RALNEZO.Drawing.Image image, string fileName, int bitsPerPixel, int page, 
			int pages, Rectangle rect)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;
			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

				SetupLoad(ref loadOptions, page, pages, true, false);

				int flags = 0;

				if (m_loadCompressed == Compression.WithRectangles)
				{
					flags = 64;
				}

				if (m_loadCompressed == Compression.WithoutRectangles)
				{
					flags = 128;
				}
				
				if (m_loadFileInfo.Format != -1)
				{
					// The tile overloads pass the rectangle as left, top, width and height. A
					// rectangle at (10,20) of size 100x50 loads columns 10 to 109 and rows 20 to
					// 69 of the file.
					ret = L_LoadFileTile(fileName, 
						ref m_loadBitmap,  
						rect.Left,
						rect.Top,
						rect.Width,
						rect.Height,
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags, 
						m_bitmapLoadCallback, 
						new IntPtr(0), //no reserved
						ref loadOptions,
					    ref m_loadFileInfo);
				}
				else
				{
					ret = L_LoadFileTile(fileName, 
						ref m_loadBitmap,  
						rect.Left,
						rect.Top,
						rect.Width,
						rect.Height,
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags, 
						m_bitmapLoadCallback, 
						new IntPtr(0), //no reserved
						ref loadOptions,
						0);
				}

				ret = ResetLoad(ret);

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

				GC.KeepAlive(loadOptions);
				GC.KeepAlive(this);

			}
			catch (RALNEZO.Exception ex)
			{
				ResetLoad(ret);
				throw ex;
			}
		}
		
		
		///<summary>
		/// Loads an image from a memory buffer.
		///</summary>
		/// <param name="image">
		/// The image that will hold the loaded image.
		/// </param>
		/// <param name="buffer">
		/// The buffer of bytes to load.
		/// </param>
		/// <param name="format">
		/// The desired pixel format for the resulting image.  
		/// </param>
		/// <param name="page">
		/// The page to load from a multipage image.
		/// </param>
		/// <param name="pages">
		/// The maximum number of pages to load.
		/// </param>
		public void Load(RALNEZO.Drawing.Image image, byte [] buffer, PixelFormat format, int page, int pages)
		{
			int bitsPerPixel = BitsPerPixelFromPixelFormat(format);

			Load(image, buffer, bitsPerPixel, page, pages);
		}

		private void Load(RALNEZO.Drawing.Image image, byte [] buffer, int bitsPerPixel, int page, int pages)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;

			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				SetupLoad(ref loadOptions, page, pages, true, false);

				int flags = 0;

				if (m_loadCompressed == Compression.WithRectangles)
				{
					flags = 64;
				}

				if (m_loadCompressed == Compression.WithoutRectangles)
				{
					flags = 128;
				}

				if (m_loadFileInfo.Format != -1)
				{
					ret = L_LoadMemory(buffer, 
						ref m_loadBitmap, 
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags,
						m_bitmapLoadCallback,
						new IntPtr(0), //no reserved
						buffer.Length,
						ref loadOptions,
					    ref m_loadFileInfo);
				}
				else
				{
					ret = L_LoadMemory(buffer, 
						ref m_loadBitmap, 
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags,
						m_bitmapLoadCallback,
						new IntPtr(0), //no reserved
						buffer.Length,
						ref loadOptions,
						0);
				}

				ret = ResetLoad(ret);

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}
				GC.KeepAlive(this);
			}
			catch (RALNEZO.Exception ex)
			{
				ResetLoad(ret);
				throw ex;
			}
		}

		/// <summary>
		/// Loads a portion of an image from a memory buffer.
		/// </summary>
		/// <param name="image">
		/// The image that will hold the resulting image.
		/// </param>
		/// <param name="buffer">
		/// Buffer of memory to load the image from.
		/// </param>
		/// <param name="format">
		/// Pixel format that will be produced from the load operation.
		/// </param>
		/// <param name="page">
		/// Number of the page to load from a multipage image.
		/// </param>
		/// <param name="pages">
		/// The maximum number of pages to load.
		/// </param>
		/// <param name="rect">
		/// Rectangle that defines the area of the image to load.
		/// </param>
		public void Load(RALNEZO.Drawing.Image image, byte [] buffer, PixelFormat format, int page, int pages, Rectangle rect)
		{
			int bitsPerPixel = BitsPerPixelFromPixelFormat(format);

			Load(image, buffer, bitsPerPixel, page, pages, rect);
		}

		private void Load(RALNEZO.Drawing.Image image, byte [] buffer, int bitsPerPixel, int page, int pages, Rectangle rect)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;
			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

				SetupLoad(ref loadOptions, page, pages, true, false);

				int flags = 0;

				if (m_loadCompressed == Compression.WithRectangles)
				{
					flags = 64;
				}

				if (m_loadCompressed == Compression.WithoutRectangles)
				{
					flags = 128;
				}

				if (m_loadFileInfo.Format != -1)
				{
					ret = L_LoadMemoryTile(buffer, 
						ref m_loadBitmap, 
						rect.Left,
						rect.Top,
						rect.Width,
						rect.Height,
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags,
						m_bitmapLoadCallback,
						new IntPtr(0), //no reserved
						ref loadOptions,
					    ref m_loadFileInfo);
				}
				else
				{
					ret = L_LoadMemoryTile(buffer, 
						ref m_loadBitmap, 
						rect.Left,
						rect.Top,
						rect.Width,
						rect.Height,
						bitsPerPixel, 
						(int)LoadByteOrder,
						19 | flags,
						m_bitmapLoadCallback,
						new IntPtr(0), //no reserved
						ref loadOptions,
						0);
				}

				ret = ResetLoad(ret);

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

				GC.KeepAlive(loadOptions);
				GC.KeepAlive(this);
			}
			catch (RALNEZO.Exception ex)
			{
				ResetLoad(ret);
				throw ex;
			}
		}
		
		/// <summary>
		/// Loads an image from a .NET stream object.
		/// </summary>
		/// <param name="image">
		/// Image object to load the image into.
		/// </param>
		/// <param name="stream">
		/// Stream object to load the data from.
		/// </param>
		/// <param name="format">
		/// The desired format of the load image.
		/// </param>
		/// <param name="page">
		/// The page of the multipage image to load.
		/// </param>
		/// <param name="pages">
		/// The maximum number of pages to load.
		/// </param>
		public void Load(RALNEZO.Drawing.Image image, System.IO.Stream stream, PixelFormat format, int page, int pages)
		{
			int bitsPerPixel = BitsPerPixelFromPixelFormat(format);

			Load(image, stream, bitsPerPixel, page, pages);
		}

		private void Load(RALNEZO.Drawing.Image image, System.IO.Stream stream, int bitsPerPixel, int page, int pages)
		{
			try
			{
				// StartFeedLoad takes the re-entrancy guard and opens m_hFeedLoad. Every path that
				// leaves this method must go through StopFeedLoad.
				this.StartFeedLoad(image, bitsPerPixel, page, pages);

				BufferedStream bufferedStream = new BufferedStream(stream);

				int bufferSize = m_IOBufferSize;
				// A size of 0 means the whole stream is read in one buffer. For example, a
				// 300000-byte stream gives a 300000-byte buffer.
				if (bufferSize == 0)
				{
					long size = stream.Length;
					if (size > UInt32.MaxValue)
					{
						bufferSize = Int32.MaxValue;
					}
					else
					{
						bufferSize = (int)size;
					}
				}
				byte [] buffer = new byte[bufferSize];

				// Feeding stops early when a chunk has finished the load (the page limit was
				// reached) and so closed the handle.
				int read;
				do
				{
					read = bufferedStream.Read(buffer, 0, bufferSize);
					if (read > 0)
					{
						// FeedLoad sends buffer.Length bytes, so a short read is copied into an
						// exact-size array first. For example, 1000 bytes read into a 4096-byte
						// buffer are fed as a 1000-byte chunk.
						if (read < bufferSize)
						{
							byte [] chunk = new byte[read];
							Array.Copy(buffer, chunk, read);
							this.FeedLoad(chunk);
						}
						else
						{
							this.FeedLoad(buffer);
						}
					}
				} while (read > 0 && m_hFeedLoad != IntPtr.Zero);

				// Stopping the feed load is what finishes the load and inserts the last page into
				// the image.
				this.StopFeedLoad();

				bufferedStream.Flush();

				GC.KeepAlive(this);

			}
			catch (RALNEZO.Exception ex)
			{
				StopFeedLoad();
				throw ex;
			}

		}
		
		/// <summary>
		/// Loads an image, and scales it to the size specified by the newSize parameter.
		/// </summary>
		/// <param name="image">
		/// The image that will hold the resulting image.
		/// </param>
		/// <param name="fileName">
		/// The filename of the file to load and resize.
		/// </param>
		/// <param name="newSize">
		/// The size to resize to.
		/// </param>
		/// <param name="flags">
		/// Flags used to indicate how to perform the resize.
		/// </param>
		/// <param name="format">
		/// The loaded format.
		/// </param>
		public unsafe void Load(RALNEZO.Drawing.Image image, string fileName, Size newSize, 
			LoadResizeConstants flags, PixelFormat format)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;
			int bitsPerPixel = BitsPerPixelFromPixelFormat(format);
			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

				// This resize path always loads page 1 with a limit of one page. It does not read
				// the PreferredLoadImageFormat or compression settings.
				SetupLoad(ref loadOptions, 1, 1, true, false);

				ret = L_LoadBitmapResize(fileName, ref m_loadBitmap, 
					newSize.Width,
					newSize.Height,	
					bitsPerPixel,
					(int)flags,
					(int)LoadByteOrder, 0, 0 
					);

				if (ret == RALNEZO_SUCCESS)
				{
					// m_loadBitmap is a field of a movable object, so it is pinned while its
					// address is wrapped as a handle for FromRALNEZOBitmapHandle.
					fixed(void * p_m_loadBitmap = &m_loadBitmap)
					{
						IntPtr handlePtr = new IntPtr( p_m_loadBitmap );
						RALNEZO.Drawing.Bitmap tempBitmap = (RALNEZO.Drawing.Bitmap) RALNEZO.Drawing.Image.FromRALNEZOBitmapHandle(handlePtr);
						// A frame index of -1 appends the resized image as a new page of the
						// target.
						m_bitmap.InsertFrame(tempBitmap, FrameDimension.Page, -1);
						m_bitmap.RawFormat = ImageFormatConverter.Convert(m_fileInfo.Format);
					}

					// Listeners are notified only after the frame and RawFormat are in place.
					m_bitmap.FireEvent(true, 
						(RALNEZO.Drawing.ImageChangeEventArgs.ChangeFlagsConstants)271, 
						3,
						0, 0);
				}

				// The guard is released before the result is checked, so both paths leave m_bitmap
				// null.
				m_bitmap = null;

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}
				GC.KeepAlive(this);
			}
			catch (System.Exception ex)
			{
				m_bitmap = null;
				throw ex;
			}
		}
		
		/// <summary>
		/// Begins a load to which data is then fed with FeedLoad.
		/// </summary>
		/// <param name="image">
		/// The image to load the data into.
		/// </param>
		/// <param name="format">
		/// The desired pixel format of the resulting image.
		/// </param>
		/// <param name="page">
		/// The page number of the multipage image to load.
		/// </param>
		/// <param name="pages">
		/// The maximum number of pages to load.
		/// </param>
		public void StartFeedLoad(RALNEZO.Drawing.Image image, PixelFormat format, int page, int pages)
		{
			int bitsPerPixel = BitsPerPixelFromPixelFormat(format);

			StartFeedLoad(image, bitsPerPixel, page, pages);

			GC.KeepAlive(this);
		}

		/// <summary>
		/// This opens m_hFeedLoad and leaves m_bitmap set. The guard stays held until StopFeedLoad,
		/// or a failed FeedLoad, runs ResetLoad.
		/// </summary>
		private void StartFeedLoad(RALNEZO.Drawing.Image image, int bitsPerPixel, int page, int pages)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;

			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;
				m_feedLoadEnded = false;

				int flags = 0;

				if (m_loadCompressed == Compression.WithRectangles)
				{
					flags = 64;
				}

				if (m_loadCompressed == Compression.WithoutRectangles)
				{
					flags = 128;
				}

				// SetupLoad clears the target image and installs the load-info callback before the
				// library starts reading.
				SetupLoad(ref loadOptions, page, pages, true, false);

				ret = L_StartFeedLoad(ref m_loadBitmap, bitsPerPixel,(int)LoadByteOrder, 
					19 | flags, 
					m_bitmapLoadCallback,
					new IntPtr(0), //no reserved
					ref m_hFeedLoad,
					ref loadOptions, 0);


				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

			}
			catch (RALNEZO.Exception ex)
			{
				ret = ResetLoad(ret);
				// The handle is zeroed after a failed start, so FeedLoad then reports -7 instead
				// of using a dead handle.
				m_hFeedLoad = new IntPtr(0);
				if (m_bitmap != null)
				{
					m_bitmap.Clear();
				}
				throw ex;
			}

			GC.KeepAlive(this);
			
		}
		
		/// <summary>
		/// Ends the load started with StartFeedLoad.
		/// </summary>
#pragma warning disable 1591
		public unsafe void StopFeedLoad()
		{
			int ret = RALNEZO_SUCCESS;
			// If no feed load is open this call does nothing and returns, so calling it twice is
			// harmless. It also ends the window of a feed load that ended at its page limit.
			m_feedLoadEnded = false;
			if (m_hFeedLoad.ToPointer() != (void*)0)
			{
				ret = L_StopFeedLoad(m_hFeedLoad);
				m_hFeedLoad = new IntPtr(0);

				// ResetLoad inserts the last page, restores the callback and releases the guard.
				// Its result can override the library's result from stopping the feed load.
				ret = ResetLoad(ret);
			}

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Feeds a block of data to the load started with StartFeedLoad.
		/// </summary>
		/// <param name="buffer">
		/// A buffer of memory to feed into it.
		/// </param>
		public unsafe void FeedLoad(byte [] buffer)
		{
			// FeedLoad is valid only between StartFeedLoad and StopFeedLoad. Outside that window,
			// or after a feed error, it throws -7. Once the load has ended at its page limit, the
			// further data is accepted and not fed.
			if (m_hFeedLoad.ToPointer() != (void *)0)
			{
				int ret = RALNEZO_SUCCESS;
				try
				{
					ret = L_FeedLoad(m_hFeedLoad, buffer, buffer.Length);

					if (ret != RALNEZO_SUCCESS)
					{
						throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
					}
				}
				catch (RALNEZO.Exception ex)
				{
					// On a feed error the load is finished and closed here, so the caller must not
					// call StopFeedLoad again to clean up. That call would simply do nothing.
					// A page limit that was reached (-29), like enough pages before a failure, ends
					// the load with success, and FeedLoad then returns normally, as it does for
					// the data fed after it until StopFeedLoad.
					ret = ResetLoad(ret);
					L_StopFeedLoad(m_hFeedLoad);
					m_hFeedLoad = new IntPtr(0);
					m_feedLoadEnded = (ret == RALNEZO_SUCCESS);
					if (ret != RALNEZO_SUCCESS)
					{
						throw ex;
					}
				}

			}
			else if (!m_feedLoadEnded)
			{
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)Lterr.ERROR_FILE_READ);
			}

			GC.KeepAlive(this);
		}
#pragma warning restore 1591
		/// <summary>
		/// Determines the possible sizes a multi-resolution image can be loaded at.
		/// The result is available in the LoadResolutionSize property.
		/// </summary>
		/// <param name="fileName">
		/// Path and name of the file to determine load resolutions.
		/// </param>
		public void ReadLoadResolutions(string fileName)
		{
			// The results are written in place starting at m_loadResolutions[0], so the array must
			// already have room for them.
			int ret = L_ReadLoadResolutions(fileName, ref m_loadResolutions[0], ref m_loadResolutionCount, 0 /*Must be 0*/);
			if (ret != RALNEZO_SUCCESS)
			{
				// On failure the count is reset so LoadResolutionSize returns an empty array
				// rather than stale sizes.
				m_loadResolutionCount = 0;
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Sets the resolution at which a multi-resolution format is loaded.
		/// </summary>
		/// <param name="format">
		/// The <see cref="ImageFormat"/> to set the resolution for.
		/// </param>
		/// <param name="size">
		/// The resolution to load at.
		/// </param>
		public void SetLoadResolution(ImageFormat format, Size size)
		{
			int ret = RALNEZO_SUCCESS;
			int filter = ImageFormatConverter.Convert(format);
			ret = L_SetLoadResolution(filter, size.Width, size.Height);
			if (ret == RALNEZO_SUCCESS)
			{
				// For filter 57 the resolution the library actually accepted is read back and
				// copied into the PCD options, so the two agree.
				if (filter == 57)
				{
					int cx = 0;
					int cy = 0;
					L_GetLoadResolution(filter, ref cx, ref cy, 0);
					m_PCDOptions.SetLoadResolution(cx, cy);
				}
			}
			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Determines the size a multi-resolution image will be loaded at.
		/// The result is available in the LoadResolutionSize property.
		/// </summary>
		/// <param name="format">
		/// The format to get the resolution for.
		/// </param>
		public void GetLoadResolution(ImageFormat format)
		{
			// The count is set to 1 before the call. Exactly one size is reported on success and
			// none on failure.
			m_loadResolutionCount = 1;
			int filter = ImageFormatConverter.Convert(format);
			int ret = L_GetLoadResolution(filter, ref m_loadResolutions[0].nWidth, 
				ref m_loadResolutions[0].nHeight, 0);
			if (ret != RALNEZO_SUCCESS)
			{
				m_loadResolutionCount = 0;
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		
		/// <summary>
		/// Sets the QFactor used when saving.
		/// </summary>
		/// <param name="qFactor">
		/// The constant used for the QFactor value. 
		/// </param>
		/// <param name="qValue">
		/// If the QFactor is set to QFactorConstants.Value then this parameter
		/// must be 0 or a value between 2 and 255 inclusive.  
		/// </param>
		public void SetSaveQFactor(QFactorConstants qFactor, int qValue)
		{
			if ((int)qFactor == (int)QFactorConstants.Value)
			{
				// With QFactorConstants.Value, only 0 and 2 to 255 are accepted. For example, 1 or
				// 256 throws -36 and leaves the current factor unchanged.
				if (qValue == 0 || (2 <= qValue && qValue <= 255))
				{
					m_QFactor = qValue;
					return;
				}
				else
				{
					throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)Lterr.ERROR_INVALID_QVALUE);
				}
			}
			else
			{
				// Every other constant is stored as its own negative value. Stored values and raw
				// quality values never overlap.
				m_QFactor = (int)qFactor;
			}
		}

		/// <summary>
		/// Gets the QFactor used when saving.
		/// </summary>
		/// <param name="qFactor">
		/// This parameter is set to the current QFactor constant value. 
		/// </param>
		/// <param name="qValue">
		/// This parameter is set to the current QFactor value.  
		/// </param>
		public void GetSaveQFactor(out QFactorConstants qFactor, out int qValue)
		{
			// Any stored value from 2 to 255 is reported as Value, with the number itself returned
			// in qValue.
			if (2 <= m_QFactor && m_QFactor <= 255)
			{
				qFactor =  QFactorConstants.Value;
			}
			else
			{
				qFactor = (QFactorConstants)m_QFactor;
			}
			qValue = m_QFactor;
		}

		/// <summary>
		/// Saves an image to a file.
		/// </summary>
		/// <param name="image">
		/// The image to save.
		/// </param>
		/// <param name="fileName">
		/// The file name to save the file to.
		/// </param>
		/// <param name="imageFormat">
		/// The image format to save the file as.
		/// </param>
		/// <param name="pixelFormat">
		/// The pixel format to save the image as.
		/// </param>
		/// <param name="modify">
		/// Specifies how to modify the file when saving.
		/// </param>
		public void Save(RALNEZO.Drawing.Image image, string fileName, ImageFormat imageFormat, PixelFormat pixelFormat, SaveModifyConstants modify)
		{
			Save(image, fileName, imageFormat, BitsPerPixelFromPixelFormat(pixelFormat), 
				modify, m_QFactor);
		}

		private unsafe void Save(RALNEZO.Drawing.Image image, string fileName, ImageFormat imageFormat, int bitsPerPixel, 
			SaveModifyConstants modify, int quality)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;
			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				// A bitmap with no frame list saves nothing. ret stays -30 and the call throws.
				IntPtr handle = m_bitmap.GetList();

				if (handle.ToPointer() != (void *)0)
				{
					int count = 0;
					L_GetBitmapListCount(handle, ref count);
					
					int	format = ImageFormatConverter.Convert(imageFormat);

					// For format 2, an image with more than one frame is saved as a whole list in
					// one call. Otherwise only the active frame is saved.
					bool fDoubleSave = (format == 2 && count > 1) ? true :  false;
					
					SAVEFILEOPTION saveOptions = new SAVEFILEOPTION(0);

					SetupSave(ref saveOptions, modify, fDoubleSave, bitsPerPixel);

					// The progress counters are reset so the first row reported fires a 0 to 100
					// sequence from scratch.
					m_rowCount = 0;
					m_lastPercent = -1;
					
					if (fDoubleSave)
					{
						ret = L_SaveBitmapList(fileName, handle, format, bitsPerPixel, 
							quality, ref saveOptions);
					}
					else
					{
						BITMAPHANDLE bitmap = m_bitmap.GetBitmap(m_bitmap.ActiveFrameIndex);
						// The row-callback save path is used only when someone listens for
						// progress. It also applies the view-perspective and size adjustments in
						// SaveBitmapCB.
						if (OnProgressStatus != null)
						{
							ret = SaveBitmapCB(fileName,ref bitmap, format, bitsPerPixel, 
								quality, m_fileSaveCallback, ref saveOptions);
						}
						else
						{
							ret = L_SaveBitmap(fileName, ref bitmap, format, bitsPerPixel, 
								quality, ref saveOptions);
						}
					}
				}

				m_bitmap = null;

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}
			}
			catch (RALNEZO.Exception ex)
			{
				m_bitmap = null;
				throw ex;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Saves an image to a memory buffer.
		/// </summary>
		/// <param name="image">
		/// The image to save.
		/// </param>
		/// <param name="imageFormat">
		/// The desired image format to use when saving the image.
		/// </param>
		/// <param name="pixelFormat">
		/// The pixel format to use when saving the image.
		/// </param>
		public byte [] Save(RALNEZO.Drawing.Image image, ImageFormat imageFormat, PixelFormat pixelFormat)
		{
			byte [] buffer = Save(image, imageFormat, BitsPerPixelFromPixelFormat(pixelFormat), m_QFactor);
			
			return buffer;
		}

		private byte [] Save(RALNEZO.Drawing.Image image, ImageFormat imageFormat, int bitsPerPixel, int quality)
		{
			MemoryStream memoryStream = new MemoryStream();

			SaveMemory(image, imageFormat, bitsPerPixel, quality, SaveModifyConstants.Overwrite, memoryStream);

			// Capacity is trimmed to Length so GetBuffer returns exactly the written bytes. For
			// example, 1000 bytes written into 1024 bytes of capacity come back as a 1000-byte
			// array.
			memoryStream.Capacity = (int)memoryStream.Length;
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

			return memoryStream.GetBuffer();
		}
		
		/// <summary>
		/// Saves an image to a stream object.
		/// </summary>
		/// <param name="image">
		/// The image to save into the stream.
		/// </param>
		/// <param name="stream">
		/// The stream to save into.
		/// </param>
		/// <param name="imageFormat">
		/// The image format to use when saving the image.
		/// </param>
		/// <param name="pixelFormat">
		/// The pixel format to use when saving.
		/// </param>
		/// <param name="modify">
		/// Specifies how to modify the data when saving.
		/// </param>
		public void Save(RALNEZO.Drawing.Image image, System.IO.Stream stream, ImageFormat imageFormat, PixelFormat pixelFormat, SaveModifyConstants modify)
		{
			Save(image, stream, imageFormat, BitsPerPixelFromPixelFormat(pixelFormat), 
				modify, m_QFactor);
		}

		private void Save(RALNEZO.Drawing.Image image, System.IO.Stream stream, ImageFormat imageFormat, 
			int bitsPerPixel, SaveModifyConstants modify, int quality)
		{
			SaveMemory(image, imageFormat, bitsPerPixel, quality, modify, stream);
		}

		/// <summary>
		/// Saves an image to a file, saving a stamp image in it.
		/// </summary>
		/// <param name="image">
		/// The image to save.
		/// </param>
		/// <param name="fileName">
		/// The file name to save.
		/// </param>
		/// <param name="imageFormat">
		/// The image format to save.
		/// </param>
		/// <param name="pixelFormat">
		/// The pixel format to save.
		/// </param>
		/// <param name="stampSize">
		/// Size of the stamp.
		/// </param>
		/// <param name="stampPixelFormat">
		/// The pixel format of the stamp.
		/// </param>
		/// <seealso cref="LoadStamp"/>
		public void Save(RALNEZO.Drawing.Image image, string fileName, ImageFormat imageFormat, 
			PixelFormat pixelFormat, Size stampSize, PixelFormat stampPixelFormat)
		{
			Save(image, fileName, imageFormat, BitsPerPixelFromPixelFormat(pixelFormat), 
				stampSize, BitsPerPixelFromPixelFormat(stampPixelFormat), m_QFactor);
		}

		private void Save(RALNEZO.Drawing.Image image, string fileName, ImageFormat imageFormat,
			int bitsPerPixel, Size stampSize, int stampBits, 
			int quality)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int format = ImageFormatConverter.Convert(imageFormat);

			// Stamps can only be saved in these formats. Any other format throws -16 before the
			// image is touched.
			if ( format != 5 &&
				format != 20 &&
				format != 10 &&
				format != 21 &&
				format != 23 &&
				format != 98 &&
				format != 101 &&
				format != 96 &&
				format != 97 &&
				format != 80)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)Lterr.ERROR_FEATURE_NOT_SUPPORTED );
			}

			int ret = RALNEZO_SUCCESS;
			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

					BITMAPHANDLE bitmap = m_bitmap.GetBitmap(m_bitmap.ActiveFrameIndex);

					SAVEFILEOPTION saveOptions = new SAVEFILEOPTION(0);

					L_GetDefaultSaveFileOption(ref saveOptions, 1638);

					// Flag 128 requests the stamp. Its size and bit depth come from the arguments,
					// not from the current image.
					saveOptions.Flags |= 128;
					saveOptions.StampWidth = stampSize.Width;
					saveOptions.StampHeight = stampSize.Height;
					saveOptions.StampBits = stampBits;

					m_rowCount = 0;
					m_lastPercent = -1;

					ret = RALNEZO_SUCCESS;
					if (OnProgressStatus != null)
					{						
						ret = SaveBitmapCB(fileName, ref bitmap, format, bitsPerPixel, 
							quality, m_fileSaveCallback, ref saveOptions);
					}
					else
					{
						ret = L_SaveBitmap(fileName, ref bitmap, format, bitsPerPixel, 
							quality, ref saveOptions);
					}

				m_bitmap = null;
				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

			}
			catch (RALNEZO.Exception ex)
			{
				m_bitmap = null;
				throw ex;
			}
			GC.KeepAlive(this);
		}

		
		/// <summary>
		/// Saves an image in the file at the specified offset.
		/// </summary>
		/// <param name="image">
		/// The image to save.
		/// </param>
		/// <param name="fileName">
		/// The file name to save the image to.
		/// </param>
		/// <param name="offsetBegin">
		/// The offset in the file at which the image is saved.
		/// </param>
		/// <param name="imageFormat">
		/// The image format of the file to save.
		/// </param>
		/// <param name="pixelFormat">
		/// The pixel format of the file to save.
		/// </param>
		/// <param name="modify">
		/// The save modify mode.
		/// </param>
		public void Save(RALNEZO.Drawing.Image image, string fileName, int offsetBegin, ImageFormat imageFormat,
			PixelFormat pixelFormat, SaveModifyConstants modify)
		{
			Save(image, fileName, offsetBegin, imageFormat, BitsPerPixelFromPixelFormat(pixelFormat), 
				modify, m_QFactor);
		}

		private void Save(RALNEZO.Drawing.Image image, string fileName, int offsetBegin, ImageFormat imageFormat, int bitsPerPixel, 
			SaveModifyConstants modify, int quality)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int format = ImageFormatConverter.Convert(imageFormat);

			
			// The offset is checked after the format is converted but before the file is opened,
			// so a negative offset never creates or opens the file.
			if (offsetBegin < 0)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				m_offsetBegin = offsetBegin;

				int	count = m_bitmap.GetFrameCount(FrameDimension.Page);

				// The returned descriptor is kept in m_fd. SaveBitmapCB checks it to route the
				// progress-reporting save to an offset write.
				m_fd = MYOPEN(fileName, 33538, 200);
				if (m_fd < 0)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)Lterr.ERROR_FILENOTFOUND );
				}
				

				// As with the plain file save, format 2 with more than one page is flagged for
				// SetupSave. The active frame is still the only one written here.
				bool fDoubleSave = (format == 2 && count > 1) ? true :  false;

				SAVEFILEOPTION saveOptions = new SAVEFILEOPTION(0);
				SetupSave(ref saveOptions, modify, fDoubleSave, bitsPerPixel);

				m_rowCount = 0;
				m_lastPercent = -1;

				BITMAPHANDLE bitmap = m_bitmap.GetBitmap(m_bitmap.ActiveFrameIndex);

				int ret = RALNEZO_SUCCESS;

				if (OnProgressStatus != null)
				{						
					ret = SaveBitmapCB(fileName,ref bitmap, format, 
						bitsPerPixel, quality, m_fileSaveCallback, ref saveOptions);
				}
				else
				{
					ret = L_SaveFileOffset(m_fd, m_offsetBegin, ref m_fileSizeWritten, 
						ref bitmap, format, bitsPerPixel, quality, 2, new IntPtr(0), new IntPtr(0), 
						ref saveOptions);
				}

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

				// The guard is released and the file is closed only on success here. The catch
				// block does the same cleanup on failure.
				m_bitmap = null;

				MYCLOSE(m_fd);
				m_fd = 0;

			}
			catch (RALNEZO.Exception ex)
			{
				m_bitmap = null;

				// m_fd is tested for 0, not for being negative. A failed open therefore reaches
				// this close with the negative value it returned.
				if (m_fd != 0)
				{
					MYCLOSE(m_fd);
				}
				m_fd = 0;

				throw ex;
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Loads a stamp image from the specified file.
		/// </summary>
		/// <param name="image">
		/// The image that will hold the loaded stamp.
		/// </param>
		/// <param name="fileName">
		/// The file name of the stamp image to load.
		/// </param>
		/// <seealso cref="Save(RALNEZO.Drawing.Image,string,ImageFormat,PixelFormat,Size,PixelFormat)"/>
		public void LoadStamp(RALNEZO.Drawing.Image image, string fileName)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

				SetupLoad(ref loadOptions, 1, 1, false, false);

				// The stamp is read into m_loadBitmap, and only after success is the target
				// cleared and reloaded from it.
				int ret = L_ReadFileStamp(fileName, ref m_loadBitmap, 0);

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

				m_bitmap.Clear();

				//update properties such as Size and PixelFormat
				m_bitmap.Load(ref m_loadBitmap);

				m_bitmap = null;
			}
			catch (RALNEZO.Exception ex)
			{
				m_bitmap = null;
				throw ex;
			}

			GC.KeepAlive(this);
		}
		
		
		/// <summary>
		/// Removes a page from a file.
		/// </summary>
		/// <param name="fileName">
		/// The file name to remove the page from.
		/// </param>
		/// <param name="page">
		/// The page to remove from the file.
		/// </param>
		public void DeletePage(string fileName, int page)
		{
			SAVEFILEOPTION saveOptions = new SAVEFILEOPTION(0);

			m_savePage = page;
			// Clearing m_bitmap lets SetupSave run without a current image. Any guard left by an
			// earlier operation is dropped.
			m_bitmap = null;

			// Page removal reuses the Replace save setup so that m_savePage selects the page.
			SetupSave(ref saveOptions, SaveModifyConstants.Replace, false, 0);

			int ret = L_DeletePage(fileName, (int)page, 0 /*reserved*/, ref saveOptions);

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Reads a comment block from a specified page of a file.
		/// </summary>
		/// <param name="fileName">
		/// The file name to read the comment from.
		/// </param>
		/// <param name="page">
		/// The file page which has the comment.
		/// </param>
		/// <param name="type">
		/// The type of comment to read.
		/// </param>
		/// <returns>
		/// A Comment object with the comment read from the file.
		/// </returns>
		/// <seealso cref="WriteComment"/>
		public Comment ReadComment(string fileName, int page, RALNEZO.Drawing.Imaging.Codecs.Comment.TypeConstants type)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);

			SetupInfo(ref loadOptions, page, true);

			Comment comment = null;
			try
			{
				comment = Comment.Read(fileName, loadOptions, type, true);

				//reset the callback we changed for the getinfo so other file loads are normal
				ResetInfo(RALNEZO_SUCCESS);
			}
			catch (RALNEZO.Exception ex)
			{
				ResetInfo(RALNEZO_SUCCESS);
				throw ex;
			}
			return comment;

		}

		/// <summary>
		/// Writes the current comments to the specified page of the file.
		/// </summary>
		/// <param name="fileName">
		/// The file name to write the current comment to.
		/// </param>
		/// <param name="page">
		/// The file page to write the comment to.
		/// </param>
		/// <seealso cref="ReadComment"/>
		public void WriteComment(string fileName, int page)
		{
			SAVEFILEOPTION saveOptions = new SAVEFILEOPTION(0);

			m_savePage = page;
			m_bitmap = null;

			SetupSave(ref saveOptions, SaveModifyConstants.Replace, false, 0);

			int ret = L_WriteFileComment(fileName, ref saveOptions);

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Gets the current comment of the specified type.
		/// </summary>
		/// <param name="type">
		///	Type of comment to read.
		/// </param>
		/// <returns>
		/// A Comment object with the current comment.
		/// </returns>
		public Comment GetComment(RALNEZO.Drawing.Imaging.Codecs.Comment.TypeConstants type)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);
			// An empty name with false reads the comment currently held in memory, not a file.
			return Comment.Read("", loadOptions, type, false);
		}
	
		/// <summary>
		/// Sets the current comment, used when the file is saved.
		/// </summary>
		/// <param name="comment">
		/// The comment to set.
		/// </param>
		public void SetComment(Comment comment)
		{
			Comment.Set(comment.Type, comment);
		}


		/// <summary>
		/// Clears the current comment information.
		/// </summary>
		/// <param name="type">
		/// Type of comment to clear.
		/// </param>
		public void ClearCommment(RALNEZO.Drawing.Imaging.Codecs.Comment.TypeConstants type)
		{
			Comment.Set(type, null);
		}

		/// <summary>
		/// Sets the tag; the tag is subsequently used when the file is saved.
		/// </summary>
		/// <param name="tag">
		/// Tag object that contains the information about the tag to set.
		/// </param>
		public void SetTag(Tag tag)
		{
			// The ID is validated before anything is copied, so an invalid tag throws without
			// allocating.
			Tag.CheckValidID(tag.Id);

			Tag copyTag;
			// A clone is sent to the library, so the caller's Tag is not allocated or disposed
			// here.
			copyTag = (Tag)tag.Clone();
			copyTag.Allocate();
			copyTag.GetData();

			try
			{
				int ret = L_SetTag((short)copyTag.Id, (short)copyTag.DataType, 
					(int)copyTag.DataCount, copyTag.Data);

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}
				copyTag.Dispose();
			}
			catch (RALNEZO.Exception ex)
			{
				copyTag.Dispose();
				throw ex;
			}
		}

		/// <summary>
		/// Gets the current tag with the specified ID.
		/// </summary>
		/// <param name="tagId">
		/// The specified tag to get.
		/// </param>
		/// <returns>
		/// Returns a Tag object with the information.
		/// </returns>
		public Tag GetTag(int tagId)
		{
			Tag.CheckValidID(tagId);

			short type = 0;
			int nElements = 0;

			// The first call passes a null buffer to learn the data size. A negative result is an
			// error and 0 means the tag has no data.
			int ret = L_GetTag((short)tagId, ref type, ref nElements, new IntPtr(0));
			if (ret < 0)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}

			Tag tag;
			tag = new Tag();
			tag.DataType = (Tag.DataTypeConstants)type;
			tag.Id = tagId;

			if (ret == 0)
			{
				return tag;
			}
			else
			{
				
				// The buffer is sized from the first call's result, so the second call can fill it
				// completely.
				IntPtr pData = new IntPtr(Win32.Alloc(ret));
				unsafe
				{
					if (pData.ToPointer() == (void*)0)
					{
						throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
					}
				}

				try
				{
					ret = L_GetTag((short)tag.Id, ref type, ref nElements, pData);

					// The second call must report at least one byte. Anything less means the data
					// vanished between the two calls.
					if (ret < 1)
					{
						throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
					}

					tag.SetData(pData, ret);
					
					return tag;
				}
				catch (RALNEZO.Exception ex)
				{
					unsafe
					{
						if(pData.ToPointer() != (void*)0)
							Win32.Free(pData.ToInt32());
					}

					throw ex;
				}
			}
		}

		
		/// <summary>
		/// Writes the current tags to the file.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to write the tag information to.
		/// </param>		
		/// <param name="page">
		/// The page of the image to write the tag to.
		/// </param>		
		public void WriteTag(string fileName, int page)
		{
			SAVEFILEOPTION saveOptions = new SAVEFILEOPTION(0);

			m_savePage = page;
			m_bitmap = null;

			SetupSave(ref saveOptions, SaveModifyConstants.Replace, false, 0);

			int ret = L_WriteFileTag(fileName, ref saveOptions);

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Clears the current tag with the specified ID.
		/// </summary>
		/// <param name="tagId">
		/// The tag ID to clear.
		/// </param>
		public void ClearTag(int tagId)
		{
			int ret = L_SetTag((short)tagId, 0, 0,  new IntPtr(0));

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Reads tag information of a specific page
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to read the tag from.
		/// </param>
		/// <param name="page">
		/// The page to read the tag from.
		/// </param>
		/// <param name="tagId">
		/// The ID of the tag to read from the file.
		/// </param>
		/// <returns>
		/// The Tag object with the tag information.
		/// </returns>
		public unsafe Tag ReadTag(string fileName, int page, int tagId)
		{
			Tag.CheckValidID(tagId);

			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);
				
			SetupInfo(ref loadOptions, page, false);

			System.IntPtr pData = new IntPtr(0);
			Tag tag = new Tag();
			try
			{
				// Starting from a cleared Tag lets callers tell "no such tag" from a tag with
				// data.
				tag.Clear(); //init so we know when there is a tag or not

				short type = 0;
				int nElements = 0;

				// This uses the same two-call pattern as GetTag. The first call returns the size
				// and the second fills a buffer of that size.
				int ret = L_ReadFileTag(fileName, (short)tagId, ref type, 
					ref nElements, new IntPtr(0), ref loadOptions);

				if (ret < 0)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}

				tag.DataType = (Tag.DataTypeConstants)type;
				tag.Id = tagId;

				if(ret > 0)
				{
					pData = new IntPtr(Win32.Alloc(ret));
					if (pData.ToPointer() == (void*)0)
					{
						throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
					}

					ret = L_ReadFileTag(fileName, (short)tag.Id, ref type, 
						ref nElements, pData, ref loadOptions);

					if (ret < 1)
					{
						throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
					}

					tag.SetData(pData, ret);

					// The buffer is freed as soon as SetData has taken the data, so the returned
					// Tag does not depend on it.
					if(pData.ToPointer() != (void*)0)
					{
						Win32.Free(pData.ToInt32());
					}
				}

				//reset the callback we changed for the getinfo so other file loads are normal
				ResetInfo(RALNEZO_SUCCESS);
			}
			catch (RALNEZO.Exception ex)
			{
				ResetInfo(RALNEZO_SUCCESS);
				if(pData.ToPointer() != (void*)0)
				{
					Win32.Free(pData.ToInt32());
				}

				tag.Clear(); //set to empty

				throw ex;
			}

			return tag;
		}

		private void SetupLoad(ref LOADFILEOPTION loadOptions, int page, int pages, bool loadInfo, bool paintWhileLoad)
		{
			// An animation load bypasses FinishBitmapPage in ResetLoad, so this flag is cleared at
			// the start of every load.
			m_animation = false;

			if (m_bitmap != null)
			{
				// The target image is emptied before loading, so pages from a previous load never
				// mix with the new ones.
				m_bitmap.Clear();
				m_hList = m_bitmap.GetList();
			}

			m_pageCount = 0;
			m_pages = pages;

			SetupInfo(ref loadOptions, page, loadInfo);

			m_paintWhileLoad = paintWhileLoad;

			if (m_paintWhileLoad)
			{
				loadOptions.Passes = m_progressivePasses;
			}

			m_pageStarted = false;

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Prepares the load options of an info or metadata call, as SetupLoad does for a load,
		/// but leaves the image and the page counters alone. ResetInfo undoes it.
		/// </summary>
		private void SetupInfo(ref LOADFILEOPTION loadOptions, int page, bool loadInfo)
		{
			// The library defaults are fetched first. The fields below (and SetupLoad, for passes)
			// then override only page, passes, perspective, sign and IFD.
			L_GetDefaultLoadFileOption(ref loadOptions, 32);

			loadOptions.PageNumber = page;

			// Flag 16 is set or cleared explicitly, so the result does not depend on the library
			// default.
			if (m_loadUseViewPerspective)
			{
				loadOptions.Flags |= 16;
			}
			else
			{
				loadOptions.Flags &= ~16;
			}

			if (m_loadSigned)
			{
				loadOptions.Flags |= 128; //load signed values
			}

			// Every options object is pushed to the library on each load, so these properties must
			// not be null when a load starts.
			m_PCDOptions.Set();
			m_WMFOptions.Set();
			m_PDFOptions.Set();
			m_J2KOptions.Set();
			m_rasterizeOptions.Set();

			if (loadInfo)
			{
				// The previous callback is saved here and restored in ResetLoad or ResetInfo.
				// Every SetupLoad with loadInfo set must be followed by one of those.
				m_loadInfoCB = L_SetLoadInfoCallback(m_infoCallback, new IntPtr(0));
				m_useLoadInfo = true;
			}
			else
			{
				m_useLoadInfo = false;
			}

			// An IFD is applied only when it is 8 or more. Smaller values leave the library to
			// choose the directory.
			if (m_loadIFD >= 8)
			{
				loadOptions.Flags |= 1024;
				loadOptions.IFD = m_loadIFD;
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Fills the save options from the Save* properties. modify and SavePage choose the page
		/// of a multipage file that the save writes: Overwrite writes page 1, Append a page past
		/// the last one, Replace and Insert the page SavePage. A double save (a many-frame GIF)
		/// takes its screen size from the first frame of the image being saved.
		/// </summary>
		private void SetupSave(ref SAVEFILEOPTION saveOptions, SaveModifyConstants modify, bool doubleSave, int bitsPerPixel)
		{
			L_GetDefaultSaveFileOption(ref saveOptions, SAVEFILEOPTION_Size);

			if (m_saveInterlaced)
			{
				saveOptions.Flags |= ESO_INTERLACED;
			}
			if (m_saveLSB)
			{
				saveOptions.Flags |= ESO_REVERSEBITS;
			}
			if (!m_savePageNumberTag)
			{
				saveOptions.Flags |= ESO_NOPAGENUMBER;
			}
			if (m_saveNoPalette)
			{
				saveOptions.Flags |= ESO_NOPALETTE;
			}
			if (m_saveOldJtif)
			{
				saveOptions.Flags |= ESO_SAVEOLDJTIF;
			}
			if (m_savePad4)
			{
				saveOptions.Flags |= ESO_PAD4;
			}
			if (m_PDFOptions.SaveUseDPI)
			{
				saveOptions.Flags |= ESO_PDF_SAVE_USE_BITMAP_DPI;
			}
			if (m_saveIFD != 0)
			{
				saveOptions.Flags |= ESO_USEIFD;
				saveOptions.IFD = m_saveIFD;
			}
			if (m_saveTileSize.Width > 0 && m_saveTileSize.Height > 0)
			{
				saveOptions.Flags |= ESO_TILEINFOVALID;
				saveOptions.TileWidth = m_saveTileSize.Width;
				saveOptions.TileHeight = m_saveTileSize.Height;
			}
			if (m_saveResolution != null && m_saveResolution.Length > 0)
			{
				DIMENSION [] resolutions = new DIMENSION[m_saveResolution.Length];
				for (int i = 0; i < resolutions.Length; i++)
				{
					resolutions[i].nWidth = m_saveResolution[i].Width;
					resolutions[i].nHeight = m_saveResolution[i].Height;
				}
				L_SetSaveResolution(resolutions.Length, resolutions);
			}

			switch (modify)
			{
				case SaveModifyConstants.Overwrite:
					saveOptions.PageNumber = 1;
					break;
				case SaveModifyConstants.Append:
					saveOptions.PageNumber = 2;
					break;
				case SaveModifyConstants.Replace:
					saveOptions.Flags |= ESO_REPLACEPAGE;
					saveOptions.PageNumber = m_savePage;
					break;
				case SaveModifyConstants.Insert:
					saveOptions.Flags |= ESO_INSERTPAGE;
					saveOptions.PageNumber = m_savePage;
					break;
			}

			if (doubleSave && m_bitmap != null)
			{
				BITMAPHANDLE first = m_bitmap.GetBitmap(0);
				saveOptions.GlobalWidth = first.Width;
				saveOptions.GlobalHeight = first.Height;
			}

			GC.KeepAlive(this);
		}

		private unsafe int ResetLoad(int ret)
		{
			int pcount = 0;
			if (ret != RALNEZO_SUCCESS)
			{
				// A failure still counts as success when at least one page was loaded and the page
				// limit was reached or there is no limit. For example, a limit of 3 with 3 pages
				// in the list succeeds.
				if (m_hList.ToPointer() != (void*)0)
				{
					if ((L_GetBitmapListCount(m_hList, ref pcount) == RALNEZO_SUCCESS) && (pcount > 0) && ((m_pages <= 0) || (pcount >= m_pages)))
					{
						ret = RALNEZO_SUCCESS;
					}
				}
				
			}
			//must handle the limited pages outside of library so it must be
			//cleared some times.
			if (ret == Lterr.ERROR_NORMAL_ABORT)
			{
				ret = RALNEZO_SUCCESS;
			}

			if (ret == RALNEZO_SUCCESS)
			{
				if (!m_animation)
				{
					// The last page is inserted here because the library does not signal the end
					// of the final page through the row callback.
					ret = FinishBitmapPage(ref m_loadBitmap, true);
				}
				else
				{
					m_pageStarted = false;
					L_ReleaseBitmap(ref m_loadBitmap);
				}
			}

			if (m_useLoadInfo)
			{
				// The load-info callback is restored even on failure, so a failed load does not
				// leave this component's callback installed.
				L_SetLoadInfoCallback(m_loadInfoCB, new IntPtr(0));
			}

			if (ret != RALNEZO_SUCCESS)
			{
				if (m_bitmap != null)
				{
					m_bitmap.Clear();
				}
			}

			// Flag bit 1 on the handle marks memory that still belongs to m_loadBitmap. Handles
			// already given to a frame were zeroed, so they are not freed here.
			if (!m_animation && (m_loadBitmap.Flags & 1) == 1)
			{
				L_FreeBitmap(ref m_loadBitmap);
			}

			// Releasing the guard is the last step of every load, whether it succeeded or failed.
			m_bitmap = null;

			GC.KeepAlive(this);

			return ret;
		}

		private int FinishBitmapPage(ref BITMAPHANDLE bitmapHandle, bool last)
		{
			// A page is inserted only if one was started. Repeated calls, or a call before any
			// data arrives, return success and do nothing.
			if (!m_pageStarted)
			{
				return RALNEZO_SUCCESS;
			}

			// The bitmap size is updated before the handle becomes a frame, so the frame reports
			// the number of rows actually received.
			L_UpdateBitmapSize(ref bitmapHandle);

			m_pageStarted = false;

			L_ReleaseBitmap(ref bitmapHandle);

			//save the image as another page/frame
			m_bitmap.InsertFrame(ref bitmapHandle, -1);

			//the raw format is updated for each frame
			m_bitmap.RawFormat = ImageFormatConverter.Convert(m_fileInfo.Format);

			//don't free the memory, it is still being used as a page
			bitmapHandle.Zero();

			return RALNEZO_SUCCESS;
		}

		private string ConstructCodecsString(string [] codecs)
		{
			string codecString = "";
			// Names are joined with commas and no trailing comma. For example, {"a","b"} gives
			// "a,b", and an empty array gives "".
			for (int i = 0; i < codecs.Length; i++)
			{
				codecString += codecs[i];
				if (i != codecs.Length - 1)
				{
					codecString += ",";
				}
			}
			return codecString;
		}
		
		private int LoadInfoCallback(int fd, ref LOADINFO pLoadInfo, IntPtr pUserData)
		{
			// The event runs first, so handlers can set the LoadInfo properties that are copied
			// below.
			FireLoadInfo();

			int ret;
			// A LoadInfo format of 0 means nobody described the data. Returning -9 then makes the
			// library fail the load.
			if (m_loadInfoFormat != 0)
			{
				pLoadInfo.Format = m_loadInfoFormat;
				pLoadInfo.Format = m_loadInfoFormat;
				pLoadInfo.Width = m_loadInfoWidth;
				pLoadInfo.Height = m_loadInfoHeight;
				pLoadInfo.BitsPerPixel = m_loadInfoBits;
				pLoadInfo.XResolution = m_loadInfoXRes;
				pLoadInfo.YResolution = m_loadInfoYRes;
				pLoadInfo.Offset = m_loadInfoOffset;
				pLoadInfo.Flags = m_loadInfoFlags;

				// With flag 4096 the library is given a 256-entry palette, 4 bytes per entry (blue,
				// green, red, 0), 1024 bytes in all. IOPalette must therefore hold at least 256 colors.
				if ((pLoadInfo.Flags & 4096) == 4096)
				{
					Color [] colors = m_IOPalette.Entries;
					int index = 0;
					for (int i = 0; i < 256; i++)
					{
						pLoadInfo.rgbQuad[index] = colors[i].B;
						pLoadInfo.rgbQuad[index + 1] = colors[i].G;
						pLoadInfo.rgbQuad[index + 2] = colors[i].R;
						pLoadInfo.rgbQuad[index + 3] = 0;
						index += 4;
					}
				}
				ret = RALNEZO_SUCCESS;
			}
			else
			{
				ret = Lterr.ERROR_FILE_FORMAT;
			}

			return ret;
		}

		private unsafe int BitmapLoadCallback(IntPtr pFileInfo, IntPtr pBitmapHandle, IntPtr pBuffer, 
			int flags, int row, int lines, IntPtr userData)
		{
			// Flags 4 and 1 together mark the first row of a new page. The page limit is enforced
			// here before any data for that page is accepted.
			if (((flags & 4) == 4) && 
				((flags & 1) == 1))
			{
				// Returning -29 stops the library. For example, with a limit of 2, the third page
				// is refused and ResetLoad treats -29 as success.
				if (m_pageCount >= m_pages && m_pages != -1)
				{
					return -29;
				}

				m_pageStarted = true;

				m_pageCount++;
				
				// The page's file information is copied before the FilePage event, so handlers see
				// the InfoXXX properties of the page that is about to load.
				CopyFileInfo(ref m_fileInfo, pFileInfo);
				FireFilePage();
			}

			m_animation = false;

			BITMAPHANDLE bitmapHandle = new BITMAPHANDLE(pBitmapHandle);
			// FinishBitmapPage zeroes the handle on the last rows, so the page height is kept here.
			int height = bitmapHandle.Height;
			if (!m_animation)
			{
				// Flags 8 and 2 together mark the last row of a page. The finished page becomes a
				// frame, and the 156-byte handle is zeroed so the library starts the next page
				// with a fresh bitmap.
				if (((flags & 8) == 8) &&
					((flags & 2) == 2))
				{
					FinishBitmapPage(ref bitmapHandle, false);
					Win32.ZeroMemory(pBitmapHandle, 156);

					int * t = (int *)pFileInfo.ToPointer();

					// When the first field of the file info is 146, loading also stops once the
					// page count has reached the limit.
					if ((*t == 146) && ((uint)m_pageCount >= (uint)m_pages))
					{
						Win32.ZeroMemory((pBitmapHandle), 156);
						return -29;
					}
				}
			}
			else
			{
				m_pageStarted = false;
				L_ReleaseBitmap(ref bitmapHandle);
			}

			if (OnProgressStatus != null)
			{		
				// A new page restarts the row counter, so each page reports its own 0 to 100
				// progress.
				if ((flags & 4) == 4)
				{
					m_rowCount = 0;
					m_lastPercent = -1;
				}

				m_rowCount += lines;
				// Progress is rows received over the page height. For example, 150 of 600 rows
				// gives 25, and the event fires only when this whole percentage changes.
				int percent = Win32.MulDiv(m_rowCount, 100, height);

				if (percent != m_lastPercent)
				{
					m_lastPercent = percent;
					int ret = StatusCallBack(percent);
					
					if (ret != RALNEZO_SUCCESS)
					{
						return ret;
					}
				}
			}

			return RALNEZO_SUCCESS;
		}

		private void ResetInfo(int ret)
		{
			// ResetInfo restores the load-info callback only if this component installed one, so
			// an info call that skipped it leaves the current callback alone.
			if (m_useLoadInfo)
			{
				L_SetLoadInfoCallback(m_loadInfoCB, new IntPtr(0));
			}

			GC.KeepAlive(this);
		}


		private void FireLoadInfo()
		{
			if (OnLoadInfo != null)
			{
				OnLoadInfo(this, new System.EventArgs());
			}
		}

		private void FireFilePage()
		{
			if (OnFilePage != null)
			{
				OnFilePage(this, new System.EventArgs());
			}
		}

		private bool FireProgressStatus(int percent)
		{
			if (OnProgressStatus != null)
			{
				ProgressEventArgs e = new ProgressEventArgs(percent);

				OnProgressStatus(this, e);

				// Setting Canceled in the handler turns into -100 in StatusCallBack, which aborts
				// the load or save.
				return !e.Canceled;
			}

			return true;
		}

		private void FireReadyStateChange()
		{
			if (OnReadyStateChange != null)
			{
				OnReadyStateChange(this, new ReadyStateChangeEventArgs(m_imageDataPathData.m_readyState ));
			}
		}

		private int StatusCallBack(int percent)
		{
			bool fireEvent = FireProgressStatus(percent);
			
			if (!fireEvent)
			{
				return -100;
			}
			return RALNEZO_SUCCESS;
		}

		private static int BitsPerPixelFromPixelFormat(PixelFormat format)
		{
			int bits = 0;
			bool pixelPalette = false;
			bool grayScale = false;
			int value1 = 0;
			int value2 = 0;

			PixelFormatConverter.Convert(format, out bits, out pixelPalette, out grayScale, out value1, out value2);

			return bits;
		}

		private int FileSaveCallback(ref BITMAPHANDLE bitmapHandle, IntPtr buffer, int row, int lines, 
			IntPtr userData)
		{
			// The rows are copied from the bitmap into the library's buffer. lines rows of
			// BytesPerLine bytes each, for example 4 rows of 1200 bytes, give 4800 bytes.
			int rgbLength = bitmapHandle.BytesPerLine;
			int height = bitmapHandle.Height;

			int bytes = lines * rgbLength;

			int ret = RALNEZO_SUCCESS;

			if (L_GetBitmapRow(ref bitmapHandle, buffer, row, bytes) != bytes)
			{
				// A short copy returns 0, which the library sees as a failure, and no progress is
				// reported for that block.
				ret = Lterr.FAILURE;
			}

			if (ret == RALNEZO_SUCCESS)
			{
				m_rowCount += lines;
				int percent = Win32.MulDiv(m_rowCount, 100, height);
				if (percent != m_lastPercent)
				{
					m_lastPercent = percent;
					ret = StatusCallBack(percent);
				}
				else
				{
					ret = RALNEZO_SUCCESS;
				}
			}
			return ret;

		}

		private int SaveBitmapCB(string fileName, ref BITMAPHANDLE inBitmap, int format, int bits, int qFactor, 
			FILESAVECALLBACK callback, ref SAVEFILEOPTION saveOptions)
		{
			BITMAPHANDLE tBitmap = new BITMAPHANDLE(0);

			int ret = RALNEZO_SUCCESS;
			bool accessed = false;
			bool tempBmpAllocated = false;

			try
			{
				// A bit depth of 0 means the image's own depth is saved.
				if (bits == 0)
				{
					bits = inBitmap.BitsPerPixel;
				}

				// Before saving in a format outside this list, a rotated image is converted to the
				// normal view perspective in place. The listed formats keep the image's view
				// perspective as it is.
				if((IsRotated(ref inBitmap)!=0) && //view perspective is not normal
					format != 87 &&
					format != 88 &&
					format != 85 &&
					format != 86 &&
					format != 3 &&
					format != 17 &&
					format != 25 &&
					format != 27 &&
					format != 28 &&
					format != 29 &&
					format != 93 &&
					format != 94 &&
					format != 95 &&
					format != 139 &&
					format != 140 &&
					format != 138
					)
				{
					ret = L_ChangeBitmapViewPerspective(0, ref inBitmap, 0);
					if (ret != RALNEZO_SUCCESS)
					{
						throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
					}
				}

				if (format == 51)
				{
					// Format 51 is always written at 576x720. Any other size is copied to a
					// temporary bitmap and resized, and inBitmap then refers to that copy.
					if (inBitmap.Width != 576 || inBitmap.Height != 720)
					{
						tempBmpAllocated = true;
						if((IsRotated(ref tBitmap) != 0))
						{
							ret = L_ChangeBitmapViewPerspective(ref tBitmap, ref inBitmap, 0);
							if (ret != RALNEZO_SUCCESS)
							{
								throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
							}
						}
						else
						{
							ret = L_CopyBitmap(ref tBitmap, ref inBitmap);
							if (ret != RALNEZO_SUCCESS)
							{
								throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
							}
						}

						ret = L_SizeBitmap(ref tBitmap, 576, 720, 1);
						if (ret != RALNEZO_SUCCESS)
						{
							throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
						}

						inBitmap.Copy(ref tBitmap);
					}
				}

				// The bitmap is accessed for the whole save and released afterwards, on both the
				// success and the failure path.
				L_AccessBitmap(ref inBitmap);
				accessed = true;

				if (m_fd != 0)
				{
					ret = L_SaveFileOffset(m_fd, m_offsetBegin, ref m_fileSizeWritten, 
						ref inBitmap, format, bits, qFactor, 2, new IntPtr(0),
						new IntPtr(0), ref saveOptions);
				}
				else 
				{
					// When the save depth is 4 bits or less and differs from the image depth, mode
					// 1 is passed instead of 2.
					if (inBitmap.BitsPerPixel != bits && bits <= 4)
					{
						ret = L_SaveFile(fileName, ref inBitmap, format, bits, qFactor, 1,	callback, new IntPtr(0), ref saveOptions);
					}
					else
					{
						ret = L_SaveFile(fileName, ref inBitmap, format, bits, qFactor, 2,	callback, new IntPtr(0), ref saveOptions);
					}
				}

				L_ReleaseBitmap(ref inBitmap);
				accessed = false;

				// The temporary resized bitmap belongs to this method and is freed here. inBitmap
				// had only borrowed its handle.
				if (tempBmpAllocated)
				{
					L_FreeBitmap(ref tBitmap);
				}

				return ret;
			}
			catch (RALNEZO.Exception ex)
			{
				if (accessed)
				{	
					L_ReleaseBitmap(ref inBitmap);
				}
				if(tempBmpAllocated)
				{
					L_FreeBitmap(ref tBitmap);
				}
				throw ex;
			}
		}

		private unsafe void SaveMemory(RALNEZO.Drawing.Image image, ImageFormat imageFormat, int bitsPerPixel, int quality, 
			SaveModifyConstants modify, System.IO.Stream stream)
		{
			if (image == null)
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			if (m_bitmap != null) //re-entrant
			{
				throw new RALNEZO.Exception(RALNEZO.Exception.CodeConstants.INVALID_PARAMETER);
			}

			int ret = Lterr.ERROR_NOT_INITIALIZED;
			bool redirected = false;

			// The redirect stream is cleared first, so callbacks from a previous save can never
			// write into a stale stream.
			m_redirectStream = null;
			try
			{
				m_bitmap = (RALNEZO.Drawing.Bitmap) image;

				IntPtr handle = m_bitmap.GetList();

				if (handle.ToPointer() != (void *)0)
				{
					int count = 0;
					L_GetBitmapListCount(handle, ref count);
					
					int	format = ImageFormatConverter.Convert(imageFormat);

					bool fDoubleSave = (format == 2 && count > 1) ? true :  false;
					
					SAVEFILEOPTION saveOptions = new SAVEFILEOPTION(0);

					SetupSave(ref saveOptions, modify, fDoubleSave, bitsPerPixel);

					m_rowCount = 0;
					m_lastPercent = -1;

					m_redirectStream = stream;

					// From here until the finally block, all library file I/O goes to the stream
					// through the My* callbacks. The "DUMMY" name is never opened on disk.
					L_RedirectIO(m_myOpen, m_myRead, m_myWrite, m_mySeek, m_myClose, 
						new IntPtr(0));

					redirected = true;

					//fake file name, we dont use it.
					if (fDoubleSave)
					{
						ret = L_SaveBitmapList("DUMMY", handle, format, bitsPerPixel, 
							quality, ref saveOptions);
					}
					else
					{
						BITMAPHANDLE bitmap = m_bitmap.GetBitmap(m_bitmap.ActiveFrameIndex);
						if (OnProgressStatus != null)
						{
							ret = SaveBitmapCB("DUMMY", ref bitmap, format, bitsPerPixel, 
								quality, m_fileSaveCallback, ref saveOptions);
						}
						else
						{
							ret = L_SaveBitmap("DUMMY", ref bitmap, format, bitsPerPixel, 
								quality, ref saveOptions);
						}
					}
				}

				m_bitmap = null;

				if (ret != RALNEZO_SUCCESS)
				{
					throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
				}
			}
			catch (RALNEZO.Exception ex)
			{
				m_bitmap = null;
				throw ex;
			}
			finally
			{
				// Redirection is undone only if it was set up, so an early failure does not touch
				// the global I/O hooks.
				if (redirected)
				{
					L_RedirectIO(new IntPtr(0), new IntPtr(0), new IntPtr(0), new IntPtr(0), new IntPtr(0), new IntPtr(0));
				}
				m_redirectStream = null;
			}
		}

		private int MyOpen(string fileName, int mode, int share, IntPtr userData)
		{
			// Open always rewinds the stream and returns 1 as the descriptor. The fd values passed
			// back are not checked.
			m_redirectStream.Seek(0, System.IO.SeekOrigin.Begin);
			return 1;
		}

		private int MyRead(int fd, IntPtr data, int count, IntPtr userData)
		{
			int read = 0;
			if (count > 0)
			{
				byte [] buffer = new byte[count];
				read = m_redirectStream.Read(buffer, 0, count);
				if (read > 0)
				{
					Win32.CopyMemory(data, buffer, read);
				}
			}

			return read;
		}
		private int MyWrite(int fd, IntPtr data, int count, IntPtr userData)
		{
			if (count > 0)
			{
				// Native memory is copied into a managed array because Stream.Write cannot read
				// from an IntPtr.
				byte [] buffer = new byte[count];
				Win32.CopyMemory(buffer, data, count);

				m_redirectStream.Write(buffer, 0, buffer.Length);
			}

			return count;
		}

		private int MySeek(int fd, int pos, int origin, IntPtr userData)
		{
			long lseekpos = 0;
			switch(origin)
			{
				// Origins 0, 1 and 2 map to Begin, Current and End, matching the C lseek values.
				// Any other origin leaves the position where it is.
				case 0: lseekpos = m_redirectStream.Seek(pos, System.IO.SeekOrigin.Begin);break;
				case 1: lseekpos = m_redirectStream.Seek(pos, System.IO.SeekOrigin.Current);break;
				case 2: lseekpos = m_redirectStream.Seek(pos, System.IO.SeekOrigin.End);break;
				default: break;
			}

			// A seek past the end is filled with zero bytes, so the library can write after a gap.
			// For example, seeking to 120 in a 100-byte stream writes 20 zero bytes.
			if (lseekpos > m_redirectStream.Length)
			{
				m_redirectStream.Seek(0, System.IO.SeekOrigin.End);
				int ocount = (int)(lseekpos - m_redirectStream.Length);
				if (ocount > 0)
				{
					byte [] buffer = new byte[ocount];
					m_redirectStream.Write(buffer, 0, buffer.Length);
				}
			}

			// The position is read back from the stream, so the value returned is where the stream
			// actually is.
			lseekpos = m_redirectStream.Seek(0, System.IO.SeekOrigin.Current);

			return (int)lseekpos;
		}

		private int MyClose(int fd, IntPtr userData)
		{
			return 0;
		}

		/// <summary>
		/// ISerializable interface
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
		}

		/// <summary>
		/// Determines whether or not to load data signed if the image supports it.
		/// </summary>
		public bool LoadSigned
		{
			get
			{
				return m_loadSigned;
			}
			set
			{
				m_loadSigned = value;
			}
		}

		/// <summary>
		/// Size of the tile to save.
		/// </summary>
		public Size SaveTileSize
		{
			get
			{
				return m_saveTileSize;
			}
			set
			{
				m_saveTileSize = value;
			}
		}

		/// <summary>
		/// Returns any special file extension information from the file.
		/// </summary>
		/// <param name="fileName">
		/// Name of the file to get the extensions of.
		/// </param>
		/// <returns>
		/// Returns an Extensions object with the information of the file.
		/// </returns>
		/// <seealso cref="Extensions"/>
		public Extensions ReadExtensions(string fileName)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);
			// ReadExtensions runs SetupLoad without the load-info callback, which also clears any
			// image held in m_bitmap.
			SetupLoad(ref loadOptions, 1, -1, false, false);

			Extensions extensions = Extensions.ReadExtensions(fileName, ref loadOptions);

			return extensions;
		}

		private int TransformFileCallback(int uMarker, 
			int uMarkerSize, 
			Byte [] pMarkerData, 
			IntPtr pUserData,
			int uTransform,
			IntPtr pfnRALNEZOCallback,
			IntPtr pRALNEZOUserData)
		{
			// The library's marker writer is valid only inside this callback. It is stored so
			// WriteMarker can use it, then cleared after the event.
			m_pRALNEZOWriteMarkerCallback = pfnRALNEZOCallback;
			m_pRALNEZOWriteMarkerCallbackData = pRALNEZOUserData;

			TransformMarkerEventArgs e;
			e = new TransformMarkerEventArgs(uMarker, pMarkerData, uTransform);

			if (OnTransformMarker != null)
			{
				OnTransformMarker(this, e);				
			}

			m_pRALNEZOWriteMarkerCallback = new IntPtr(0);

			// Default continues the transform, Ignore returns 5, and every other action returns
			// -100.
			int ret = Lterr.ERROR_USER_ABORT;
			if (e.Action == TransformMarkerEventArgs.ActionConstants.Default)
			{
				ret = RALNEZO_SUCCESS;
			}
			if (e.Action == TransformMarkerEventArgs.ActionConstants.Ignore)
			{
				ret = Lterr.SUCCESS_IGNOREMARKER;
			}

			GC.KeepAlive(this);

			return ret;
		}

		/// <summary>
		/// Writes the specified marker in raw format to the new file created during TransformFile.
		/// </summary>
		/// <remarks>
		/// This method can only be called during the TransformMarker event.
		/// </remarks>
		/// <param name="marker">
		/// Marker to add to the new file.
		/// </param>
		/// <param name="data">
		/// The data to write to the new file.
		/// </param>
		/// <seealso cref="TransformFile"/>
		/// <seealso cref="OnTransformMarker"/>
		public void WriteMarker(int marker, byte [] data)
		{
			// A null writer means no TransformMarker event is running, so the call is refused with
			// -16.
			if (m_pRALNEZOWriteMarkerCallback == new IntPtr(0))
			{
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)Lterr.ERROR_FEATURE_NOT_SUPPORTED);
			}
			int ret = L_MarkerCallbackProxy(m_pRALNEZOWriteMarkerCallback, 
				 marker, data.Length, data, m_pRALNEZOWriteMarkerCallbackData);
			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Copies the data of srcFileName to dstFileName, while optionally transforming the data.
		/// </summary>
		/// <param name="srcFileName">
		/// Source file to transform.
		/// </param>
		/// <param name="dstFileName">
		/// The destination file name for the transformed file.
		/// </param>
		/// <param name="flags">
		/// The transform flags to use when transforming the data.
		/// </param>
		/// <param name="page">
		/// The page to transform from the source file.</param>
		public void TransformFile(string srcFileName, string dstFileName, 
			TransformFileConstants flags, int page)
		{
			LOADFILEOPTION loadOptions = new LOADFILEOPTION(0);
			int ret = RALNEZO_SUCCESS;
			
			STATUSCALLBACK scb = null;
			
			IntPtr pUserData = new IntPtr(0);

			// A non-null writer means TransformFile was called from inside a TransformMarker
			// event. That nested call is refused.
			if (m_pRALNEZOWriteMarkerCallback != new IntPtr(0))
			{				
				throw new RALNEZO.Exception((RALNEZO.Exception.CodeConstants)Lterr.ERROR_FEATURE_NOT_SUPPORTED);
			}				

			// The global status callback is removed for the transform and restored afterwards,
			// before any error is thrown.
			scb = L_GetStatusCallBack(ref pUserData);
			L_SetStatusCallBack(null, new IntPtr(0));
			                        

			L_GetDefaultLoadFileOption(ref loadOptions, 32);

			loadOptions.PageNumber = page;

			ret = L_TransformFile(srcFileName, dstFileName, (int)flags, 
					m_transformFileCallback, new IntPtr(0), ref loadOptions);

			L_SetStatusCallBack(scb, pUserData);

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Converts a buffer of pixel data to a different pixel format.
		/// </summary>
		/// <param name="buffer">
		/// Buffer of memory to convert.
		/// </param>
		/// <param name="width">
		/// Number of pixels in a scan line.
		/// </param>
		/// <param name="srcPixelFormat">
		/// The Pixel Format of the source buffer.
		/// </param>
		/// <param name="destPixelFormat">
		/// The desired Pixel Format after the conversion.
		/// </param>
		/// <param name="srcOrder">
		/// The order of source buffer.
		/// </param>
		/// <param name="destOrder">
		/// The order of the destination buffer.
		/// </param>
		/// <param name="srcPalette">
		/// The palette of the source buffer.
		/// </param>
		/// <param name="destPalette">
		/// The palette of the destination buffer.
		/// </param>
		/// <param name="flags">
		/// Conversion flags.
		/// </param>
		/// <param name="lowBit">
		/// The low bit used for grayscale data.
		/// </param>
		/// <param name="highBit">
		/// The high bit used for grayscale data.
		/// </param>
		public void ConvertBuffer(byte [] buffer, int width, PixelFormat srcPixelFormat, PixelFormat destPixelFormat,
			ByteOrder srcOrder, ByteOrder destOrder, ColorPalette srcPalette, ColorPalette destPalette, ConvertBufferConstants flags, int lowBit, int highBit)
		{
			int bitsPerPixel = BitsPerPixelFromPixelFormat(srcPixelFormat);
			int bitsPerPixel2 = BitsPerPixelFromPixelFormat(destPixelFormat);

			Win32.RGBQUAD [] p1 = GetRGB(srcPalette);
			Win32.RGBQUAD [] p2 = GetRGB(destPalette);

			int ret;
			// Each palette is passed only when it is given. A null palette is sent as a null
			// pointer, not as an empty array.
			if (srcPalette != null && destPalette != null)
			{
				ret = L_ConvertBufferExt(buffer, width, bitsPerPixel, bitsPerPixel2, 
					(int)srcOrder, (int)destOrder, ref p1[0], ref p2[0], (int)flags, lowBit, highBit);
			}
			else if (srcPalette != null && destPalette == null)
			{
				ret = L_ConvertBufferExt(buffer, width, bitsPerPixel, bitsPerPixel2, 
					(int)srcOrder, (int)destOrder, ref p1[0], new IntPtr(0), (int)flags, lowBit, highBit);
			}
			else if (srcPalette == null && destPalette != null)
			{
				ret = L_ConvertBufferExt(buffer, width, bitsPerPixel, bitsPerPixel2, 
					(int)srcOrder, (int)destOrder, new IntPtr(0), ref p2[0], (int)flags, lowBit, highBit);
			}
			else
			{
				ret = L_ConvertBufferExt(buffer, width, bitsPerPixel, bitsPerPixel2, 
					(int)srcOrder, (int)destOrder, new IntPtr(0), new IntPtr(0), (int)flags, lowBit, highBit);
			}

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		internal static Win32.RGBQUAD[] GetRGB(ColorPalette palette)
		{
			if (palette != null)
			{
				Color [] colors = palette.Entries;
				int colorCount = colors.Length;
				if (colorCount < 1)
				{
					// A null or empty palette gives an empty array. Callers must not index it.
					return new Win32.RGBQUAD[0];
				}
				else
				{
					Win32.RGBQUAD [] rgb = new Win32.RGBQUAD[colorCount];
					for (int i = 0; i < colorCount; i++)
					{
						rgb[i].rgbRed = colors[i].R;
						rgb[i].rgbGreen = colors[i].G;
						rgb[i].rgbBlue = colors[i].B;
						rgb[i].rgbReserved = 0;
					}
					return rgb;
				}
			}

			return new Win32.RGBQUAD[0];
		}

		
		/// <summary>
		/// Sets the markers that are used for the next file save.
		/// </summary>
		/// <param name="mc">
		/// MarkerCollection object containing the markers, or null to clear them.
		/// </param>
		public void SetCurrentMarkers(MarkerCollection mc)
		{  
			int ret;
			if (mc != null)
			{
				ret = BraraFen.Ltfil.L_SetMarkers(mc.MarkersInternal,0);
			}
			else
			{
				ret = BraraFen.Ltfil.L_SetMarkers(new IntPtr(0),0);
			}
			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		/// <summary>
		/// Retrieves the current markers.
		/// </summary>
		/// <returns>
		/// MarkerCollection object containing the current markers, or null
		/// if there are none.
		/// </returns>
		public MarkerCollection GetCurrentMarkers()
		{
			int ptrMC = 0;
			// A pointer of 0 means no markers are set, and null is returned.
			int ret = BraraFen.Ltfil.L_GetMarkers(ref ptrMC,0);
			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
			else
			{
				if(ptrMC != 0)
				{
					return new MarkerCollection(new IntPtr(ptrMC));
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Writes the comments, tags, and/or markers in memory as specified by the flags to the image file.
		/// </summary>
		/// <param name="fileName">
		/// File name to write to.
		/// </param>
		/// <param name="flags">
		/// Flags to determine which metadata to store.
		/// </param>
		public void WriteMetaData(string fileName, WriteMetaDataFlagsConstants flags)
		{
			int ret;
			ret = BraraFen.Ltfil.L_WriteFileMetaData(fileName,(int)flags,new IntPtr(0));

			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}
		}

		private BraraFen.Ltfil.OVERLAYCALLBACK m_myOverlayCallback;
		private OverlayCallback m_overlayCallback;
		private bool m_overlaying;
		private IntPtr m_oldOverlayCallback;
		private IntPtr m_oldOverlayUserData;
		private int m_oldOverlayFlags;

		/// <summary>
		/// Starts the process of placing an overlay image on top of an image as it is loaded.
		/// </summary>
		/// <param name="callback">
		/// Callback to handle the process of setting the overlay.
		/// </param>
		/// <param name="mode">
		/// The operation to use when laying the overlay.
		/// </param>
		/// <seealso cref="OverlayCallback"/>
		public void StartOverlay(OverlayCallback callback, OverlayCallbackMode mode)
		{
			// Any earlier overlay is stopped first, so the saved old callback is always the one
			// from before this component's overlay.
			StopOverlay();

			L_GetOverlayCallback(ref m_oldOverlayCallback, ref m_oldOverlayUserData, ref m_oldOverlayFlags);
			// If this registration fails, m_overlaying stays false, so StopOverlay does not
			// restore a callback that was never replaced.
			int ret = L_SetOverlayCallback(m_myOverlayCallback, new IntPtr(0), (int)mode);
			if (ret != RALNEZO_SUCCESS)
			{
				throw new RALNEZO.Exception( (RALNEZO.Exception.CodeConstants)ret );
			}

			m_overlayCallback = callback;
			m_overlaying = true;
		}

		/// <summary>
		/// Stops the overlay process and restores the previous overlay callback.
		/// </summary>
		public void StopOverlay()
		{
			if (m_overlaying)
			{
				m_overlaying = false;
				m_overlayCallback = null;
				L_SetOverlayCallback(m_oldOverlayCallback, m_oldOverlayUserData, m_oldOverlayFlags);
			}
		}

		private int MyOverlayCallback(ref FILEOVERLAYCALLBACKDATA callbackData, IntPtr userData)
		{
			if (m_overlayCallback != null)
			{
				// The callback is forwarded only while pages remain under the limit. With no limit
				// (-1), it is forwarded while the overlay page is beyond the pages already
				// counted.
				if (m_pageCount < m_pages || (m_pages == -1 && m_pageCount < callbackData.nPageNumber))
				{
					string name = Marshal.PtrToStringAnsi(new IntPtr(callbackData.pszFilename));

					OverlayEventArgs args = new OverlayEventArgs(name, callbackData.nPageNumber, (callbackData.bInfo != 0));

					m_overlayCallback(this, args);

					if (args.Info)
					{
						callbackData.nInfoWidth = args.InfoWidth;
						callbackData.nInfoHeight = args.InfoHeight;
						// Adding 0.5 before truncating rounds a positive resolution to the nearest
						// integer. For example, 299.6 becomes 300.
						callbackData.nInfoXResolution = (int)(args.InfoHorizontalResolution + 0.5f); //Round to nearest int
						callbackData.nInfoYResolution = (int)(args.InfoVerticalResolution + 0.5f); //Round to nearest int
					}
					else
					{
						if (args.Image != null)
						{
							RALNEZO.Drawing.Bitmap bitmap = args.Image as RALNEZO.Drawing.Bitmap;
							if (!bitmap.Empty)
							{
								BITMAPHANDLE handle = bitmap.GetRalnezoBitmap(0);

								IntPtr lptr = new IntPtr(callbackData.pLoadBitmap);
								// The overlay bitmap's handle is copied into the library's load
								// bitmap, which then owns the pixel data.
								FillToIntPtr(ref lptr, ref handle);

								//zero the bitmap handle or it will free the memory
								handle.Zero();

								//update the image to reflect that data change
								bitmap.UpdateRalnezoBitmap(ref handle, 0);

								// After the handle is zeroed the frame holds no data of its own,
								// so it is removed from the overlay image.
								bitmap.DeleteFrame(FrameDimension.Page, 0);
							}
						}
					}
				}
			}

			return RALNEZO_SUCCESS;
		}
	}
}
