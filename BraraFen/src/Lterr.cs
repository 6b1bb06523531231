/*
 * Defines integer status codes as compile-time constants on one class, where the sign of a value
 * carries the outcome. Seven positive values mark kinds of success, zero marks a plain failure,
 * and negative values from -1 down to -811 name particular errors. The errors are grouped into
 * numbered blocks that mostly share a name prefix, with unnamed gaps between many of the blocks.
 * The number is what a comparison sees, not the name: a few names share one number, and one ERROR_
 * name holds a positive value.
 */
namespace BraraFen
{
    /// <summary>
    /// Holds only public const int fields, and C# makes each const implicitly static, so every
    /// value is read as Lterr.NAME without an instance. The compiler copies a const value into
    /// every assembly that references it, so renumbering any entry takes effect elsewhere only
    /// after those assemblies are rebuilt. The class declares no instance members, so an instance
    /// made with new carries no data.
    /// </summary>
    public class Lterr
    {
        /// <summary>
        /// The success values run from 7 down to SUCCESS at 1 with no gaps. A test such as result
        /// &gt;= SUCCESS therefore accepts all seven, and rejects FAILURE and every negative ERROR_
        /// code. For example, SUCCESS_RETRY at 4 passes that test, while 0 and ERROR_FILE_FORMAT at
        /// -9 fail it.
        /// </summary>
        public const int SUCCESS_IGNORETHISCOPYALL = 7;
        public const int SUCCESS_IGNOREALLMARKERS = 6;
        public const int SUCCESS_IGNOREMARKER = 5;
        public const int SUCCESS_RETRY = 4;
        public const int SUCCESS_DELETE = 3;
        /// <summary>
        /// SUCCESS_ABORT holds 2, which is the same value as ERROR_TWAIN_STOP_ENUMERATION further
        /// down. An equality test against either name matches both. A switch cannot list both as
        /// case labels, because C# rejects two case labels with the same constant value.
        /// </summary>
        public const int SUCCESS_ABORT = 2;
        /// <summary>
        /// SUCCESS is the lowest positive code. An equality test with SUCCESS treats SUCCESS_RETRY
        /// or SUCCESS_DELETE as different results, while a test of greater than or equal to SUCCESS
        /// groups all seven success codes together.
        /// </summary>
        public const int SUCCESS = 1;
        /// <summary>
        /// FAILURE is zero, which is also the default value of an int field and of each element in
        /// a new int array. An int status that has never been assigned therefore reads as FAILURE,
        /// not as any success or error code.
        /// </summary>
        public const int FAILURE = 0;

        /// <summary>
        /// Error codes begin at -1 and count downward. This first block runs from -1 to -65 and
        /// holds general memory, file, parameter and image-data codes. No name in the class uses
        /// -20, so the sequence goes from -19 straight to -21.
        /// </summary>
        public const int ERROR_NO_MEMORY = -1;
        public const int ERROR_NO_BITMAP = -2;
        public const int ERROR_MEMORY_TOO_LOW = -3;
        public const int ERROR_FILE_LSEEK = -4;
        public const int ERROR_FILE_WRITE = -5;
        public const int ERROR_FILE_GONE = -6;
        public const int ERROR_FILE_READ = -7;
        public const int ERROR_INV_FILENAME = -8;
        public const int ERROR_FILE_FORMAT = -9;
        /// <summary>
        /// File-not-found names appear in several blocks: this one is -10, ERROR_FPX_FILE_NOT_FOUND
        /// is -104, and ERROR_OCR_NOFILE is -204. They are distinct numbers, so a comparison
        /// against one of them does not match the others.
        /// </summary>
        public const int ERROR_FILENOTFOUND = -10;
        public const int ERROR_INV_RANGE = -11;
        public const int ERROR_IMAGE_TYPE = -12;
        public const int ERROR_INV_PARAMETER = -13;
        public const int ERROR_FILE_OPEN = -14;
        public const int ERROR_UNKNOWN_COMP = -15;
        public const int ERROR_FEATURE_NOT_SUPPORTED = -16;
        public const int ERROR_NOT_256_COLOR = -17;
        public const int ERROR_PRINTER = -18;
        public const int ERROR_CRC_CHECK = -19;
        public const int ERROR_QFACTOR = -21;
        public const int ERROR_TARGAINSTALL = -22;
        public const int ERROR_OUTPUTTYPE = -23;
        public const int ERROR_XORIGIN = -24;
        public const int ERROR_YORIGIN = -25;
        public const int ERROR_VIDEOTYPE = -26;
        public const int ERROR_BITPERPIXEL = -27;
        public const int ERROR_WINDOWSIZE = -28;
        /// <summary>
        /// Abort-named codes appear with both signs. This one is -29, ERROR_USER_ABORT is -100,
        /// ERROR_FPX_USER_ABORT is -133 and SUCCESS_ABORT is +2. Code that must recognise any abort
        /// has to compare against each of them by name.
        /// </summary>
        public const int ERROR_NORMAL_ABORT = -29;
        /// <summary>
        /// Other not-initialized names hold different values: ERROR_DOC_NOT_INITIALIZED is -180,
        /// ERROR_OCR_NOT_INITIALIZED is -192 and ERROR_TWAIN_NOT_INITIALIZED is -562. Each test
        /// matches only its own number.
        /// </summary>
        public const int ERROR_NOT_INITIALIZED = -30;
        public const int ERROR_CU_BUSY = -31;
        public const int ERROR_INVALID_TABLE_TYPE = -32;
        public const int ERROR_UNEQUAL_TABLES = -33;
        public const int ERROR_INVALID_BUFFER = -34;
        public const int ERROR_MISSING_TILE_DATA = -35;
        public const int ERROR_INVALID_QVALUE = -36;
        public const int ERROR_INVALIDDATA = -37;
        public const int ERROR_INVALID_COMPRESSED_TYPE = -38;
        public const int ERROR_INVALID_COMPONENT_NUM = -39;
        public const int ERROR_INVALID_PIXEL_TYPE = -40;
        public const int ERROR_INVALID_PIXEL_SAMPLING = -41;
        public const int ERROR_INVALID_SOURCE_FILE = -42;
        public const int ERROR_INVALID_TARGET_FILE = -43;
        public const int ERROR_INVALID_IMAGE_DIMS = -44;
        public const int ERROR_INVALID_TILE_DIMS = -45;
        public const int ERROR_INVALID_PIX_BUFF_DIMS = -46;
        public const int ERROR_SEGMENT_OVERFLOW = -47;
        public const int ERROR_INVALID_SUBSAMPLING = -48;
        public const int ERROR_INVALID_Q_VIS_TABLE = -49;
        public const int ERROR_INVALID_DC_CODE_TABLE = -50;
        public const int ERROR_INVALID_AC_CODE_TABLE = -51;
        public const int ERROR_INSUFFICIENT_DATA = -52;
        public const int ERROR_MISSING_FUNC_POINTER = -53;
        public const int ERROR_TOO_MANY_DC_CODE_TABLES = -54;
        public const int ERROR_TOO_MANY_AC_CODE_TABLES = -55;
        public const int ERROR_INVALID_SUBIMAGE = -56;
        public const int ERROR_INVALID_ABORTION = -57;
        public const int ERROR_CU_NO_SUPPORT = -58;
        public const int ERROR_CU_FAILURE = -59;
        public const int ERROR_BAD_POINTER = -60;
        public const int ERROR_HEADER_DATA_FAILURE = -61;
        public const int ERROR_COMPRESSED_DATA_FAILURE = -62;
        public const int ERROR_FIXEDPAL_DATA = -63;
        public const int ERROR_LOADFONT_DATA = -64;
        public const int ERROR_NO_STAMP = -65;

        /// <summary>
        /// After -65 the numbering resumes at -70, and -66 to -69 carry no names. This block holds
        /// the G3CODE and premature end codes through -78. It then holds a first run of
        /// TWAIN-prefixed codes from -79 to -94.
        /// </summary>
        public const int ERROR_G3CODE_INVALID = -70;
        public const int ERROR_G3CODE_EOF = -71;
        public const int ERROR_G3CODE_EOL = -72;
        public const int ERROR_PREMATURE_EOF = -73;
        public const int ERROR_PREMATURE_EOL = -74;
        public const int ERROR_UNCOMP_EOF = -75;
        public const int ERROR_ACT_INCOMP = -76;
        public const int ERROR_BAD_DECODE_STATE = -77;
        public const int ERROR_VERSION_NUMBER = -78;
        public const int ERROR_TWAIN_NODSM = -79;
        public const int ERROR_TWAIN_BUMMER = -80;
        public const int ERROR_TWAIN_LOWMEMORY = -81;
        public const int ERROR_TWAIN_NODS = -82;
        public const int ERROR_TWAIN_MAXCONNECTIONS = -83;
        public const int ERROR_TWAIN_OPERATIONERROR = -84;
        public const int ERROR_TWAIN_BADCAP = -85;
        public const int ERROR_TWAIN_BADPROTOCOL = -86;
        public const int ERROR_TWAIN_BADVALUE = -87;
        public const int ERROR_TWAIN_SEQERROR = -88;
        public const int ERROR_TWAIN_BADDEST = -89;
        /// <summary>
        /// ERROR_TWAIN_CANCEL is -90, while the later ERROR_TWAIN_CANCELED is -563, so the two
        /// spellings are separate values. The same holds for ERROR_TWAIN_BADVALUE at -87 against
        /// ERROR_TWAIN_BAD_VALUE at -568, and for ERROR_TWAIN_CAPUNSUPPORTED at -93 against
        /// ERROR_TWAIN_CAP_NOT_SUPPORTED at -566.
        /// </summary>
        public const int ERROR_TWAIN_CANCEL = -90;
        public const int ERROR_PANWINDOW_NOT_CREATED = -91;
        public const int ERROR_NOT_ENOUGH_IMAGES = -92;
        public const int ERROR_TWAIN_CAPUNSUPPORTED = -93;
        public const int ERROR_TWAIN_FILEXFER_UNSUPPORTED = -94;

        /// <summary>
        /// ERROR_USER_ABORT opens this block at -100. The FPX-prefixed codes follow it without a
        /// break from -101 to -134, which is 34 values. A range test from -101 down to -134
        /// therefore covers exactly the FPX names.
        /// </summary>
        public const int ERROR_USER_ABORT = -100;
        public const int ERROR_FPX_INVALID_FORMAT_ERROR = -101;
        public const int ERROR_FPX_FILE_WRITE_ERROR = -102;
        public const int ERROR_FPX_FILE_READ_ERROR = -103;
        public const int ERROR_FPX_FILE_NOT_FOUND = -104;
        public const int ERROR_FPX_COLOR_CONVERSION_ERROR = -105;
        public const int ERROR_FPX_SEVER_INIT_ERROR = -106;
        public const int ERROR_FPX_LOW_MEMORY_ERROR = -107;
        public const int ERROR_FPX_IMAGE_TOO_BIG_ERROR = -108;
        public const int ERROR_FPX_INVALID_COMPRESSION_ERROR = -109;
        public const int ERROR_FPX_INVALID_RESOLUTION = -110;
        public const int ERROR_FPX_INVALID_FPX_HANDLE = -111;
        public const int ERROR_FPX_TOO_MANY_LINES = -112;
        public const int ERROR_FPX_BAD_COORDINATES = -113;
        public const int ERROR_FPX_FILE_SYSTEM_FULL = -114;
        public const int ERROR_FPX_MISSING_TABLE = -115;
        public const int ERROR_FPX_RETURN_PARAMETER_TOO_LARGE = -116;
        public const int ERROR_FPX_NOT_A_VIEW = -117;
        public const int ERROR_FPX_VIEW_IS_TRANFORMLESS = -118;
        public const int ERROR_FPX_ERROR = -119;
        public const int ERROR_FPX_UNIMPLEMENTED_FUNCTION = -120;
        public const int ERROR_FPX_INVALID_IMAGE_DESC = -121;
        public const int ERROR_FPX_INVALID_JPEG_TABLE = -122;
        public const int ERROR_FPX_ILLEGAL_JPEG_ID = -123;
        public const int ERROR_FPX_MEMORY_ALLOCATION_FAILED = -124;
        public const int ERROR_FPX_NO_MEMORY_MANAGEMENT = -125;
        public const int ERROR_FPX_OBJECT_CREATION_FAILED = -126;
        public const int ERROR_FPX_EXTENSION_FAILED = -127;
        public const int ERROR_FPX_FREE_NULL_PTR = -128;
        public const int ERROR_FPX_INVALID_TILE = -129;
        public const int ERROR_FPX_FILE_IN_USE = -130;
        public const int ERROR_FPX_FILE_CREATE_ERROR = -131;
        public const int ERROR_FPX_FILE_NOT_OPEN_ERROR = -132;
        public const int ERROR_FPX_USER_ABORT = -133;
        public const int ERROR_FPX_OLE_FILE_ERROR = -134;

        /// <summary>
        /// This run covers -140 to -151 and mixes tag, stamp, document, lock and dialog codes. The
        /// values -135 to -139 carry no names.
        /// </summary>
        public const int ERROR_BAD_TAG = -140;
        public const int ERROR_INVALID_STAMP_SIZE = -141;
        public const int ERROR_BAD_STAMP = -142;
        public const int ERROR_DOCUMENT_NOT_ENABLED = -143;

        /// <summary>
        /// ERROR_LZW_LOCKED, ERROR_FPXEXTENSIONS_LOCKED and ERROR_ANN_LOCKED sit together here.
        /// Other LOCKED codes lie at -191, -354, -426 to -430 and -542, so no single numeric range
        /// picks out every locked case.
        /// </summary>
        public const int ERROR_IMAGE_EMPTY = -144;
        public const int ERROR_NO_CHANGE = -145;
        public const int ERROR_LZW_LOCKED = -146;
        public const int ERROR_FPXEXTENSIONS_LOCKED = -147;
        public const int ERROR_ANN_LOCKED = -148;
        public const int ERROR_EXCEPTION = -149;
        public const int ERROR_DLG_CANCELED = -150;
        public const int ERROR_DLG_FAILED = -151;

        /// <summary>
        /// The ISIS-prefixed codes fill -160 to -174 without a break, which is 15 values. Nothing
        /// in the class uses -152 to -159.
        /// </summary>
        public const int ERROR_ISIS_NOCURSCANNER = -160;
        public const int ERROR_ISIS_SCANDRIVER_NOT_LOADED = -161;
        public const int ERROR_ISIS_CANCEL = -162;
        public const int ERROR_ISIS_BAD_TAG_OR_VALUE = -163;
        public const int ERROR_ISIS_NOT_READY = -164;
        public const int ERROR_ISIS_NO_PAGE = -165;
        public const int ERROR_ISIS_JAM = -166;
        public const int ERROR_ISIS_SCANNER_ERROR = -167;
        public const int ERROR_ISIS_BUSY = -168;
        public const int ERROR_ISIS_FILE_ERROR = -169;
        public const int ERROR_ISIS_NETWORK_ERROR = -170;
        public const int ERROR_ISIS_NOT_INSTALLED = -171;
        public const int ERROR_ISIS_NO_PIXDFLT = -172;
        public const int ERROR_ISIS_PIXVERSION = -173;
        public const int ERROR_ISIS_PERM_NOACCESS = -174;

        /// <summary>
        /// Document codes take -180 to -190, and the OCR codes follow directly from -191 to -245,
        /// which is 55 values. A range test from -180 to -245 therefore spans both prefixes rather
        /// than only one of them.
        /// </summary>
        public const int ERROR_DOC_NOT_INITIALIZED = -180;
        public const int ERROR_DOC_HANDLE = -181;
        public const int ERROR_DOC_EMPTY = -182;
        public const int ERROR_DOC_INVALID_FONT = -183;
        public const int ERROR_DOC_INVALID_PAGE = -184;
        public const int ERROR_DOC_INVALID_RULE = -185;
        public const int ERROR_DOC_INVALID_ZONE = -186;
        public const int ERROR_DOC_TYPE_ZONE = -187;
        public const int ERROR_DOC_INVALID_COLUMN = -188;
        public const int ERROR_DOC_INVALID_LINE = -189;
        public const int ERROR_DOC_INVALID_WORD = -190;
        public const int ERROR_OCR_LOCKED = -191;
        public const int ERROR_OCR_NOT_INITIALIZED = -192;
        public const int ERROR_OCR_MAX_REGIONS = -193;
        public const int ERROR_OCR_OPTION = -194;
        public const int ERROR_OCR_CONVERT_DIB = -195;
        public const int ERROR_OCR_CANCELED = -196;
        public const int ERROR_OCR_INVALID_OUTPUT = -197;
        public const int ERROR_OCR_BLOCKED = -198;
        public const int ERROR_OCR_RPCMEM = -199;
        public const int ERROR_OCR_FATAL = -200;
        public const int ERROR_OCR_BADTAG = -201;
        public const int ERROR_OCR_BADVAL = -202;
        public const int ERROR_OCR_BADTYPE = -203;
        public const int ERROR_OCR_NOFILE = -204;
        public const int ERROR_OCR_BADTOK = -205;
        public const int ERROR_OCR_BADFMT = -206;
        public const int ERROR_OCR_BADMATCH = -207;
        public const int ERROR_OCR_NOSUPPORT = -208;
        public const int ERROR_OCR_BADID = -209;
        public const int ERROR_OCR_NOLANG = -210;
        public const int ERROR_OCR_LANGOVFL = -211;
        public const int ERROR_OCR_NOISRC = -212;
        public const int ERROR_OCR_NOTIDL = -213;
        public const int ERROR_OCR_NOVER = -214;
        public const int ERROR_OCR_NODRAW = -215;
        public const int ERROR_OCR_MEMERR = -216;
        public const int ERROR_OCR_BADRGN = -217;
        public const int ERROR_OCR_NOICR = -218;
        public const int ERROR_OCR_NOACTV = -219;
        public const int ERROR_OCR_NOMORE = -220;
        public const int ERROR_OCR_NOTWAIT = -221;
        public const int ERROR_OCR_LEXOVFL = -222;
        public const int ERROR_OCR_PREPROC = -223;
        public const int ERROR_OCR_BADFILE = -224;
        public const int ERROR_OCR_BADSCAN = -225;
        public const int ERROR_OCR_NOIMG = -226;
        public const int ERROR_OCR_NOLICN = -227;
        public const int ERROR_OCR_NOLCSRV = -228;
        public const int ERROR_OCR_LMEMERR = -229;
        public const int ERROR_OCR_RESCHNG = -230;
        public const int ERROR_OCR_BADPLGN = -231;
        public const int ERROR_OCR_NOSINK = -232;
        public const int ERROR_OCR_NOSRC = -233;
        public const int ERROR_OCR_NOTOK = -234;
        public const int ERROR_OCR_IMBUFOVFL = -235;
        public const int ERROR_OCR_TMOUT = -236;
        public const int ERROR_OCR_BADVRS = -237;
        public const int ERROR_OCR_TAGNNW = -238;
        public const int ERROR_OCR_SRVCAN = -239;
        public const int ERROR_OCR_WRFAIL = -240;
        public const int ERROR_OCR_SCNCAN = -241;
        public const int ERROR_OCR_RGOCCLD = -242;
        public const int ERROR_OCR_NOTORNT = -243;
        public const int ERROR_OCR_ACCDEN = -244;
        public const int ERROR_OCR_BADUOR = -245;

        /// <summary>
        /// The sound and recording codes run from -250 to -256. The codes from -257 to -261
        /// continue the same run with mode, video module, queue and handle names. None of these
        /// carry a shared prefix, so a maintainer can identify them only by their range.
        /// </summary>
        public const int ERROR_RECORDING = -250;
        public const int ERROR_COMPRESSOR = -251;
        public const int ERROR_SOUND_DEVICE = -252;
        public const int ERROR_DEVICE_INUSE = -253;
        public const int ERROR_INV_TRACKTYPE = -254;
        public const int ERROR_NO_SOUNDCARD = -255;
        public const int ERROR_NOT_RECORDING = -256;

        public const int ERROR_INV_MODE = -257;
        public const int ERROR_NO_VIDEO_MODULE = -258;
        public const int ERROR_QUEUE_FULL = -259;
        public const int ERROR_CONFIGURE_RESTART = -260;
        public const int ERROR_INV_HANDLE = -261;

        /// <summary>
        /// Unprefixed network codes occupy -270 to -286. The NET-prefixed block at -435 to -497
        /// uses similar names with other numbers. For example, ERROR_TIME_OUT here is -279 while
        /// ERROR_NET_TIMEOUT is -436, and ERROR_CONNECT_RESET is -285 while
        /// ERROR_NET_CONNECTION_RESET is -465.
        /// </summary>
        public const int ERROR_HOST_RESOLVE = -270;
        public const int ERROR_CANT_INITIALIZE = -271;
        public const int ERROR_NO_CONNECTION = -272;
        public const int ERROR_HOST_NOT_FOUND = -273;
        public const int ERROR_NOT_SERVER = -274;
        /// <summary>
        /// This name differs from ERROR_NO_CONNECTION only by its final S, and their values are
        /// -275 and -272. Picking the wrong spelling yields the other code without any compiler
        /// warning.
        /// </summary>
        public const int ERROR_NO_CONNECTIONS = -275;
        public const int ERROR_CONNECT_REFUSED = -276;
        public const int ERROR_IS_CONNECTED = -277;
        public const int ERROR_NET_UNREACH = -278;
        public const int ERROR_TIME_OUT = -279;
        public const int ERROR_NET_DOWN = -280;
        public const int ERROR_NO_BUFFERS = -281;
        public const int ERROR_NO_FILE_DESCR = -282;
        public const int ERROR_DATA_QUEUED = -283;
        public const int ERROR_UNKNOWN = -284;
        public const int ERROR_CONNECT_RESET = -285;
        public const int ERROR_TRANSFER_ABORTED = -286;

        /// <summary>
        /// This run continues directly from the network block at -287 and covers multimedia,
        /// registry, wave, capture-device and stream codes up to -303.
        /// </summary>
        public const int ERROR_DSHOW_FAILURE = -287;
        public const int ERROR_REGISTRY_READ = -288;
        public const int ERROR_WAVE_FORMAT = -289;
        public const int ERROR_INSUFICIENT_BUFFER = -290;
        public const int ERROR_WAVE_CONVERT = -291;
        public const int ERROR_MULTIMEDIA_NOT_ENABLED = -292;
        public const int ERROR_CAP_CONNECT = -293;
        public const int ERROR_CAP_DISCONNECT = -294;
        public const int ERROR_DISK_ISFULL = -295;
        public const int ERROR_CAP_OVERLAY = -296;
        public const int ERROR_CAP_PREVIEW = -297;
        public const int ERROR_CAP_COPY = -298;
        public const int ERROR_CAP_WINDOW = -299;
        public const int ERROR_CAP_ISCAPTURING = -300;
        public const int ERROR_NO_STREAMS = -301;
        public const int ERROR_CREATE_STREAM = -302;
        public const int ERROR_FRAME_DELETE = -303;
        /// <summary>
        /// After -303 the numbering resumes at -309, and no name in the class uses -304 to -308.
        /// The DXF, JBIG, CMW and J2K FILTER_MISSING codes are spread across -309, -319, -355 and
        /// -541, so these too need separate comparisons.
        /// </summary>
        public const int ERROR_DXF_FILTER_MISSING = -309;
        public const int ERROR_PAGE_NOT_FOUND = -310;
        public const int ERROR_DELETE_LAST_PAGE = -311;
        public const int ERROR_NO_HOTKEY = -312;
        public const int ERROR_CANNOT_CREATE_HOTKEY_WINDOW = -313;
        /// <summary>
        /// NOT_ENABLED codes are scattered across the class, at -143, -292, -314, -315, -318, -352,
        /// -400 to -403, -405, -408, -603, -723, -724, -803 and -804. A check for any disabled
        /// feature must list each of these values.
        /// </summary>
        public const int ERROR_MEDICAL_NOT_ENABLED = -314;
        public const int ERROR_JBIG_NOT_ENABLED = -315;
        public const int ERROR_UNDO_STACK_EMPTY = -316;
        public const int ERROR_NO_TOOLBAR = -317;
        public const int ERROR_MEDICAL_NET_NOT_ENABLED = -318;
        public const int ERROR_JBIG_FILTER_MISSING = -319;
        /// <summary>
        /// The capture codes run without a break from ERROR_CAPTURE_STILL_IN_PROCESS at -320 to
        /// ERROR_CAPTURE_NO_MENU at -340. The numbering then jumps to -350 for the browse, internet
        /// and CMW codes through -355.
        /// </summary>
        public const int ERROR_CAPTURE_STILL_IN_PROCESS = -320;
        public const int ERROR_INVALID_DELAY = -321;
        public const int ERROR_INVALID_COUNT = -322;
        public const int ERROR_INVALID_INTERVAL = -323;
        public const int ERROR_HOTKEY_CONFLICTS_WITH_CANCELKEY = -324;
        public const int ERROR_CAPTURE_INVALID_AREA_TYPE = -325;
        public const int ERROR_CAPTURE_NO_OPTION_STRUCTURE = -326;
        public const int ERROR_CAPTURE_INVALID_FILL_PATTERN = -327;
        public const int ERROR_CAPTURE_INVALID_LINE_STYLE = -328;
        public const int ERROR_CAPTURE_INVALID_INFOWND_POS = -329;
        public const int ERROR_CAPTURE_INVALID_INFOWND_SIZE = -330;
        public const int ERROR_CAPTURE_ZERO_AREA_SIZE = -331;
        public const int ERROR_CAPTURE_FILE_ACCESS_FAILED = -332;
        public const int ERROR_CAPTURE_INVALID_32BIT_EXE_OR_DLL = -333;
        public const int ERROR_CAPTURE_INVALID_RESOURCE_TYPE = -334;
        public const int ERROR_CAPTURE_INVALID_RESOURCE_INDEX = -335;
        public const int ERROR_CAPTURE_NO_ACTIVE_WINDOW = -336;
        public const int ERROR_CAPTURE_CANNOT_CAPTURE_WINDOW = -337;
        public const int ERROR_CAPTURE_STRING_ID_NOT_DEFINED = -338;
        public const int ERROR_CAPTURE_DELAY_LESS_THAN_ZERO = -339;
        public const int ERROR_CAPTURE_NO_MENU = -340;
        public const int ERROR_BROWSE_FAILED = -350;
        public const int ERROR_NOTHING_TO_DO = -351;
        public const int ERROR_INTERNET_NOT_ENABLED = -352;
        public const int ERROR_LVKRN_MISSING = -353;
        public const int ERROR_CMW_LOCKED = -354;
        public const int ERROR_CMW_FILTER_MISSING = -355;

        /// <summary>
        /// This block holds 22 contiguous values from -360 to -381 for size, rate, format and
        /// profile parameters. The values -356 to -359 carry no names.
        /// </summary>
        public const int ERROR_INV_HORZSIZE = -360;
        public const int ERROR_INV_VERTSIZE = -361;
        public const int ERROR_ASPECTRATIO = -362;
        public const int ERROR_BITRATE = -363;
        public const int ERROR_VBV_BUFFER = -364;
        public const int ERROR_CHROMA_FORMAT = -365;
        public const int ERROR_VIDEO_FORMAT = -366;
        public const int ERROR_COLOR_PRIMARY = -367;
        public const int ERROR_TRANSFER_CHAR = -368;
        public const int ERROR_MATRIX_COEFF = -369;
        public const int ERROR_DISPLAY_HORZSIZE = -370;
        public const int ERROR_DISPLAY_VERTSIZE = -371;
        public const int ERROR_INTRA_DCPREC = -372;
        public const int ERROR_FCODE = -373;
        public const int ERROR_SRCH_WINDOW = -374;
        public const int ERROR_PROFILEID = -375;
        public const int ERROR_LEVELID = -376;
        public const int ERROR_PROFILEID_NS = -377;
        public const int ERROR_INV_COMBINATION = -378;
        public const int ERROR_BPIC_NOTALLOWED = -379;
        public const int ERROR_RPTFIRST_MUSTBEZERO = -380;
        public const int ERROR_FRAME_RATE = -381;

        /// <summary>
        /// The vector, undo and PDF enable codes run from -400 to -408. ERROR_NO_UNDO_STACK here is
        /// -406, while ERROR_UNDO_STACK_EMPTY is -316, so the two undo conditions have unrelated
        /// numbers.
        /// </summary>
        public const int ERROR_VECTOR_NOT_ENABLED = -400;
        public const int ERROR_VECTOR_DXF_NOT_ENABLED = -401;
        public const int ERROR_VECTOR_DWG_NOT_ENABLED = -402;
        public const int ERROR_VECTOR_MISC_NOT_ENABLED = -403;
        public const int ERROR_TAG_MISSING = -404;
        public const int ERROR_VECTOR_DWF_NOT_ENABLED = -405;
        public const int ERROR_NO_UNDO_STACK = -406;
        public const int ERROR_UNDO_DISABLED = -407;

        public const int ERROR_PDF_NOT_ENABLED = -408;

        /// <summary>
        /// The barcode codes run from -410 to -425, and the barcode LOCKED codes follow directly to
        /// -430. The full barcode range is therefore -410 to -430, which is 21 values with no gaps.
        /// </summary>
        public const int ERROR_BARCODE_DIGIT_CHECK = -410;
        public const int ERROR_BARCODE_INVALID_TYPE = -411;
        public const int ERROR_BARCODE_TEXTOUT = -412;
        public const int ERROR_BARCODE_WIDTH = -413;
        public const int ERROR_BARCODE_HEIGHT = -414;
        public const int ERROR_BARCODE_TOSMALL = -415;
        public const int ERROR_BARCODE_STRING = -416;
        public const int ERROR_BARCODE_NOTFOUND = -417;
        public const int ERROR_BARCODE_UNITS = -418;
        public const int ERROR_BARCODE_MULTIPLEMAXCOUNT = -419;
        public const int ERROR_BARCODE_GROUP = -420;
        public const int ERROR_BARCODE_NO_DATA = -421;
        public const int ERROR_BARCODE_NOTFOUND_DUPLICATED = -422;
        public const int ERROR_BARCODE_LAST_DUPLICATED = -423;
        public const int ERROR_BARCODE_STRING_LENGTH = -424;
        public const int ERROR_BARCODE_LOCATION = -425;

        public const int ERROR_BARCODE_1D_LOCKED = -426;
        public const int ERROR_BARCODE_2D_READ_LOCKED = -427;
        public const int ERROR_BARCODE_2D_WRITE_LOCKED = -428;
        public const int ERROR_BARCODE_PDF_READ_LOCKED = -429;
        public const int ERROR_BARCODE_PDF_WRITE_LOCKED = -430;

        /// <summary>
        /// ERROR_NET_FIRST and ERROR_NET_OUT_OF_HANDLES both hold -435, so only one of them can be
        /// a case label in a given switch. The NET block is contiguous through
        /// ERROR_NET_NO_OPEN_REQUEST at -497, which is 63 values. A test of code &lt;=
        /// ERROR_NET_FIRST &amp;&amp; code &gt;= -497 covers exactly this block: -450 falls inside
        /// it, and -498 and -434 fall outside.
        /// </summary>
        public const int ERROR_NET_FIRST = -435;
        public const int ERROR_NET_OUT_OF_HANDLES = -435;
        public const int ERROR_NET_TIMEOUT = -436;
        public const int ERROR_NET_EXTENDED_ERROR = -437;
        public const int ERROR_NET_INTERNAL_ERROR = -438;
        public const int ERROR_NET_INVALID_URL = -439;
        public const int ERROR_NET_UNRECOGNIZED_SCHEME = -440;
        public const int ERROR_NET_NAME_NOT_RESOLVED = -441;
        public const int ERROR_NET_PROTOCOL_NOT_FOUND = -442;
        public const int ERROR_NET_INVALID_OPTION = -443;
        public const int ERROR_NET_BAD_OPTION_LENGTH = -444;
        public const int ERROR_NET_OPTION_NOT_SETTABLE = -445;
        public const int ERROR_NET_SHUTDOWN = -446;
        public const int ERROR_NET_INCORRECT_USER_NAME = -447;
        public const int ERROR_NET_INCORRECT_PASSWORD = -448;
        public const int ERROR_NET_LOGIN_FAILURE = -449;
        public const int ERROR_NET_INVALID_OPERATION = -450;
        public const int ERROR_NET_OPERATION_CANCELLED = -451;
        public const int ERROR_NET_INCORRECT_HANDLE_TYPE = -452;
        public const int ERROR_NET_INCORRECT_HANDLE_STATE = -453;
        public const int ERROR_NET_NOT_PROXY_REQUEST = -454;
        public const int ERROR_NET_REGISTRY_VALUE_NOT_FOUND = -455;
        public const int ERROR_NET_BAD_REGISTRY_PARAMETER = -456;
        public const int ERROR_NET_NO_DIRECT_ACCESS = -457;
        public const int ERROR_NET_NO_CONTEXT = -458;
        public const int ERROR_NET_NO_CALLBACK = -459;
        public const int ERROR_NET_REQUEST_PENDING = -460;
        public const int ERROR_NET_INCORRECT_FORMAT = -461;
        public const int ERROR_NET_ITEM_NOT_FOUND = -462;
        public const int ERROR_NET_CANNOT_CONNECT = -463;
        public const int ERROR_NET_CONNECTION_ABORTED = -464;
        public const int ERROR_NET_CONNECTION_RESET = -465;
        public const int ERROR_NET_FORCE_RETRY = -466;
        public const int ERROR_NET_INVALID_PROXY_REQUEST = -467;
        public const int ERROR_NET_NEED_UI = -468;
        public const int ERROR_NET_HANDLE_EXISTS = -469;
        public const int ERROR_NET_SEC_CERT_DATE_INVALID = -470;
        public const int ERROR_NET_SEC_CERT_CN_INVALID = -471;
        public const int ERROR_NET_HTTP_TO_HTTPS_ON_REDIR = -472;
        public const int ERROR_NET_HTTPS_TO_HTTP_ON_REDIR = -473;
        public const int ERROR_NET_MIXED_SECURITY = -474;
        public const int ERROR_NET_CHG_POST_IS_NON_SECURE = -475;
        public const int ERROR_NET_POST_IS_NON_SECURE = -476;
        public const int ERROR_NET_CLIENT_AUTH_CERT_NEEDED = -477;
        public const int ERROR_NET_INVALID_CA = -478;
        public const int ERROR_NET_CLIENT_AUTH_NOT_SETUP = -479;
        public const int ERROR_NET_ASYNC_THREAD_FAILED = -480;
        public const int ERROR_NET_REDIRECT_SCHEME_CHANGE = -481;
        public const int ERROR_NET_DIALOG_PENDING = -482;
        public const int ERROR_NET_RETRY_DIALOG = -483;
        public const int ERROR_NET_HTTPS_HTTP_SUBMIT_REDIR = -484;
        public const int ERROR_NET_INSERT_CDROM = -485;
        public const int ERROR_NET_HTTP_HEADER_NOT_FOUND = -486;
        public const int ERROR_NET_HTTP_DOWNLEVEL_SERVER = -487;
        public const int ERROR_NET_HTTP_INVALID_SERVER_RESPONSE = -488;
        public const int ERROR_NET_HTTP_INVALID_HEADER = -489;
        public const int ERROR_NET_HTTP_INVALID_QUERY_REQUEST = -490;
        public const int ERROR_NET_HTTP_HEADER_ALREADY_EXISTS = -491;
        public const int ERROR_NET_HTTP_REDIRECT_FAILED = -492;
        public const int ERROR_NET_HTTP_NOT_REDIRECTED = -493;
        public const int ERROR_NET_HTTP_COOKIE_NEEDS_CONFIRMATION = -494;
        public const int ERROR_NET_HTTP_COOKIE_DECLINED = -495;
        public const int ERROR_NET_HTTP_REDIRECT_NEEDS_CONFIRMATION = -496;
        public const int ERROR_NET_NO_OPEN_REQUEST = -497;

        /// <summary>
        /// The VECTOR-prefixed codes fill -500 to -519 with no gaps, which is 20 values. The values
        /// -498 and -499 carry no names.
        /// </summary>
        public const int ERROR_VECTOR_IS_LOCKED = -500;
        public const int ERROR_VECTOR_IS_EMPTY = -501;
        public const int ERROR_VECTOR_LAYER_NOT_FOUND = -502;
        public const int ERROR_VECTOR_LAYER_IS_LOCKED = -503;
        public const int ERROR_VECTOR_LAYER_ALREADY_EXISTS = -504;
        public const int ERROR_VECTOR_OBJECT_NOT_FOUND = -505;
        public const int ERROR_VECTOR_INVALID_OBJECT_TYPE = -506;
        public const int ERROR_VECTOR_PEN_NOT_FOUND = -507;
        public const int ERROR_VECTOR_BRUSH_NOT_FOUND = -508;
        public const int ERROR_VECTOR_FONT_NOT_FOUND = -509;
        public const int ERROR_VECTOR_BITMAP_NOT_FOUND = -510;
        public const int ERROR_VECTOR_POINT_NOT_FOUND = -511;
        public const int ERROR_VECTOR_ENGINE_NOT_FOUND = -512;
        public const int ERROR_VECTOR_INVALID_ENGINE = -513;
        public const int ERROR_VECTOR_CLIPBOARD = -514;
        public const int ERROR_VECTOR_CLIPBOARD_IS_EMPTY = -515;
        public const int ERROR_VECTOR_CANT_ADD_TEXT = -516;
        public const int ERROR_VECTOR_CANT_READ_WMF = -517;
        public const int ERROR_VECTOR_GROUP_NOT_FOUND = -518;
        public const int ERROR_VECTOR_GROUP_ALREADY_EXISTS = -519;

        /// <summary>
        /// The JP2 codes take -530 to -532, and the J2K codes follow directly from -533 to -542.
        /// ERROR_J2K_FILTER_MISSING and ERROR_J2K_LOCKED fall inside this range rather than beside
        /// the other filter and lock codes.
        /// </summary>
        public const int ERROR_JP2_FAILURE = -530;
        public const int ERROR_JP2_SIGNATURE = -531;
        public const int ERROR_JP2_UNSUPPORTED = -532;
        public const int ERROR_J2K_FAILURE = -533;
        public const int ERROR_J2K_NO_SOC = -534;
        public const int ERROR_J2K_NO_SOT = -535;
        public const int ERROR_J2K_INFORMATION_SET = -536;
        public const int ERROR_J2K_LOW_TARGET_SIZE = -537;
        public const int ERROR_J2K_DECOMPOSITION_LEVEL = -538;
        public const int ERROR_J2K_MARKER_VALUE = -539;
        public const int ERROR_J2K_UNSUPPORTED = -540;
        public const int ERROR_J2K_FILTER_MISSING = -541;
        public const int ERROR_J2K_LOCKED = -542;

        /// <summary>
        /// ERROR_TWAIN_NO_LIBRARY and ERROR_TWAIN_NOT_AVAILABLE both hold -560, so they compare
        /// equal and cannot both be case labels in one switch. This second TWAIN run continues
        /// through -577, apart from the first TWAIN run at -79 to -94.
        /// </summary>
        public const int ERROR_TWAIN_NO_LIBRARY = -560;
        public const int ERROR_TWAIN_NOT_AVAILABLE = -560;
        public const int ERROR_TWAIN_INVALID_DLL = -561;
        public const int ERROR_TWAIN_NOT_INITIALIZED = -562;
        public const int ERROR_TWAIN_CANCELED = -563;
        public const int ERROR_TWAIN_CHECK_STATUS = -564;
        public const int ERROR_TWAIN_END_OF_LIST = -565;
        public const int ERROR_TWAIN_CAP_NOT_SUPPORTED = -566;
        public const int ERROR_TWAIN_SOURCE_NOT_OPEN = -567;
        public const int ERROR_TWAIN_BAD_VALUE = -568;
        public const int ERROR_TWAIN_INVALID_STATE = -569;
        public const int ERROR_TWAIN_CAPS_NEG_NOT_ENDED = -570;
        public const int ERROR_TWAIN_OPEN_FILE = -571;
        public const int ERROR_TWAIN_INV_HANDLE = -572;
        public const int ERROR_TWAIN_WRITE_TO_FILE = -573;
        public const int ERROR_TWAIN_INV_VERSION_NUM = -574;
        public const int ERROR_TWAIN_READ_FROM_FILE = -575;
        public const int ERROR_TWAIN_NOT_VALID_FILE = -576;
        public const int ERROR_TWAIN_INV_ACCESS_RIGHT = -577;
        /// <summary>
        /// Despite its ERROR_ prefix, this value is positive 2, the same as SUCCESS_ABORT. A sign
        /// test such as code &lt; 0 does not classify it as an error, and an equality test cannot
        /// tell it apart from SUCCESS_ABORT.
        /// </summary>
        public const int ERROR_TWAIN_STOP_ENUMERATION = 2;

        /// <summary>
        /// From -600 the blocks begin 30 apart, at -600, -630, -660 and -690. Each block is short:
        /// four PAINT codes, then three CONTAINER, three TOOLBAR and two AUTOMATION codes.
        /// </summary>
        public const int ERROR_PAINT_INTERNAL = -600;
        public const int ERROR_PAINT_INV_DATA = -601;
        public const int ERROR_PAINT_NO_RESOURCES = -602;
        public const int ERROR_PAINT_NOT_ENABLED = -603;

        public const int ERROR_CONTAINER_INV_HANDLE = -630;
        public const int ERROR_CONTAINER_INV_OPERATION = -631;
        public const int ERROR_CONTAINER_NO_RESOURCES = -632;

        public const int ERROR_TOOLBAR_NO_RESOURCES = -660;
        public const int ERROR_TOOLBAR_INV_STATE = -661;
        public const int ERROR_TOOLBAR_INV_HANDLE = -662;

        public const int ERROR_AUTOMATION_INV_HANDLE = -690;
        public const int ERROR_AUTOMATION_INV_STATE = -691;

        /// <summary>
        /// The segmentation and MRC codes run from -700 to -706 with no gaps. They mix names that
        /// use the INV_ prefix with names that use the MRC_ prefix.
        /// </summary>
        public const int    ERROR_INV_SEG_HANDLE  = -700;
        public const int    ERROR_INV_SEG_DATA    = -701;
        public const int    ERROR_INV_LAYER_DATA  = -702;
        public const int    ERROR_MRC_NOT_ALLOCATED = -703;
        public const int    ERROR_INV_MIN_SEGMENT = -704;
        public const int    ERROR_SEGMENTATION_FAILURE = -705;
        public const int    ERROR_MRC_INV_PAGE = -706;

        /// <summary>
        /// The PDF codes here run from -721 to -729. ERROR_PDF_NOT_ENABLED is separate from them at
        /// -408, so a range test over this block does not include it.
        /// </summary>
        public const int     ERROR_PDF_FILE_ENCRYPTED = -721;
        public const int     ERROR_PDF_INVALID_PASSWORD =  -722;
        public const int     ERROR_PDF_FAX_NOT_ENABLED =  -723;
        public const int     ERROR_PDF_JPEG_NOT_ENABLED =  -724;
        public const int     ERROR_PDF_INV_DOC_STRUCTURING_COMMENTS =  -725;
        public const int     ERROR_PDF_FONTS_DIRECTORY_NOT_FOUND =  -726;
        public const int     ERROR_PDF_CANNOT_EDIT_FILE =  -727;
        public const int     ERROR_PDF_BAD_CONTENT =  -728;
        public const int     ERROR_PDF_BAD_INITIALIZATION_FILES =  -729;

        /// <summary>
        /// The SVG-prefixed codes fill -770 to -781 with no gaps, which is 12 values.
        /// </summary>
        public const int ERROR_SVG_FILE_SIZE_READ = -770;
        public const int ERROR_SVG_ROOT_NOT_SVG =  -771;
        public const int ERROR_SVG_NOFOUND_ROOT_ELEMENT =  -772;
        public const int ERROR_SVG_INV_ELEMENT =  -773;
        public const int ERROR_SVG_DUPLICATED_ATTRIBUTE =  -774;
        public const int ERROR_SVG_INV_ATTRIBUTE =  -775;
        public const int ERROR_SVG_INV_ATTRIBUTE_VALUE =  -776;
        public const int ERROR_SVG_BAD_CSS_PROPERTY =  -777;
        public const int ERROR_SVG_MISSING_REQUIRED_ATTRIBUTE =  -778;
        public const int ERROR_SVG_DUPLICATED_ID =  -779;
        public const int ERROR_SVG_INV_COORDINATES_NUMBER =  -780;
        public const int ERROR_SVG_INV_STRING_COMMA =  -781;

        /// <summary>
        /// The format, method, profile and struct-size codes take -785 to -789. No name uses -790,
        /// and the subsampling and truncation codes continue from -791 to -797.
        /// </summary>
        public const int ERROR_INVALID_FORMAT = -785;
        public const int ERROR_UNSUPPORTED_METHOD = -786;
        public const int ERROR_OPENING_PROFILE = -787;
        public const int ERROR_INVALID_COLOR_PROFILE = -788;
        public const int ERROR_INVALID_STRUCT_SIZE = -789;

        public const int ERROR_U_V_NOT_MULTIPLES = -791;
        public const int ERROR_NO_NONPLANAR_VERTICAL_SUBSAMPLING_SUPPORTED = -792;
        public const int ERROR_PLANAR_ALIGNMENT_NOT_SUPPORTED = -793;
        public const int ERROR_UNSUPPORTED_CONVERSION = -794;
        public const int ERROR_TRUNCATE_HEIGHT = -795;
        public const int ERROR_TRUNCATE_WIDTH = -796;
        public const int ERROR_TRUNCATE_WIDTH_AND_HEIGHT = -797;
                
        /// <summary>
        /// The layer, marker, audio and enable codes take -800 to -804. The numbering then skips to
        /// -811.
        /// </summary>
        public const int ERROR_LAYER_MISSING = -800;
        public const int ERROR_BAD_MARKER = -801;
        public const int ERROR_AUDIO_MISSING = -802;
        public const int ERROR_DICOM_NOT_ENABLED = -803;
        public const int ERROR_EXTGRAY_NOT_ENABLED = -804;

        /// <summary>
        /// ERROR_MARKER_INDEX at -811 is the most negative value in the class. Every constant here
        /// therefore lies between -811 and 7, a range that fits in a 16-bit signed integer.
        /// </summary>
        public const int    ERROR_MARKER_INDEX = -811;
    }
}
