/*
 * Exposes a native TWAIN library to managed code as one static class holding P/Invoke entry
 * points, the structs they exchange, callback delegate types and the integer constants callers
 * pass in. L_TwainInitSession writes a session handle through a ref IntPtr, and most other entry
 * points take that handle first until L_TwainEndSession takes it back by ref. Capability values
 * travel inside TW_CAPABILITY, which the container functions take by ref. Properties, template
 * files and scan-configuration searches use their own structs. Results come back through ref
 * parameters, out-pointers the caller later hands back, or delegates passed for the library to
 * call.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraFen
{
#pragma warning disable IDE1006 // 命名样式

    /// <summary>
    /// Has only static members and nested types, so it is used through the type name and never
    /// needs an instance. Every extern binds to the same DLL with the DllImport defaults: Winapi
    /// calling convention, ANSI marshaling for string parameters and no last-error capture, so
    /// Marshal.GetLastWin32Error says nothing about these calls. Each returns an int status that
    /// callers must check; nothing here turns a failed status into an exception.
    /// </summary>
    public class Twain
    {
        /// <summary>
        /// pCapability goes by ref, and TW_CAPABILITY is blittable, so whatever the native side
        /// writes into Cap, ConType or hContainer shows up in the caller's variable. Type takes a
        /// TWTY_* code. uValue is declared IntPtr, so the caller has to put the value into that
        /// pointer-sized form first.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainCreateNumericContainerOneValue(ref TW_CAPABILITY pCapability, int Type, System.IntPtr uValue);
        /// <summary>
        /// pData points to uNumOfItems items in unmanaged memory, for example from
        /// Marshal.AllocHGlobal, laid out at the width Type implies. uCurrentIndex and
        /// uDefaultIndex are positions in that list, which in TWAIN are zero-based, so with three
        /// items they run from 0 to 2.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainCreateNumericContainerEnum(ref TW_CAPABILITY pCapability, int Type, int uNumOfItems, int uCurrentIndex, int uDefaultIndex, System.IntPtr pData);
        /// <summary>
        /// Same shape as the enumeration builder without current or default indexes: a plain list
        /// of uNumOfItems items read through pData.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainCreateNumericContainerArray(ref TW_CAPABILITY pCapability, int Type, int uNumOfItems, System.IntPtr pData);
        /// <summary>
        /// Takes the caller's pointer variable by ref, so the native side can change the variable
        /// itself as well as act on the block it points to. Any copy of the pointer taken before
        /// the call may be stale afterwards.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainFreeExtendedImageInfoStructure(ref IntPtr pptwExtImgInfo);
        /// <summary>
        /// pfnCallBack receives the session, a source pointer by ref and pUserData. uFlags takes
        /// LTWAIN_SOURCE_ENUMERATE_ALL or LTWAIN_SOURCE_ENUMERATE_DEFAULT. The marshaller keeps a
        /// delegate passed this way alive only for the length of the call.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainGetSources(IntPtr hSession, LTWAINSOURCECALLBACK pfnCallBack, int uFlags, IntPtr pUserData);
        [DllImport("Lttw213n.dll")] public static extern int L_TwainStartCapsNeg(System.IntPtr hSession);
        /// <summary>
        /// The capability is picked by pCapability.Cap, and uFlags takes one of
        /// LTWAIN_CAPABILITY_GETCURRENT, GETDEFAULT or GETVALUES. Cap is a short, so an int
        /// capability ID must be cast before the call, and the answer comes back through the same
        /// ref struct.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainGetCapability(IntPtr hSession, ref TW_CAPABILITY pCapability, int uFlags);
        /// <summary>
        /// Reads from a container already held in pCapability. ppValue receives a pointer, which
        /// the caller then reads with Marshal.ReadInt32, PtrToStructure or similar to suit the item
        /// type. nIndex is signed, which leaves room for the negative LTWAIN_VALUE_* selectors
        /// declared below beside ordinary non-negative positions.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainGetNumericContainerValue(ref TW_CAPABILITY pCapability, int nIndex, ref System.IntPtr ppValue);
        /// <summary>
        /// phSession receives the handle most other calls need. APPLICATIONDATA has inline string
        /// buffers, so it is not blittable; because it is passed by ref, the marshaller copies it
        /// to native memory before the call and back afterwards.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainInitSession(ref System.IntPtr phSession, ref APPLICATIONDATA pAppData);
        /// <summary>
        /// The handle goes by ref, so the library can change the caller's variable when the session
        /// ends.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainEndSession(ref System.IntPtr phSession);
        /// <summary>
        /// Pairs with L_TwainStartCapsNeg on the same session handle, which both take by value.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainEndCapsNeg(System.IntPtr hSession);
        /// <summary>
        /// pltSource is a pointer variable passed by ref, so the library can both read it and
        /// replace it.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainSelectSource(System.IntPtr hSession, ref System.IntPtr pltSource);
        /// <summary>
        /// Binds the same export but declares the second argument as a plain int instead of a ref
        /// IntPtr. C# picks the overload by argument type, so passing a number literal resolves
        /// here.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainSelectSource(System.IntPtr hSession, int pltSource);
        /// <summary>
        /// The five ints are the minimum, maximum, step, default and current values, in that order,
        /// matching the TW_RANGE fields. They are all declared int, so an unsigned value above
        /// int.MaxValue has to be passed as its wrapped negative bit pattern.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainCreateNumericContainerRange(ref Twain.TW_CAPABILITY pCapability, int Type, int uMinValue, int uMaxValue, int uStepSize, int uDefaultValue, int uCurrentValue);
        /// <summary>
        /// uFlags is LTWAIN_CAPABILITY_SET (1) or LTWAIN_CAPABILITY_RESET (2). OR-ing them gives 3,
        /// which is LTWAIN_CAPABILITY_GETCURRENT, so values from that set are passed one at a time
        /// and never combined.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainSetCapability(System.IntPtr hSession, ref Twain.TW_CAPABILITY pCapability, int uFlags);
        /// <summary>
        /// Takes the capability by ref, so the caller's hContainer holds whatever the library
        /// leaves in it when the call returns. A copy of the struct made earlier still holds the
        /// old handle.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainFreeContainer(ref Twain.TW_CAPABILITY pCapability);
        /// <summary>
        /// uFlags is LTWAIN_PROPERTIES_GETCURRENT. LTWAINPROPERTIES has inline strings, so the
        /// marshaller copies it in and out rather than pinning it.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainGetProperties(System.IntPtr hSession, ref LTWAINPROPERTIES pltProperties, int uFlags);
        /// <summary>
        /// uFlags is LTWAIN_PROPERTIES_SET. pfnCallBack is declared to receive a capability ID, a
        /// status and a value pointer, so outcomes for each capability can be seen from inside the
        /// call. pUserData is a pointer-sized value the caller supplies.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainSetProperties(System.IntPtr hSession, ref LTWAINPROPERTIES pltProperties, int uFlags, LTWAINSETPROPERTYCALLBACK pfnCallBack, IntPtr pUserData);
        /// <summary>
        /// The info block goes as a raw pointer rather than a ref struct, so the caller allocates
        /// it and lays it out in unmanaged memory. TW_EXTIMAGEINFO and TW_INFO below describe its
        /// parts.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainGetExtendedImageInfo(System.IntPtr hSession, System.IntPtr ptwExtImgInfo);
        /// <summary>
        /// lpszTemplateFile is an IntPtr rather than a string, so IntPtr.Zero can be passed for a
        /// null pointer, or a buffer from Marshal.StringToHGlobalAnsi otherwise. The LTWAIN_*
        /// acquisition flags below are separate bits, so they combine with |. If pfnCallBack can be
        /// called after this returns, the caller must keep its own reference to the delegate so it
        /// is not collected.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainAcquire(System.IntPtr hSession, System.IntPtr pBitmap, LTWAINBITMAPCALLBACK pfnCallBack, int uFlags, System.IntPtr lpszTemplateFile, System.IntPtr pUserData);
        /// <summary>
        /// lpszTemplateFile is marshaled as an ANSI copy. The second callback slot is a bare
        /// IntPtr, so it takes IntPtr.Zero or a pointer from Marshal.GetFunctionPointerForDelegate,
        /// whose delegate the caller must keep referenced.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainTemplateDlg(System.IntPtr hSession, String lpszTemplateFile, LTWAINSAVECAPCALLBACK pfnCallBack, IntPtr pfnErCallBack, IntPtr pUserData);
        /// <summary>
        /// phFile receives the handle that the close, count, get and add file calls take. uAccess
        /// is LTWAIN_TEMPLATE_OPEN_READ (0) or LTWAIN_TEMPLATE_OPEN_WRITE (1).
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainOpenTemplateFile(System.IntPtr hSession, ref IntPtr phFile, String lpszTemplateFile, int uAccess);
        /// <summary>
        /// pfnCallBack is declared to receive a capability ID and a pointer to that capability's
        /// data.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainEnumCapabilities(System.IntPtr hSession, LTWAINCAPABILITYCALLBACK pfnCallBack, int uFlags, System.IntPtr pUserData);
        /// <summary>
        /// hFile is passed by value, so the caller's variable keeps the old handle after the call.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainCloseTemplateFile(System.IntPtr hSession, System.IntPtr hFile);
        /// <summary>
        /// puCapCount receives the number of capabilities in hFile, which is the bound for a loop
        /// over L_TwainGetCapabilityFromFile.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainGetNumOfCapsInFile(System.IntPtr hSession, System.IntPtr hFile, ref int puCapCount);
        /// <summary>
        /// pCapability receives a pointer, which the caller turns into a TW_CAPABILITY with
        /// Marshal.PtrToStructure.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainGetCapabilityFromFile(System.IntPtr hSession, System.IntPtr hFile, ref IntPtr pCapability, int uIndex);
        /// <summary>
        /// The capability goes as a raw pointer, so a managed TW_CAPABILITY must first be copied
        /// into unmanaged memory, for example with Marshal.StructureToPtr into a block of
        /// Marshal.SizeOf bytes: 8 in a 32-bit process, 12 in a 64-bit one.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainAddCapabilityToFile(System.IntPtr hSession, System.IntPtr hFile, System.IntPtr pCapability);
        /// <summary>
        /// Takes a window handle and no session, so it does not depend on L_TwainInitSession having
        /// run.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_IsTwainAvailable(System.IntPtr hWnd);

        /// <summary>
        /// pszBaseFileName is marshaled as an ANSI copy. uFlags and uTransferMode are uint, yet
        /// LTWAIN_FILE_MODE and the other mode constants can be passed directly because a
        /// non-negative int constant converts to uint implicitly. bMultiPageFile and
        /// bUsePrefferedBuffer are plain ints, so no bool marshaling happens. The callback gets a
        /// page number, a file name and an int finish flag.
        /// </summary>
        [DllImport("Lttw213n.dll")] public static extern int L_TwainAcquireMulti(IntPtr hSession, string pszBaseFileName, uint uFlags, uint uTransferMode, int nFormat, int nBitsPerPixel, int bMultiPageFile, int uUserBufSize, int bUsePrefferedBuffer, LTWAINACQUIRECALLBACK pfnCallBack, IntPtr pUserData);
        /// <summary>
        /// Marked unsafe because pTestConfigs is a ref LTFASTCONFIG*, so the project must allow
        /// unsafe code. The library hands back a pointer and pnTestConfigsCount, which the caller
        /// walks with pointer arithmetic. pInFastConfigs is an array of a blittable struct, so it
        /// is pinned and passed directly, and nInFastConfigsCount should equal its length.
        /// pOutBestConfig goes by ref.
        /// </summary>
        [DllImport("Lttw213n.dll")]
        public static extern unsafe int L_TwainFindFastConfig(IntPtr hSession, string szWorkingFolder, uint uFlags, int nBitsPerPixel, int nBufferIteration, LTFASTCONFIG[]  pInFastConfigs, int nInFastConfigsCount, ref LTFASTCONFIG *pTestConfigs, ref int pnTestConfigsCount, ref LTFASTCONFIG pOutBestConfig, LTWAINFINDFASTCONFIG pfnCallBack, IntPtr pUserData);
        /// <summary>
        /// Returns a pointer and a count through the same ref LTFASTCONFIG* and ref int pair as
        /// L_TwainFindFastConfig.
        /// </summary>
        [DllImport("Lttw213n.dll")]
        public static extern unsafe int L_TwainGetScanConfigs(IntPtr hSession, int nBitsPerPixel, uint uTransferMode, int nBufferIteration, ref LTFASTCONFIG *pFastConfig, ref int pnFastConfigCount);
        /// <summary>
        /// Takes the same pointer and count pair that the two config calls above return. The
        /// pointer goes by ref, so the call can change the caller's variable, and entries should
        /// not be read through an older copy afterwards.
        /// </summary>
        [DllImport("Lttw213n.dll")]
        public static extern unsafe int L_TwainFreeScanConfig(IntPtr hSession,ref LTFASTCONFIG *pFastConfig, int nFastConfigCount);
        /// <summary>
        /// Like L_TwainGetSources, but the callback gets a plain source-info pointer and uFlags is
        /// uint. The LTWAIN_SOURCE_ENUMERATE_* constants still convert implicitly because they are
        /// non-negative.
        /// </summary>
        [DllImport("Lttw213n.dll")]
        public static extern int L_TwainGetSources2(IntPtr hSession, LTWAINSOURCEINFOCALLBACK pfnCallBack, uint uFlags, IntPtr pUserData);
        /// <summary>
        /// Holds the capability ID, the container type and the container handle. With Pack = 2,
        /// hContainer sits at offset 4, right after the two shorts, so the struct is 8 bytes in a
        /// 32-bit process and 12 in a 64-bit one, against 16 under natural 64-bit alignment. Every
        /// field is blittable, so a ref parameter pins it instead of copying it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_CAPABILITY
        {
            /// <summary>
            /// The CAP_, ICAP_ and ACAP_ constants are int, and every listed ID fits in a short;
            /// for example (short)ICAP_XRESOLUTION is 4376. CAP_CUSTOMBASE (32768) does not fit:
            /// casting that constant is a compile-time error, and an unchecked run-time cast of
            /// 32768 gives -32768.
            /// </summary>
            public short Cap;
            /// <summary>
            /// Takes TWON_ARRAY, TWON_ENUMERATION, TWON_ONEVALUE or TWON_RANGE (3 to 6), which says
            /// which layout hContainer points to; for example, 5 means TW_ONEVALUE.
            /// </summary>
            public short ConType;
            public System.IntPtr hContainer;

            /// <summary>
            /// The int argument is ignored; new TW_CAPABILITY(0) zeroes every field, the same
            /// result as default(TW_CAPABILITY).
            /// </summary>
            public TW_CAPABILITY(int dummy)
            {
                Cap = 0;
                ConType = 0;
                hContainer = System.IntPtr.Zero;
            }
        };
        /// <summary>
        /// Header of an array container: item type, count, then a pointer-sized ItemList. With Pack
        /// = 2, NumItems sits at offset 2 and ItemList at 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_ARRAY
        {
            public short ItemType;
            /// <summary>
            /// Number of entries ItemList covers; with zero there is nothing to read through
            /// ItemList.
            /// </summary>
            public int NumItems;
            public System.IntPtr ItemList;

            public TW_ARRAY(int dummy) { ItemType = 0; NumItems = 0; ItemList = System.IntPtr.Zero; }
        };

        /// <summary>
        /// CurrentIndex and DefaultIndex are zero-based positions in the item list under TWAIN, so
        /// with NumItems 4 both lie between 0 and 3. Under Pack = 2 the field offsets are 0, 2, 6,
        /// 10 and 14.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_ENUMERATION
        {
            public short ItemType;
            public int NumItems;
            public int CurrentIndex;
            public int DefaultIndex;
            public System.IntPtr ItemList;

            public TW_ENUMERATION(int dummy)
            {
                ItemType = 0;
                NumItems = 0;
                CurrentIndex = 0;
                DefaultIndex = 0;
                ItemList = System.IntPtr.Zero;
            }
        };

        /// <summary>
        /// Pack = 2 puts the short at offset 0 and the int at offset 2, 6 bytes in all, equal to
        /// TW_ONEVALUE_Size below; natural alignment would give 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_ONEVALUE
        {
            public short ItemType;
            /// <summary>
            /// A 32-bit slot whatever ItemType says. A TWTY_UINT16 value of 600 reads back as 600,
            /// and a TWTY_FIX32 value occupies these four bytes as its Whole and Frac halves.
            /// </summary>
            public int Item;

            public TW_ONEVALUE(int dummy)
            {
                ItemType = 0;
                Item = 0;
            }
        };

        /// <summary>
        /// A short and then five ints: 2 + 5 × 4 = 22 bytes under Pack = 2, matching TW_RANGE_Size.
        /// The values allowed run from MinValue in StepSize steps up to MaxValue; for 100 to 600
        /// with step 100 that is six values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_RANGE
        {
            public short ItemType;
            public int MinValue;
            public int MaxValue;
            public int StepSize;
            public int DefaultValue;
            public int CurrentValue;

            public TW_RANGE(int dummy)
            {
                ItemType = 0;
                MinValue = 0;
                MaxValue = 0;
                StepSize = 0;
                DefaultValue = 0;
                CurrentValue = 0;
            }
        };

        /// <summary>
        /// TWAIN fixed-point number worth Whole + Frac / 65536, four bytes in all; 2.25 is Whole 2
        /// and Frac 16384.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_FIX32
        {
            public short Whole;
            /// <summary>
            /// Declared short, so a fraction of one half or more (Frac 32768 and up) reads back
            /// negative. (ushort)Frac recovers the unsigned count of 1/65536 steps; for 0.5, -32768
            /// becomes 32768.
            /// </summary>
            public short Frac;

            public TW_FIX32(int dummy)
            {
                Whole = 0;
                Frac = 0;
            }
        };

        /// <summary>
        /// Four shorts and an int, 12 bytes under Pack = 2. InfoID takes a TWEI_* code, ItemType a
        /// TWTY_* code and CondCode a TWCC_* result.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_INFO
        {
            public short InfoID;
            public short ItemType;
            public short NumItems;
            /// <summary>
            /// TWCC_SUCCESS is 0. A short holds every listed TWCC value up to 23, but not
            /// TWCC_CUSTOMBASE (32768).
            /// </summary>
            public short CondCode;
            public int Item;

            public TW_INFO(int dummy)
            {
                InfoID = 0;
                ItemType = 0;
                NumItems = 0;
                CondCode = 0;
                Item = 0;
            }
        };

        /// <summary>
        /// NumInfos counts TW_INFO entries of 12 bytes each; Info is pointer-sized, so the struct
        /// is 8 bytes in a 32-bit process and 12 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_EXTIMAGEINFO
        {
            public int NumInfos;
            public System.IntPtr Info;

            public TW_EXTIMAGEINFO(int dummy)
            {
                NumInfos = 0;
                Info = System.IntPtr.Zero;
            }
        };

        /// <summary>
        /// A window handle followed by four inline ANSI buffers of 256, 256, 32 and 256 bytes,
        /// which is 804 bytes in a 32-bit process and 808 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct APPLICATIONDATA
        {
            public System.IntPtr hWnd;
            /// <summary>
            /// ByValTStr embeds the text in the struct and keeps the last byte for the terminator,
            /// so at most 255 characters survive and longer text is cut.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szManufacturerName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szAppProductFamily;
            /// <summary>
            /// Only 32 bytes, so version text longer than 31 characters is cut.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szVersionInfo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szAppName;

            /// <summary>
            /// Sets the strings to empty rather than the nulls default(APPLICATIONDATA) leaves; the
            /// int argument is ignored.
            /// </summary>
            public APPLICATIONDATA(int dummy)
            {
                hWnd = System.IntPtr.Zero;
                szManufacturerName = "";
                szAppProductFamily = "";
                szVersionInfo = "";
                szAppName = "";
            }
        };

        /// <summary>
        /// Fields lie at fixed offsets under Pack = 2: five ints at 0, nine floats at 20, eight
        /// ints at 56, szFileName at 88, nPixFlavor at 338, four floats at 346 and szHalfTone at
        /// 362, 394 bytes in all. Reordering or retyping any field moves everything after it, and
        /// the native side would then read the wrong bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct LTWAINPROPERTIES
        {
            /// <summary>
            /// Flag-like fields are plain four-byte ints, so the caller writes 0 or a nonzero value
            /// directly.
            /// </summary>
            public int bPaperSource;
            public int nMaxNumOfPages;
            public int nDuplexScanning;
            public int nUnitOfResolution;
            public int nBitsPerPixel;
            /// <summary>
            /// Floats are single precision, so a resolution of 300 is stored exactly while a value
            /// such as 0.1 is approximate.
            /// </summary>
            public float fHorzResolution;
            public float fVertResolution;
            public float fXScaling;
            public float fYScaling;
            public float fRotationAngle;
            public float fLeftMargin;
            public float fRightMargin;
            public float fTopMargin;
            public float fBottomMargin;
            public int nFillOrder;
            public int nBufMemCompression;
            public int nTransferMode;
            public int nScanFileFormat;
            public int nMemBufSize;
            public int bSaveToOneFile;
            public int bAppendToFile;
            public int bDumpMemBufsToFile;
            /// <summary>
            /// A 250-byte inline ANSI buffer; counting the terminator, a path of more than 249
            /// characters is cut.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 250)]
            public string szFileName;
            /// <summary>
            /// Pack = 2 matters here: the name buffer ends at offset 338, which is not a multiple
            /// of 4, and this int starts right there with no padding, where natural alignment would
            /// add two bytes.
            /// </summary>
            public int nPixFlavor;
            public int nColorScheme;
            public float fHighLight;
            public float fShadow;
            public float fBrightness;
            public float fContrast;
            /// <summary>
            /// A 32-byte inline buffer, so at most 31 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szHalfTone;

            /// <summary>
            /// Zeroes every number and sets both strings to empty, whereas
            /// default(LTWAINPROPERTIES) leaves them null; the int argument is ignored.
            /// </summary>
            public LTWAINPROPERTIES(int dummy)
            {
                bPaperSource = 0;
                nMaxNumOfPages = 0;
                nDuplexScanning = 0;
                nUnitOfResolution = 0;
                nBitsPerPixel = 0;
                fHorzResolution = 0;
                fVertResolution = 0;
                fXScaling = 0;
                fYScaling = 0;
                fRotationAngle = 0;
                fLeftMargin = 0;
                fRightMargin = 0;
                fTopMargin = 0;
                fBottomMargin = 0;
                nFillOrder = 0;
                nBufMemCompression = 0;
                nTransferMode = 0;
                nScanFileFormat = 0;
                nMemBufSize = 0;
                bSaveToOneFile = 0;
                bAppendToFile = 0;
                bDumpMemBufsToFile = 0;
                szFileName = "";
                nPixFlavor = 0;
                nColorScheme = 0;
                fHighLight = 0;
                fShadow = 0;
                fBrightness = 0;
                fContrast = 0;
                szHalfTone = "";
            }
        };
        /// <summary>
        /// Has no StructLayout attribute, but C# structs are sequential by default, so the fields
        /// lie in declaration order: six four-byte fields, 24 bytes. All fields are blittable,
        /// which lets arrays of it be pinned and read through LTFASTCONFIG* pointers.
        /// </summary>
        public struct LTFASTCONFIG
        {
            /// <summary>
            /// uint, so the non-negative LTWAIN_*_MODE int constants convert to it implicitly on
            /// assignment.
            /// </summary>
            public uint  uTransferMode;
            public int nFileFormat;
            public int ulBufferSize;
            public int uTime;
            public int nBitsPerPixel;
            public int bSuccess;
            /// <summary>
            /// Starts uTransferMode at 1, the value of LTWAIN_FILE_MODE, and ulBufferSize and uTime
            /// at -1, so the result differs from default(LTFASTCONFIG) in those three fields; the
            /// int argument is ignored.
            /// </summary>
            public LTFASTCONFIG(int dummy)
            {
                uTransferMode = 1u;
                nFileFormat = 0;
                ulBufferSize = -1;
                uTime = -1;
                nBitsPerPixel = 0;
                bSuccess = 0;
            }
        }

       
        /// <summary>
        /// Three string fields with no MarshalAs. Under default marshaling each string field is a
        /// pointer to ANSI text rather than an inline buffer as in APPLICATIONDATA, so
        /// Marshal.PtrToStructure on this type expects three string pointers in a row.
        /// </summary>
        public struct LTWAINSOURCEINFO
        {
            public string szTwnSourceName;
            public string szTwnProductFamily;
            public string szTwnManufacturer;
            /// <summary>
            /// Sets all three names to empty instead of the nulls of default(LTWAINSOURCEINFO); the
            /// int argument is ignored.
            /// </summary>
            public LTWAINSOURCEINFO(int dummy)
            {
                szTwnSourceName = "";
                szTwnProductFamily = "";
                szTwnManufacturer = "";
            }
        }

        /// <summary>
        /// Four TW_FIX32 values, 16 bytes. Left 1.0 and Right 8.5 span 7.5 units; 8.5 is Whole 8
        /// with Frac 32768, which reads as -32768 through the short field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct TW_FRAME
        {
            public TW_FIX32 Left;
            public TW_FIX32 Top;
            public TW_FIX32 Right;
            public TW_FIX32 Bottom;
        }

        /// <summary>
        /// Fixed byte buffers with Pack = 1. The array must be assigned with exactly SizeConst
        /// elements, here 1026, before marshaling, or the marshaller throws an ArgumentException
        /// about the embedded array length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TW_STR1024
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024+2)]
            public byte[] array;
        }
        /// <summary>
        /// 130 bytes (128 + 2).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TW_STR128
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128+2)]
            public byte[] array;
        }
        /// <summary>
        /// 255 + 2 + 9 = 266 bytes, so unlike the other buffers its size is not the name plus two.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TW_STR255
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255 + 2 + 9)]
            public byte[] array;
        }
        /// <summary>
        /// 34 bytes (32 + 2).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TW_STR32
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 + 2)]
            public byte[] array;
        }
        /// <summary>
        /// 66 bytes (64 + 2).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TW_STR64
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64 + 2)]
            public byte[] array;
        }
        /// <summary>
        /// 512 two-byte units, 1024 bytes, sized by doubling rather than by adding two as the
        /// single-byte buffers are.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TW_UNI512
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512 * 2)]
            public byte[] array;
        }


        // CALLBACK
        public delegate int LTWAINSOURCECALLBACK(System.IntPtr hSession, ref IntPtr pSource, IntPtr pUserData);
        /// <summary>
        /// No delegate here has UnmanagedFunctionPointer, so each is marshaled with the platform
        /// default calling convention, which is stdcall on 32-bit Windows. A delegate passed
        /// straight to a call is kept alive only during that call; if the library may call it
        /// later, the caller must hold a reference. The int each returns goes back to the native
        /// caller.
        /// </summary>
        public delegate int LTWAINSETPROPERTYCALLBACK(System.IntPtr hSession, int uCap, int nStatus, System.IntPtr pValue, System.IntPtr pUserData);
        /// <summary>
        /// pBitmap arrives as a raw pointer alongside the session and pUserData.
        /// </summary>
        public delegate int LTWAINBITMAPCALLBACK(System.IntPtr hSession, IntPtr pBitmap, IntPtr pUserData);
        public delegate int LTWAINSAVECAPCALLBACK(System.IntPtr hSession, IntPtr pCapability, IntPtr pUserData);
        /// <summary>
        /// pCapabiltiy can be read with Marshal.PtrToStructure into a TW_CAPABILITY.
        /// </summary>
        public delegate int LTWAINCAPABILITYCALLBACK(System.IntPtr hSession, int uCap, IntPtr pCapabiltiy, IntPtr pUserData);
        /// <summary>
        /// szFileName is a string parameter, so the marshaller copies the native ANSI text into a
        /// new managed string before the delegate runs; bFinishScan is an int.
        /// </summary>
        public delegate int LTWAINACQUIRECALLBACK(System.IntPtr hSession, int nPage, string szFileName, int bFinishScan, IntPtr pUserData);
        /// <summary>
        /// pResConfig is raw; Marshal.PtrToStructure turns it into the 24-byte LTFASTCONFIG.
        /// </summary>
        public delegate int LTWAINFINDFASTCONFIG(System.IntPtr hSession, IntPtr pResConfig, IntPtr pUserData);
        /// <summary>
        /// pSourceInfo can be read into LTWAINSOURCEINFO, whose three string fields are pointers.
        /// </summary>
        public delegate int LTWAINSOURCEINFOCALLBACK(System.IntPtr hSession, IntPtr pSourceInfo, IntPtr pUserData);

        /// <summary>
        /// Capability IDs for TW_CAPABILITY.Cap. In hex, general CAP_ IDs start at 0x1000 (4096),
        /// image ICAP_ IDs at 0x1100 (4352) and audio ACAP_ IDs at 0x1201 (4609), while
        /// CAP_XFERCOUNT is 1 and the first four ICAP_ IDs are 0x100 to 0x103. CAP_CUSTOMBASE is
        /// 0x8000, the start of the custom range.
        /// </summary>
        public const int CAP_CUSTOMBASE = 32768;
        public const int CAP_XFERCOUNT = 1;
        public const int ICAP_COMPRESSION = 256;
        public const int ICAP_PIXELTYPE = 257;
        public const int ICAP_UNITS = 258;
        public const int ICAP_XFERMECH = 259;
        /// <summary>
        /// Numbered upward from 4096 with gaps at 4131, 4133, 4143 and 4145, so a loop over the
        /// range cannot treat every number as a defined capability.
        /// </summary>
        public const int CAP_AUTHOR = 4096;
        public const int CAP_CAPTION = 4097;
        public const int CAP_FEEDERENABLED = 4098;
        public const int CAP_FEEDERLOADED = 4099;
        public const int CAP_TIMEDATE = 4100;
        public const int CAP_SUPPORTEDCAPS = 4101;
        public const int CAP_EXTENDEDCAPS = 4102;
        public const int CAP_AUTOFEED = 4103;
        public const int CAP_CLEARPAGE = 4104;
        public const int CAP_FEEDPAGE = 4105;
        public const int CAP_REWINDPAGE = 4106;
        public const int CAP_INDICATORS = 4107;
        public const int CAP_SUPPORTEDCAPSEXT = 4108;
        public const int CAP_PAPERDETECTABLE = 4109;
        public const int CAP_UICONTROLLABLE = 4110;
        public const int CAP_DEVICEONLINE = 4111;
        public const int CAP_AUTOSCAN = 4112;
        public const int CAP_THUMBNAILSENABLED = 4113;
        public const int CAP_DUPLEX = 4114;
        public const int CAP_DUPLEXENABLED = 4115;
        public const int CAP_ENABLEDSUIONLY = 4116;
        public const int CAP_CUSTOMDSDATA = 4117;
        public const int CAP_ENDORSER = 4118;
        public const int CAP_JOBCONTROL = 4119;
        public const int CAP_ALARMS = 4120;
        public const int CAP_ALARMVOLUME = 4121;
        public const int CAP_AUTOMATICCAPTURE = 4122;
        public const int CAP_TIMEBEFOREFIRSTCAPTURE = 4123;
        public const int CAP_TIMEBETWEENCAPTURES = 4124;
        public const int CAP_CLEARBUFFERS = 4125;
        public const int CAP_MAXBATCHBUFFERS = 4126;
        public const int CAP_DEVICETIMEDATE = 4127;
        public const int CAP_POWERSUPPLY = 4128;
        public const int CAP_CAMERAPREVIEWUI = 4129;
        public const int CAP_DEVICEEVENT = 4130;
        public const int CAP_SERIALNUMBER = 4132;
        public const int CAP_PRINTER = 4134;
        public const int CAP_PRINTERENABLED = 4135;
        public const int CAP_PRINTERINDEX = 4136;
        public const int CAP_PRINTERMODE = 4137;
        public const int CAP_PRINTERSTRING = 4138;
        public const int CAP_PRINTERSUFFIX = 4139;
        public const int CAP_LANGUAGE = 4140;
        public const int CAP_FEEDERALIGNMENT = 4141;
        public const int CAP_FEEDERORDER = 4142;
        public const int CAP_REACQUIREALLOWED = 4144;
        public const int CAP_BATTERYMINUTES = 4146;
        public const int CAP_BATTERYPERCENTAGE = 4147;
        /// <summary>
        /// Image IDs from 4352, with gaps such as 4354, 4363, 4367, 4373 and 4393, and a jump from
        /// 4425 to 4432.
        /// </summary>
        public const int ICAP_AUTOBRIGHT = 4352;
        public const int ICAP_BRIGHTNESS = 4353;
        public const int ICAP_CONTRAST = 4355;
        public const int ICAP_CUSTHALFTONE = 4356;
        public const int ICAP_EXPOSURETIME = 4357;
        public const int ICAP_FILTER = 4358;
        public const int ICAP_FLASHUSED = 4359;
        public const int ICAP_GAMMA = 4360;
        public const int ICAP_HALFTONES = 4361;
        public const int ICAP_HIGHLIGHT = 4362;
        public const int ICAP_IMAGEFILEFORMAT = 4364;
        public const int ICAP_LAMPSTATE = 4365;
        public const int ICAP_LIGHTSOURCE = 4366;
        public const int ICAP_ORIENTATION = 4368;
        public const int ICAP_PHYSICALWIDTH = 4369;
        public const int ICAP_PHYSICALHEIGHT = 4370;
        public const int ICAP_SHADOW = 4371;
        public const int ICAP_FRAMES = 4372;
        public const int ICAP_XNATIVERESOLUTION = 4374;
        public const int ICAP_YNATIVERESOLUTION = 4375;
        public const int ICAP_XRESOLUTION = 4376;
        public const int ICAP_YRESOLUTION = 4377;
        public const int ICAP_MAXFRAMES = 4378;
        public const int ICAP_TILES = 4379;
        public const int ICAP_BITORDER = 4380;
        public const int ICAP_CCITTKFACTOR = 4381;
        public const int ICAP_LIGHTPATH = 4382;
        public const int ICAP_PIXELFLAVOR = 4383;
        public const int ICAP_PLANARCHUNKY = 4384;
        public const int ICAP_ROTATION = 4385;
        public const int ICAP_SUPPORTEDSIZES = 4386;
        public const int ICAP_THRESHOLD = 4387;
        public const int ICAP_XSCALING = 4388;
        public const int ICAP_YSCALING = 4389;
        public const int ICAP_BITORDERCODES = 4390;
        public const int ICAP_PIXELFLAVORCODES = 4391;
        public const int ICAP_JPEGPIXELTYPE = 4392;
        public const int ICAP_TIMEFILL = 4394;
        public const int ICAP_BITDEPTH = 4395;
        public const int ICAP_BITDEPTHREDUCTION = 4396;
        public const int ICAP_UNDEFINEDIMAGESIZE = 4397;
        public const int ICAP_IMAGEDATASET = 4398;
        public const int ICAP_EXTIMAGEINFO = 4399;
        public const int ICAP_MINIMUMHEIGHT = 4400;
        public const int ICAP_MINIMUMWIDTH = 4401;
        public const int ICAP_FLIPROTATION = 4406;
        public const int ICAP_BARCODEDETECTIONENABLED = 4407;
        public const int ICAP_SUPPORTEDBARCODETYPES = 4408;
        public const int ICAP_BARCODEMAXSEARCHPRIORITIES = 4409;
        public const int ICAP_BARCODESEARCHPRIORITIES = 4410;
        public const int ICAP_BARCODESEARCHMODE = 4411;
        public const int ICAP_BARCODEMAXRETRIES = 4412;
        public const int ICAP_BARCODETIMEOUT = 4413;
        public const int ICAP_ZOOMFACTOR = 4414;
        public const int ICAP_PATCHCODEDETECTIONENABLED = 4415;
        public const int ICAP_SUPPORTEDPATCHCODETYPES = 4416;
        public const int ICAP_PATCHCODEMAXSEARCHPRIORITIES = 4417;
        public const int ICAP_PATCHCODESEARCHPRIORITIES = 4418;
        public const int ICAP_PATCHCODESEARCHMODE = 4419;
        public const int ICAP_PATCHCODEMAXRETRIES = 4420;
        public const int ICAP_PATCHCODETIMEOUT = 4421;
        public const int ICAP_FLASHUSED2 = 4422;
        public const int ICAP_IMAGEFILTER = 4423;
        public const int ICAP_NOISEFILTER = 4424;
        public const int ICAP_OVERSCAN = 4425;
        public const int ICAP_AUTOMATICBORDERDETECTION = 4432;
        public const int ICAP_AUTOMATICDESKEW = 4433;
        public const int ICAP_AUTOMATICROTATE = 4434;
        public const int ICAP_JPEGQUALITY = 4435;
        /// <summary>
        /// ACAP_AUDIOFILEFORMAT is 4609, the same number as TWEI_BARCODEY below, and TWEI_BARCODEX
        /// is 0x1200; a bare number cannot show whether it is a capability or an info code, so
        /// where it is used decides.
        /// </summary>
        public const int ACAP_AUDIOFILEFORMAT = 4609;
        public const int ACAP_XFERMECH = 4610;

        /// <summary>
        /// ConType values 3 to 6, each naming which of TW_ARRAY, TW_ENUMERATION, TW_ONEVALUE or
        /// TW_RANGE sits behind hContainer.
        /// </summary>
        public const int TWON_ARRAY = 3;
        public const int TWON_ENUMERATION = 4;
        public const int TWON_ONEVALUE = 5;
        public const int TWON_RANGE = 6;
        public const int TWON_ICONID = 962;
        public const int TWON_DSMID = 461;
        public const int TWON_DSMCODEID = 63;
        /// <summary>
        /// All bits set at 8, 16 and 32 bits: 0xFF, 0xFFFF, and -1 for 0xFFFFFFFF because int is
        /// signed. A uint field holding 4294967295 does not compare equal to TWON_DONTCARE32
        /// without a cast, since both sides widen to long first.
        /// </summary>
        public const int TWON_DONTCARE8 = 255;
        public const int TWON_DONTCARE16 = 65535;
        public const int TWON_DONTCARE32 = -1;
        /// <summary>
        /// Item type codes 0 to 14 for ItemType fields and the Type parameters; TWTY_FRAME items
        /// take 16 bytes, the size of TW_FRAME.
        /// </summary>
        public const int TWTY_INT8 = 0;
        public const int TWTY_INT16 = 1;
        public const int TWTY_INT32 = 2;
        public const int TWTY_UINT8 = 3;
        public const int TWTY_UINT16 = 4;
        public const int TWTY_UINT32 = 5;
        public const int TWTY_BOOL = 6;
        public const int TWTY_FIX32 = 7;
        public const int TWTY_FRAME = 8;
        /// <summary>
        /// By name these pair with the TW_STR32 to TW_UNI512 buffer structs, whose widths are 34,
        /// 66, 130, 266, 1026 and 1024 bytes.
        /// </summary>
        public const int TWTY_STR32 = 9;
        public const int TWTY_STR64 = 10;
        public const int TWTY_STR128 = 11;
        public const int TWTY_STR255 = 12;
        public const int TWTY_STR1024 = 13;
        public const int TWTY_UNI512 = 14;

        /// <summary>
        /// TW_ONEVALUE_Size 6 and TW_RANGE_Size 22 equal what Marshal.SizeOf gives for the Pack = 2
        /// structs above, and TW_FIX32_Size 4 is two shorts. TW_ARRAY_Size and TW_ENUMERATION_Size
        /// are fixed numbers, while Marshal.SizeOf of those two structs changes with pointer width
        /// because each contains an IntPtr.
        /// </summary>
        public const int TW_ARRAY_Size = 8;
        public const int TW_ENUMERATION_Size = 16;
        public const int TW_ONEVALUE_Size = 6;
        public const int TW_RANGE_Size = 22;
        public const int TW_FIX32_Size = 4;

        /// <summary>
        /// Info IDs for TW_INFO.InfoID from 4608 (0x1200) to 4671, all within the range of a short;
        /// 4663 is skipped between TWEI_SKEWWINDOWY4 and TWEI_BOOKNAME.
        /// </summary>
        public const int TWEI_BARCODEX = 4608;
        public const int TWEI_BARCODEY = 4609;
        public const int TWEI_BARCODETEXT = 4610;
        public const int TWEI_BARCODETYPE = 4611;
        public const int TWEI_DESHADETOP = 4612;
        public const int TWEI_DESHADELEFT = 4613;
        public const int TWEI_DESHADEHEIGHT = 4614;
        public const int TWEI_DESHADEWIDTH = 4615;
        public const int TWEI_DESHADESIZE = 4616;
        public const int TWEI_SPECKLESREMOVED = 4617;
        public const int TWEI_HORZLINEXCOORD = 4618;
        public const int TWEI_HORZLINEYCOORD = 4619;
        public const int TWEI_HORZLINELENGTH = 4620;
        public const int TWEI_HORZLINETHICKNESS = 4621;
        public const int TWEI_VERTLINEXCOORD = 4622;
        public const int TWEI_VERTLINEYCOORD = 4623;
        public const int TWEI_VERTLINELENGTH = 4624;
        public const int TWEI_VERTLINETHICKNESS = 4625;
        public const int TWEI_PATCHCODE = 4626;
        public const int TWEI_ENDORSEDTEXT = 4627;
        public const int TWEI_FORMCONFIDENCE = 4628;
        public const int TWEI_FORMTEMPLATEMATCH = 4629;
        public const int TWEI_FORMTEMPLATEPAGEMATCH = 4630;
        public const int TWEI_FORMHORZDOCOFFSET = 4631;
        public const int TWEI_FORMVERTDOCOFFSET = 4632;
        public const int TWEI_BARCODECOUNT = 4633;
        public const int TWEI_BARCODECONFIDENCE = 4634;
        public const int TWEI_BARCODEROTATION = 4635;
        public const int TWEI_BARCODETEXTLENGTH = 4636;
        public const int TWEI_DESHADECOUNT = 4637;
        public const int TWEI_DESHADEBLACKCOUNTOLD = 4638;
        public const int TWEI_DESHADEBLACKCOUNTNEW = 4639;
        public const int TWEI_DESHADEBLACKRLMIN = 4640;
        public const int TWEI_DESHADEBLACKRLMAX = 4641;
        public const int TWEI_DESHADEWHITECOUNTOLD = 4642;
        public const int TWEI_DESHADEWHITECOUNTNEW = 4643;
        public const int TWEI_DESHADEWHITERLMIN = 4644;
        public const int TWEI_DESHADEWHITERLAVE = 4645;
        public const int TWEI_DESHADEWHITERLMAX = 4646;
        public const int TWEI_BLACKSPECKLESREMOVED = 4647;
        public const int TWEI_WHITESPECKLESREMOVED = 4648;
        public const int TWEI_HORZLINECOUNT = 4649;
        public const int TWEI_VERTLINECOUNT = 4650;
        public const int TWEI_DESKEWSTATUS = 4651;
        public const int TWEI_SKEWORIGINALANGLE = 4652;
        public const int TWEI_SKEWFINALANGLE = 4653;
        public const int TWEI_SKEWCONFIDENCE = 4654;
        public const int TWEI_SKEWWINDOWX1 = 4655;
        public const int TWEI_SKEWWINDOWY1 = 4656;
        public const int TWEI_SKEWWINDOWX2 = 4657;
        public const int TWEI_SKEWWINDOWY2 = 4658;
        public const int TWEI_SKEWWINDOWX3 = 4659;
        public const int TWEI_SKEWWINDOWY3 = 4660;
        public const int TWEI_SKEWWINDOWX4 = 4661;
        public const int TWEI_SKEWWINDOWY4 = 4662;
        public const int TWEI_BOOKNAME = 4664;
        public const int TWEI_CHAPTERNUMBER = 4665;
        public const int TWEI_DOCUMENTNUMBER = 4666;
        public const int TWEI_PAGENUMBER = 4667;
        public const int TWEI_CAMERA = 4668;
        public const int TWEI_FRAMENUMBER = 4669;
        public const int TWEI_FRAME = 4670;
        public const int TWEI_PIXELFLAVOR = 4671;

        /// <summary>
        /// Values 0 to 7. TWEJ_PATCH1 is 2 and TWEJ_PATCH6 is 6, while TWPCH_PATCH1 below is 0 and
        /// TWPCH_PATCH6 is 4, so patch numbers from the two sets are not interchangeable.
        /// </summary>
        public const int TWEJ_NONE = 0;
        public const int TWEJ_MIDSEPARATOR = 1;
        public const int TWEJ_PATCH1 = 2;
        public const int TWEJ_PATCH2 = 3;
        public const int TWEJ_PATCH3 = 4;
        public const int TWEJ_PATCH4 = 5;
        public const int TWEJ_PATCH6 = 6;
        public const int TWEJ_PATCHT = 7;

        public const int TWDR_GET = 1;
        public const int TWDR_SET = 2;

        /// <summary>
        /// Condition codes for TW_INFO.CondCode. The numbering skips 7 and 8. TWCC_SUCCESS is 0
        /// while TWAIN_SUCCESS below is 1, so testing for zero fits these codes and not that one.
        /// </summary>
        public const int TWCC_CUSTOMBASE = 32768;
        public const int TWCC_SUCCESS = 0;
        public const int TWCC_BUMMER = 1;
        public const int TWCC_LOWMEMORY = 2;
        public const int TWCC_NODS = 3;
        public const int TWCC_MAXCONNECTIONS = 4;
        public const int TWCC_OPERATIONERROR = 5;
        public const int TWCC_BADCAP = 6;
        public const int TWCC_BADPROTOCOL = 9;
        public const int TWCC_BADVALUE = 10;
        public const int TWCC_SEQERROR = 11;
        public const int TWCC_BADDEST = 12;
        public const int TWCC_CAPUNSUPPORTED = 13;
        public const int TWCC_CAPBADOPERATION = 14;
        public const int TWCC_CAPSEQERROR = 15;
        public const int TWCC_DENIED = 16;
        public const int TWCC_FILEEXISTS = 17;
        public const int TWCC_FILENOTFOUND = 18;
        public const int TWCC_NOTEMPTY = 19;
        public const int TWCC_PAPERJAM = 20;
        public const int TWCC_PAPERDOUBLEFEED = 21;
        public const int TWCC_FILEWRITEERROR = 22;
        public const int TWCC_CHECKDEVICEONLINE = 23;

        /// <summary>
        /// The LTWAIN_CAPABILITY_* values 0 to 5 are separate choices, not bits: SET | RESET is 3,
        /// the same as GETCURRENT. Numbers recur across the sets that follow; 1 is CAPABILITY_SET,
        /// SHOW_USER_INTERFACE, SOURCE_ENUMERATE_DEFAULT, FILE_MODE and PROPERTIES_SET, so the
        /// compiler cannot catch a constant from the wrong set.
        /// </summary>
        public const int LTWAIN_CAPABILITY_SET = 0x00000001;
        public const int LTWAIN_CAPABILITY_RESET = 0x00000002;
        public const int LTWAIN_CAPABILITY_DONTGET = 0x00000000;
        public const int LTWAIN_CAPABILITY_GETCURRENT = 0x00000003;
        public const int LTWAIN_CAPABILITY_GETDEFAULT = 0x00000004;
        public const int LTWAIN_CAPABILITY_GETVALUES = 0x00000005;
        /// <summary>
        /// These are distinct bits 1, 2, 4, 8 and 0x10, so they combine with |; SHOW_USER_INTERFACE
        /// | MODAL_USER_INTERFACE is 3.
        /// </summary>
        public const int LTWAIN_SHOW_USER_INTERFACE = 0x00000001;
        public const int LTWAIN_MODAL_USER_INTERFACE = 0x00000002;
        public const int LTWAIN_BITMAP_TYPE_DISK = 0x00000004;
        public const int LTWAIN_USE_THREAD_MODE = 0x00000008;
        public const int LTWAIN_CHECK_ALL_DEFAULT_BPP = 0x00000010;
        /// <summary>
        /// ENUMERATE_ALL is 0, the absence of the default bit rather than a bit of its own, so
        /// flags &amp; LTWAIN_SOURCE_ENUMERATE_ALL is always zero.
        /// </summary>
        public const int LTWAIN_SOURCE_ENUMERATE_ALL = 0x00000000;
        public const int LTWAIN_SOURCE_ENUMERATE_DEFAULT = 0x00000001;
        /// <summary>
        /// Six distinct negative selectors, so none collides with a position of 0 or more.
        /// </summary>
        public const int LTWAIN_VALUE_COUNT = -1;
        public const int LTWAIN_VALUE_CURRENT = -2;
        public const int LTWAIN_VALUE_DEFAULT = -3;
        public const int LTWAIN_VALUE_MINIMUM = -4;
        public const int LTWAIN_VALUE_MAXIMUM = -5;
        public const int LTWAIN_VALUE_STEPSIZE = -6;
        /// <summary>
        /// Distinct bits 1, 2 and 4. They are not the TWSX_* codes below: TWSX_NATIVE is 0 while
        /// LTWAIN_NATIVE_MODE is 4, so one set cannot stand in for the other.
        /// </summary>
        public const int LTWAIN_FILE_MODE = 1;
        public const int LTWAIN_BUFFER_MODE = 2;
        public const int LTWAIN_NATIVE_MODE = 4;
        /// <summary>
        /// Same numbers as LTWAIN_CAPABILITY_GETCURRENT (3) and LTWAIN_CAPABILITY_SET (1).
        /// </summary>
        public const int LTWAIN_PROPERTIES_GETCURRENT = 3;
        public const int LTWAIN_PROPERTIES_SET = 1;
        /// <summary>
        /// Status values start at 1 and none is 0, so code that treats 0 as success would misread
        /// them.
        /// </summary>
        public const int TWAIN_SUCCESS = 1;
        public const int TWAIN_SUCCESS_RETRY = 2;
        public const int TWAIN_SUCCESS_ABORT = 3;
        /// <summary>
        /// uAccess values for L_TwainOpenTemplateFile.
        /// </summary>
        public const int LTWAIN_TEMPLATE_OPEN_READ = 0;
        public const int LTWAIN_TEMPLATE_OPEN_WRITE = 1;

        // Capability Values
        // ICapBitOrder values
        public const int TWBO_LSBFIRST = 0;
        public const int TWBO_MSBFIRST = 1;

        // ICAP_COMPRESSION values
        public const int TWCP_NONE = 0;
        /// <summary>
        /// Compression codes 0 to 12 with no gaps, ending at TWCP_BITFIELDS.
        /// </summary>
        public const int TWCP_PACKBITS = 1;
        public const int TWCP_GROUP31D = 2;
        public const int TWCP_GROUP31DEOL = 3;
        public const int TWCP_GROUP32D = 4;
        public const int TWCP_GROUP4 = 5;
        public const int TWCP_JPEG = 6;
        public const int TWCP_LZW = 7;
        public const int TWCP_JBIG = 8;
        public const int TWCP_PNG = 9;
        public const int TWCP_RLE4 = 10;
        public const int TWCP_RLE8 = 11;
        public const int TWCP_BITFIELDS = 12;
        
        // ICAP_IMAGEFILEFORMAT values
        public const int TWFF_TIFF = 0;
        /// <summary>
        /// File format codes 0 to 9 for ICAP_IMAGEFILEFORMAT, with no gaps.
        /// </summary>
        public const int TWFF_PICT = 1;
        public const int TWFF_BMP = 2;
        public const int TWFF_XBM = 3;
        public const int TWFF_JFIF = 4;
        public const int TWFF_FPX = 5;
        public const int TWFF_TIFFMULTI = 6;
        public const int TWFF_PNG = 7;
        public const int TWFF_SPIFF = 8;
        public const int TWFF_EXIF = 9;
        
        // ICAP_FILTER values
        public const int TWFT_RED = 0;
        /// <summary>
        /// TWFT_RED to TWFT_WHITE share 0 to 4 with the TWLS_ light-source codes below, but from 5
        /// on the two sets differ: TWFT_CYAN is 5 and so is TWLS_UV.
        /// </summary>
        public const int TWFT_GREEN = 1;
        public const int TWFT_BLUE = 2;
        public const int TWFT_NONE = 3;
        public const int TWFT_WHITE = 4;
        public const int TWFT_CYAN = 5;
        public const int TWFT_MAGENTA = 6;
        public const int TWFT_YELLOW = 7;
        public const int TWFT_BLACK = 8;
        
        // ICAP_LIGHTPATH values
        public const int TWLP_REFLECTIVE = 0;
        public const int TWLP_TRANSMISSIVE = 1;
        
        // ICAP_LIGHTSOURCE values
        public const int TWLS_RED = 0;
        public const int TWLS_GREEN = 1;
        public const int TWLS_BLUE = 2;
        public const int TWLS_NONE = 3;
        public const int TWLS_WHITE = 4;
        public const int TWLS_UV = 5;
        public const int TWLS_IR = 6;
        
        // ICAP_ORIENTATION values
        public const int TWOR_ROT0 = 0;
        /// <summary>
        /// Two names here are aliases, since PORTRAIT equals ROT0 and LANDSCAPE equals ROT270. A C#
        /// switch cannot list both names of a pair as case labels, and a value read back does not
        /// show which name was used.
        /// </summary>
        public const int TWOR_ROT90 = 1;
        public const int TWOR_ROT180 = 2;
        public const int TWOR_ROT270 = 3;
        public const int TWOR_PORTRAIT = 0; // 0 deg
        public const int TWOR_LANDSCAPE = 3; // 270 deg
        
        // ICAP_PLANARCHUNKY values
        public const int TWPC_CHUNKY = 0;
        public const int TWPC_PLANAR = 1;
        
        // ICAP_PIXELFLAVOR values
        public const int TWPF_CHOCOLATE = 0;
        /// <summary>
        /// Under TWAIN, CHOCOLATE (0) means a zero pixel is the darkest shade and VANILLA (1) means
        /// a zero pixel is the lightest.
        /// </summary>
        public const int TWPF_VANILLA = 1;
        
        // ICAP_PIXELTYPE values
        public const int TWPT_BW = 0;
        public const int TWPT_GRAY = 1;
        public const int TWPT_RGB = 2;
        public const int TWPT_PALETTE = 3;
        public const int TWPT_CMY = 4;
        public const int TWPT_CMYK = 5;
        public const int TWPT_YUV = 6;
        public const int TWPT_YUVK = 7;
        public const int TWPT_CIEXYZ = 8;
        
        // ICAP_SUPPORTEDSIZES values
        public const int TWSS_NONE = 0;
        /// <summary>
        /// Paper size codes. The numbering skips 8, and some later names reuse earlier numbers.
        /// </summary>
        public const int TWSS_A4LETTER = 1;
        public const int TWSS_B5LETTER = 2;
        public const int TWSS_USLETTER = 3;
        public const int TWSS_USLEGAL = 4;
        public const int TWSS_A5 = 5;
        public const int TWSS_B4 = 6;
        public const int TWSS_B6 = 7;
        public const int TWSS_USLEDGER = 9;
        public const int TWSS_USEXECUTIVE = 10;
        public const int TWSS_A3 = 11;
        public const int TWSS_B3 = 12;
        public const int TWSS_A6 = 13;
        public const int TWSS_C4 = 14;
        public const int TWSS_C5 = 15;
        public const int TWSS_C6 = 16;
        public const int TWSS_4A0 = 17;
        public const int TWSS_2A0 = 18;
        public const int TWSS_A0 = 19;
        public const int TWSS_A1 = 20;
        public const int TWSS_A2 = 21;
        /// <summary>
        /// TWSS_A4 reuses 1 from TWSS_A4LETTER. Further down, ISOB3, ISOB4 and ISOB6 reuse 12, 6
        /// and 7, and JISB5 reuses 2, so those numbers each carry two names.
        /// </summary>
        public const int TWSS_A4 = TWSS_A4LETTER;
        public const int TWSS_A7 = 22;
        public const int TWSS_A8 = 23;
        public const int TWSS_A9 = 24;
        public const int TWSS_A10 = 25;
        public const int TWSS_ISOB0 = 26;
        public const int TWSS_ISOB1 = 27;
        public const int TWSS_ISOB2 = 28;
        public const int TWSS_ISOB3 = TWSS_B3;
        public const int TWSS_ISOB4 = TWSS_B4;
        public const int TWSS_ISOB5 = 29;
        public const int TWSS_ISOB6 = TWSS_B6;
        public const int TWSS_ISOB7 = 30;
        public const int TWSS_ISOB8 = 31;
        public const int TWSS_ISOB9 = 32;
        public const int TWSS_ISOB10 = 33;
        public const int TWSS_JISB0 = 34;
        public const int TWSS_JISB1 = 35;
        public const int TWSS_JISB2 = 36;
        public const int TWSS_JISB3 = 37;
        public const int TWSS_JISB4 = 38;
        public const int TWSS_JISB5 = TWSS_B5LETTER;
        public const int TWSS_JISB6 = 39;
        public const int TWSS_JISB7 = 40;
        public const int TWSS_JISB8 = 41;
        public const int TWSS_JISB9 = 42;
        public const int TWSS_JISB10 = 43;
        public const int TWSS_C0 = 44;
        public const int TWSS_C1 = 45;
        public const int TWSS_C2 = 46;
        public const int TWSS_C3 = 47;
        public const int TWSS_C7 = 48;
        public const int TWSS_C8 = 49;
        public const int TWSS_C9 = 50;
        public const int TWSS_C10 = 51;
        public const int TWSS_USSTATEMENT = 52;
        public const int TWSS_BUSINESSCARD = 53;
        
        // ICAP_XFERMECH //ACAP_XFERMECH values
        public const int TWSX_NATIVE = 0;
        /// <summary>
        /// NATIVE is 0, so a zero-initialized value already equals TWSX_NATIVE.
        /// </summary>
        public const int TWSX_FILE = 1;
        public const int TWSX_MEMORY = 2;
        public const int TWSX_FILE2 = 3;
        
        // ICAP_UNITS values
        public const int TWUN_INCHES = 0;
        /// <summary>
        /// Under TWAIN, resolutions and frame coordinates are given in the unit ICAP_UNITS selects,
        /// so 300 per inch becomes about 118.11 per centimetre (300 / 2.54).
        /// </summary>
        public const int TWUN_CENTIMETERS = 1;
        public const int TWUN_PICAS = 2;
        public const int TWUN_POINTS = 3;
        public const int TWUN_TWIPS = 4;
        public const int TWUN_PIXELS = 5;
        
        // CAP_BITDEPTHREDUCTION ( enum )
        public const int TWBR_THRESHOLD = 0;
        public const int TWBR_HALFTONE = 1;
        public const int TWBR_CUSTHALFTONE = 2;
        public const int TWBR_DIFFUSION = 3;
        
        // CAP_DUPLEX ( enum )
        public const int TWDX_NONE = 0;
        /// <summary>
        /// NONE is 0 and the two duplex kinds are 1 and 2.
        /// </summary>
        public const int TWDX_1PASSDUPLEX = 1;
        public const int TWDX_2PASSDUPLEX = 2;
        
        // ICAP_BARCODETYPE ( enum )
        public const int TWBT_3OF9 = 0;
        public const int TWBT_2OF5INTERLEAVED = 1;
        public const int TWBT_2OF5NONINTERLEAVED = 2;
        public const int TWBT_CODE93 = 3;
        public const int TWBT_CODE128 = 4;
        public const int TWBT_UCC128 = 5;
        public const int TWBT_CODABAR = 6;
        public const int TWBT_UPCA = 7;
        public const int TWBT_UPCE = 8;
        public const int TWBT_EAN8 = 9;
        public const int TWBT_EAN13 = 10;
        public const int TWBT_POSTNET = 11;
        public const int TWBT_PDF417 = 12;
        public const int TWBT_2OF5INDUSTRIAL = 13;
        public const int TWBT_2OF5MATRIX = 14;
        public const int TWBT_2OF5DATALOGIC = 15;
        public const int TWBT_2OF5IATA = 16;
        public const int TWBT_3OF9FULLASCII = 17;
        public const int TWBT_CODABARWITHSTARTSTOP = 18;
        public const int TWBT_MAXICODE = 19;
        
        // ICAP_DESKEWSTATUS ( enum )
        public const int TWDSK_SUCCESS = 0;
        /// <summary>
        /// Deskew results 0 to 3, with SUCCESS at 0.
        /// </summary>
        public const int TWDSK_REPORTONLY = 1;
        public const int TWDSK_FAIL = 2;
        public const int TWDSK_DISABLED = 3;
        
        // ICAP_PATCHCODE ( enum )
        public const int TWPCH_PATCH1 = 0;
        /// <summary>
        /// Patch codes numbered from 0, whereas the TWEJ_ names above start at 2.
        /// </summary>
        public const int TWPCH_PATCH2 = 1;
        public const int TWPCH_PATCH3 = 2;
        public const int TWPCH_PATCH4 = 3;
        public const int TWPCH_PATCH6 = 4;
        public const int TWPCH_PATCHT = 5;
        
        // ICAP_JPEGPIXELTYPE ( enum )
        public const int TWJC_NONE = 0;
        public const int TWJC_JSIC = 1;
        public const int TWJC_JSIS = 2;
        public const int TWJC_JSXC = 3;
        public const int TWJC_JSXS = 4;
        
        // ECAP_BARCODEROTATION ( enum )
        public const int TWBCOR_ROT0 = 0;
        /// <summary>
        /// The four right angles take 0 to 3, and TWBCOR_ROTX takes 4.
        /// </summary>
        public const int TWBCOR_ROT90 = 1;
        public const int TWBCOR_ROT180 = 2;
        public const int TWBCOR_ROT270 = 3;
        public const int TWBCOR_ROTX = 4;
        
        // ACAP_AUDIOFILEFORMAT ( enum )
        public const int TWAF_WAV = 0;
        /// <summary>
        /// The numbering skips 2: AIFF is 1 and AU is 3, so no name here has the value 2.
        /// </summary>
        public const int TWAF_AIFF = 1;
        public const int TWAF_AU = 3;
        public const int TWAF_SND = 4;
        
        // CAP_ALARMS ( enum )
        public const int TWAL_ALARM = 0;
        public const int TWAL_FEEDERERROR = 1;
        public const int TWAL_FEEDERWARNING = 2;
        public const int TWAL_BARCODE = 3;
        public const int TWAL_DOUBLEFEED = 4;
        public const int TWAL_JAM = 5;
        public const int TWAL_PATCHCODE = 6;
        public const int TWAL_POWER = 7;
        public const int TWAL_SKEW = 8;
        
        // CAP_CLEARBUFFERS ( enum )
        public const int TWCB_AUTO = 0;
        public const int TWCB_CLEAR = 1;
        public const int TWCB_NOCLEAR = 2;
        
        // CAP_DEVICEEVENT ( enum )
        public const int TWDE_CUSTOMEVENTS = 32768;
        /// <summary>
        /// Standard events run from 0 to 16. Custom events start at 32768 (0x8000), the same base
        /// as CAP_CUSTOMBASE and TWCC_CUSTOMBASE.
        /// </summary>
        public const int TWDE_CHECKAUTOMATICCAPTURE = 0;
        public const int TWDE_CHECKBATTERY = 1;
        public const int TWDE_CHECKDEVICEONLINE = 2;
        public const int TWDE_CHECKFLASH = 3;
        public const int TWDE_CHECKPOWERSUPPLY = 4;
        public const int TWDE_CHECKRESOLUTION = 5;
        public const int TWDE_DEVICEADDED = 6;
        public const int TWDE_DEVICEOFFLINE = 7;
        public const int TWDE_DEVICEREADY = 8;
        public const int TWDE_DEVICEREMOVED = 9;
        public const int TWDE_IMAGECAPTURED = 10;
        public const int TWDE_IMAGEDELETED = 11;
        public const int TWDE_PAPERDOUBLEFEED = 12;
        public const int TWDE_PAPERJAM = 13;
        public const int TWDE_LAMPFAILURE = 14;
        public const int TWDE_POWERSAVE = 15;
        public const int TWDE_POWERSAVENOTIFY = 16;
        
        // CAP_FEEDERALIGNMENT ( enum )
        public const int TWFA_NONE = 0;
        public const int TWFA_LEFT = 1;
        public const int TWFA_CENTER = 2;
        public const int TWFA_RIGHT = 3;
        
        // CAP_FEEDERORDER ( enum )
        public const int TWFO_FIRSTPAGEFIRST = 0;
        public const int TWFO_LASTPAGEFIRST = 1;
        
        // CAP_FILESYSTEM ( enum )
        public const int TWFS_FILESYSTEM = 0;
        public const int TWFS_RECURSIVEDELETE = 1;
        
        // CAP_POWERSUPPLY ( enum )
        public const int TWPS_EXTERNAL = 0;
        public const int TWPS_BATTERY = 1;
        
        // CAP_PRINTER ( enum )
        public const int TWPR_IMPRINTERTOPBEFORE = 0;
        /// <summary>
        /// Codes 0 to 3 are the imprinter names and 4 to 7 the endorser names, each with a top or
        /// bottom and before or after variant.
        /// </summary>
        public const int TWPR_IMPRINTERTOPAFTER = 1;
        public const int TWPR_IMPRINTERBOTTOMBEFORE = 2;
        public const int TWPR_IMPRINTERBOTTOMAFTER = 3;
        public const int TWPR_ENDORSERTOPBEFORE = 4;
        public const int TWPR_ENDORSERTOPAFTER = 5;
        public const int TWPR_ENDORSERBOTTOMBEFORE = 6;
        public const int TWPR_ENDORSERBOTTOMAFTER = 7;
        /// <summary>
        /// TWPM_ and TWBD_ are separate sets that each restart at 0, so a number such as 1 means
        /// something different in each.
        /// </summary>
        public const int TWPM_SINGLESTRING = 0;
        public const int TWPM_MULTISTRING = 1;
        public const int TWPM_COMPOUNDSTRING = 2;
        public const int TWBD_HORZ = 0;
        public const int TWBD_VERT = 1;
        public const int TWBD_HORZVERT = 2;
        public const int TWBD_VERTHORZ = 3;
        
        // ICAP_FLASHUSED2 ( enum )
        public const int TWFL_NONE = 0;
        public const int TWFL_OFF = 1;
        public const int TWFL_ON = 2;
        public const int TWFL_AUTO = 3;
        public const int TWFL_REDEYE = 4;
        
        // ICAP_FRAMES ( enum )
        public const int TWFR_BOOK = 0;
        public const int TWFR_FANFOLD = 1;
        
        // ICAP_IMAGEFILTER ( enum )
        public const int TWIF_NONE = 0;
        /// <summary>
        /// TWIF_TEXT and TWIF_FINELINE reuse BANDPASS (3) and HIGHPASS (4), so the five numbers 0
        /// to 4 carry seven names.
        /// </summary>
        public const int TWIF_AUTO = 1;
        public const int TWIF_LOWPASS = 2;
        public const int TWIF_BANDPASS = 3;
        public const int TWIF_HIGHPASS = 4;
        public const int TWIF_TEXT = TWIF_BANDPASS;
        public const int TWIF_FINELINE = TWIF_HIGHPASS;
        
        // ICAP_NOISEFILTER ( enum )
        public const int TWNF_NONE = 0;
        public const int TWNF_AUTO = 1;
        public const int TWNF_LONEPIXEL = 2;
        public const int TWNF_MAJORITYRULE = 3;
        
        // ICAP_OVERSCAN ( enum )
        public const int TWOV_NONE = 0;
        public const int TWOV_AUTO = 1;
        public const int TWOV_TOPBOTTOM = 2;
        public const int TWOV_LEFTRIGHT = 3;
        public const int TWOV_ALL = 4;
        
        // TWEI_PIXELFLAVOR ( enum )
        public const int TWFY_CAMERA = 0;
        public const int TWFY_CAMERATOP = 1;
        public const int TWFY_CAMERABOTTOM = 2;
        public const int TWFY_CAMERAPREVIEW = 3;
        public const int TWFY_DOMAIN = 4;
        public const int TWFY_HOST = 5;
        public const int TWFY_DIRECTORY = 6;
        public const int TWFY_IMAGE = 7;
        public const int TWFY_UNKNOWN = 8;
        
        // TWEI_JPEGQUALITY ( enum )
        public const int TWJQ_UNKNOWN = -4;
        /// <summary>
        /// All four are negative, -4 to -1, so zero and positive numbers fall outside this set.
        /// </summary>
        public const int TWJQ_LOW = -3;
        public const int TWJQ_MEDIUM = -2;
        public const int TWJQ_HIGH = -1;
        
        // Country values
        public const int TWCY_AFGHANISTAN = 1001;
        /// <summary>
        /// Many numbers are shared: 33 by ANDORRA, FRANCE and MONACO; 39 by ITALY, SANMARINO and
        /// VATICANCITY; 41 by LIECHTENSTEIN and SWITZERLAND; 508 by MIQUELON and STPIERRE; 8015 by
        /// GRENEDINES and STVINCENT; 8016 by TOBAGO and TRINIDAD; 1043 by FUTANAIS and WALLISIS. A
        /// value read back therefore cannot name one country, and a switch may use only one name
        /// for each value.
        /// </summary>
        public const int TWCY_ALGERIA = 213;
        public const int TWCY_AMERICANSAMOA = 684;
        public const int TWCY_ANDORRA = 33;
        public const int TWCY_ANGOLA = 1002;
        public const int TWCY_ANGUILLA = 8090;
        public const int TWCY_ANTIGUA = 8091;
        public const int TWCY_ARGENTINA = 54;
        public const int TWCY_ARUBA = 297;
        public const int TWCY_ASCENSIONI = 247;
        public const int TWCY_AUSTRALIA = 61;
        public const int TWCY_AUSTRIA = 43;
        public const int TWCY_BAHAMAS = 8092;
        public const int TWCY_BAHRAIN = 973;
        public const int TWCY_BANGLADESH = 880;
        public const int TWCY_BARBADOS = 8093;
        public const int TWCY_BELGIUM = 32;
        public const int TWCY_BELIZE = 501;
        public const int TWCY_BENIN = 229;
        public const int TWCY_BERMUDA = 8094;
        public const int TWCY_BHUTAN = 1003;
        public const int TWCY_BOLIVIA = 591;
        public const int TWCY_BOTSWANA = 267;
        public const int TWCY_BRITAIN = 6;
        public const int TWCY_BRITVIRGINIS = 8095;
        public const int TWCY_BRAZIL = 55;
        public const int TWCY_BRUNEI = 673;
        public const int TWCY_BULGARIA = 359;
        public const int TWCY_BURKINAFASO = 1004;
        public const int TWCY_BURMA = 1005;
        public const int TWCY_BURUNDI = 1006;
        public const int TWCY_CAMAROON = 237;
        public const int TWCY_CANADA = 2;
        public const int TWCY_CAPEVERDEIS = 238;
        public const int TWCY_CAYMANIS = 8096;
        public const int TWCY_CENTRALAFREP = 1007;
        public const int TWCY_CHAD = 1008;
        public const int TWCY_CHILE = 56;
        public const int TWCY_CHINA = 86;
        public const int TWCY_CHRISTMASIS = 1009;
        /// <summary>
        /// Defined through TWCY_CHRISTMASIS, so both names are 1009.
        /// </summary>
        public const int TWCY_COCOSIS = TWCY_CHRISTMASIS;
        public const int TWCY_COLOMBIA = 57;
        public const int TWCY_COMOROS = 1010;
        public const int TWCY_CONGO = 1011;
        public const int TWCY_COOKIS = 1012;
        public const int TWCY_COSTARICA = 506;
        public const int TWCY_CUBA = 5;
        public const int TWCY_CYPRUS = 357;
        public const int TWCY_CZECHOSLOVAKIA = 42;
        public const int TWCY_DENMARK = 45;
        public const int TWCY_DJIBOUTI = 1013;
        public const int TWCY_DOMINICA = 8097;
        public const int TWCY_DOMINCANREP = 8098;
        public const int TWCY_EASTERIS = 1014;
        public const int TWCY_ECUADOR = 593;
        public const int TWCY_EGYPT = 20;
        public const int TWCY_ELSALVADOR = 503;
        public const int TWCY_EQGUINEA = 1015;
        public const int TWCY_ETHIOPIA = 251;
        public const int TWCY_FALKLANDIS = 1016;
        public const int TWCY_FAEROEIS = 298;
        public const int TWCY_FIJIISLANDS = 679;
        public const int TWCY_FINLAND = 358;
        public const int TWCY_FRANCE = 33;
        public const int TWCY_FRANTILLES = 596;
        public const int TWCY_FRGUIANA = 594;
        public const int TWCY_FRPOLYNEISA = 689;
        public const int TWCY_FUTANAIS = 1043;
        public const int TWCY_GABON = 241;
        public const int TWCY_GAMBIA = 220;
        public const int TWCY_GERMANY = 49;
        public const int TWCY_GHANA = 233;
        public const int TWCY_GIBRALTER = 350;
        public const int TWCY_GREECE = 30;
        public const int TWCY_GREENLAND = 299;
        public const int TWCY_GRENADA = 8099;
        public const int TWCY_GRENEDINES = 8015;
        public const int TWCY_GUADELOUPE = 590;
        public const int TWCY_GUAM = 671;
        public const int TWCY_GUANTANAMOBAY = 5399;
        public const int TWCY_GUATEMALA = 502;
        public const int TWCY_GUINEA = 224;
        public const int TWCY_GUINEABISSAU = 1017;
        public const int TWCY_GUYANA = 592;
        public const int TWCY_HAITI = 509;
        public const int TWCY_HONDURAS = 504;
        public const int TWCY_HONGKONG = 852;
        public const int TWCY_HUNGARY = 36;
        public const int TWCY_ICELAND = 354;
        public const int TWCY_INDIA = 91;
        public const int TWCY_INDONESIA = 62;
        public const int TWCY_IRAN = 98;
        public const int TWCY_IRAQ = 964;
        public const int TWCY_IRELAND = 353;
        public const int TWCY_ISRAEL = 972;
        public const int TWCY_ITALY = 39;
        public const int TWCY_IVORYCOAST = 225;
        public const int TWCY_JAMAICA = 8010;
        public const int TWCY_JAPAN = 81;
        public const int TWCY_JORDAN = 962;
        public const int TWCY_KENYA = 254;
        public const int TWCY_KIRIBATI = 1018;
        public const int TWCY_KOREA = 82;
        public const int TWCY_KUWAIT = 965;
        public const int TWCY_LAOS = 1019;
        public const int TWCY_LEBANON = 1020;
        public const int TWCY_LIBERIA = 231;
        public const int TWCY_LIBYA = 218;
        public const int TWCY_LIECHTENSTEIN = 41;
        public const int TWCY_LUXENBOURG = 352;
        public const int TWCY_MACAO = 853;
        public const int TWCY_MADAGASCAR = 1021;
        public const int TWCY_MALAWI = 265;
        public const int TWCY_MALAYSIA = 60;
        public const int TWCY_MALDIVES = 960;
        public const int TWCY_MALI = 1022;
        public const int TWCY_MALTA = 356;
        public const int TWCY_MARSHALLIS = 692;
        public const int TWCY_MAURITANIA = 1023;
        public const int TWCY_MAURITIUS = 230;
        public const int TWCY_MEXICO = 3;
        public const int TWCY_MICRONESIA = 691;
        public const int TWCY_MIQUELON = 508;
        public const int TWCY_MONACO = 33;
        public const int TWCY_MONGOLIA = 1024;
        public const int TWCY_MONTSERRAT = 8011;
        public const int TWCY_MOROCCO = 212;
        public const int TWCY_MOZAMBIQUE = 1025;
        public const int TWCY_NAMIBIA = 264;
        public const int TWCY_NAURU = 1026;
        public const int TWCY_NEPAL = 977;
        public const int TWCY_NETHERLANDS = 31;
        public const int TWCY_NETHANTILLES = 599;
        public const int TWCY_NEVIS = 8012;
        public const int TWCY_NEWCALEDONIA = 687;
        public const int TWCY_NEWZEALAND = 64;
        public const int TWCY_NICARAGUA = 505;
        public const int TWCY_NIGER = 227;
        public const int TWCY_NIGERIA = 234;
        public const int TWCY_NIUE = 1027;
        public const int TWCY_NORFOLKI = 1028;
        public const int TWCY_NORWAY = 47;
        public const int TWCY_OMAN = 968;
        public const int TWCY_PAKISTAN = 92;
        public const int TWCY_PALAU = 1029;
        public const int TWCY_PANAMA = 507;
        public const int TWCY_PARAGUAY = 595;
        public const int TWCY_PERU = 51;
        public const int TWCY_PHILLIPPINES = 63;
        public const int TWCY_PITCAIRNIS = 1030;
        public const int TWCY_PNEWGUINEA = 675;
        public const int TWCY_POLAND = 48;
        public const int TWCY_PORTUGAL = 351;
        public const int TWCY_QATAR = 974;
        public const int TWCY_REUNIONI = 1031;
        public const int TWCY_ROMANIA = 40;
        public const int TWCY_RWANDA = 250;
        public const int TWCY_SAIPAN = 670;
        public const int TWCY_SANMARINO = 39;
        public const int TWCY_SAOTOME = 1033;
        public const int TWCY_SAUDIARABIA = 966;
        public const int TWCY_SENEGAL = 221;
        public const int TWCY_SEYCHELLESIS = 1034;
        public const int TWCY_SIERRALEONE = 1035;
        public const int TWCY_SINGAPORE = 65;
        public const int TWCY_SOLOMONIS = 1036;
        public const int TWCY_SOMALI = 1037;
        public const int TWCY_SOUTHAFRICA = 27;
        public const int TWCY_SPAIN = 34;
        public const int TWCY_SRILANKA = 94;
        public const int TWCY_STHELENA = 1032;
        public const int TWCY_STKITTS = 8013;
        public const int TWCY_STLUCIA = 8014;
        public const int TWCY_STPIERRE = 508;
        public const int TWCY_STVINCENT = 8015;
        public const int TWCY_SUDAN = 1038;
        public const int TWCY_SURINAME = 597;
        public const int TWCY_SWAZILAND = 268;
        public const int TWCY_SWEDEN = 46;
        public const int TWCY_SWITZERLAND = 41;
        public const int TWCY_SYRIA = 1039;
        public const int TWCY_TAIWAN = 886;
        public const int TWCY_TANZANIA = 255;
        public const int TWCY_THAILAND = 66;
        public const int TWCY_TOBAGO = 8016;
        public const int TWCY_TOGO = 228;
        public const int TWCY_TONGAIS = 676;
        public const int TWCY_TRINIDAD = 8016;
        public const int TWCY_TUNISIA = 216;
        public const int TWCY_TURKEY = 90;
        public const int TWCY_TURKSCAICOS = 8017;
        public const int TWCY_TUVALU = 1040;
        public const int TWCY_UGANDA = 256;
        /// <summary>
        /// TWCY_USSR and TWCY_RUSSIA are both 7, and TWCY_KOREA and TWCY_SOUTHKOREA are both 82.
        /// </summary>
        public const int TWCY_USSR = 7;
        public const int TWCY_UAEMIRATES = 971;
        public const int TWCY_UNITEDKINGDOM = 44;
        public const int TWCY_USA = 1;
        public const int TWCY_URUGUAY = 598;
        public const int TWCY_VANUATU = 1041;
        public const int TWCY_VATICANCITY = 39;
        public const int TWCY_VENEZUELA = 58;
        public const int TWCY_WAKE = 1042;
        public const int TWCY_WALLISIS = 1043;
        public const int TWCY_WESTERNSAHARA = 1044;
        public const int TWCY_WESTERNSAMOA = 1045;
        public const int TWCY_YEMEN = 1046;
        public const int TWCY_YUGOSLAVIA = 38;
        public const int TWCY_ZAIRE = 243;
        public const int TWCY_ZAMBIA = 260;
        public const int TWCY_ZIMBABWE = 263;
        /// <summary>
        /// These entries come after the alphabetical run, so code has to look codes up by name or
        /// value, not by position in the list.
        /// </summary>
        public const int TWCY_ALBANIA = 355;
        public const int TWCY_ARMENIA = 374;
        public const int TWCY_AZERBAIJAN = 994;
        public const int TWCY_BELARUS = 375;
        public const int TWCY_BOSNIAHERZGO = 387;
        public const int TWCY_CAMBODIA = 855;
        public const int TWCY_CROATIA = 385;
        public const int TWCY_CZECHREPUBLIC = 420;
        public const int TWCY_DIEGOGARCIA = 246;
        public const int TWCY_ERITREA = 291;
        public const int TWCY_ESTONIA = 372;
        public const int TWCY_GEORGIA = 995;
        public const int TWCY_LATVIA = 371;
        public const int TWCY_LESOTHO = 266;
        public const int TWCY_LITHUANIA = 370;
        public const int TWCY_MACEDONIA = 389;
        public const int TWCY_MAYOTTEIS = 269;
        public const int TWCY_MOLDOVA = 373;
        public const int TWCY_MYANMAR = 95;
        public const int TWCY_NORTHKOREA = 850;
        public const int TWCY_PUERTORICO = 787;
        public const int TWCY_RUSSIA = 7;
        public const int TWCY_SERBIA = 381;
        public const int TWCY_SLOVAKIA = 421;
        public const int TWCY_SLOVENIA = 386;
        public const int TWCY_SOUTHKOREA = 82;
        public const int TWCY_UKRAINE = 380;
        public const int TWCY_USVIRGINIS = 340;
        public const int TWCY_VIETNAM = 84;
        
        // Language values : ICAP_LANGUAGE Enumerator
        public const int TWLG_DAN = 0;
        /// <summary>
        /// First block numbered 0 to 13 with short names; several long names further down reuse
        /// these numbers.
        /// </summary>
        public const int TWLG_DUT = 1;
        public const int TWLG_ENG = 2;
        public const int TWLG_FCF = 3;
        public const int TWLG_FIN = 4;
        public const int TWLG_FRN = 5;
        public const int TWLG_GER = 6;
        public const int TWLG_ICE = 7;
        public const int TWLG_ITN = 8;
        public const int TWLG_NOR = 9;
        public const int TWLG_POR = 10;
        public const int TWLG_SPA = 11;
        public const int TWLG_SWE = 12;
        public const int TWLG_USA = 13;
        /// <summary>
        /// The only negative language code, so code that uses these values as array indexes has to
        /// handle it separately.
        /// </summary>
        public const int TWLG_USERLOCALE = -1;
        
        // ICAP_LANGUAGE Enumerator
        public const int TWLG_AFRIKAANS = 14;
        /// <summary>
        /// The second block continues from 14 and runs up to 113 without reusing any number from
        /// the first block.
        /// </summary>
        public const int TWLG_ALBANIA = 15;
        public const int TWLG_ARABIC = 16;
        public const int TWLG_ARABIC_ALGERIA = 17;
        public const int TWLG_ARABIC_BAHRAIN = 18;
        public const int TWLG_ARABIC_EGYPT = 19;
        public const int TWLG_ARABIC_IRAQ = 20;
        public const int TWLG_ARABIC_JORDAN = 21;
        public const int TWLG_ARABIC_KUWAIT = 22;
        public const int TWLG_ARABIC_LEBANON = 23;
        public const int TWLG_ARABIC_LIBYA = 24;
        public const int TWLG_ARABIC_MOROCCO = 25;
        public const int TWLG_ARABIC_OMAN = 26;
        public const int TWLG_ARABIC_QATAR = 27;
        public const int TWLG_ARABIC_SAUDIARABIA = 28;
        public const int TWLG_ARABIC_SYRIA = 29;
        public const int TWLG_ARABIC_TUNISIA = 30;
        public const int TWLG_ARABIC_UAE = 31;
        public const int TWLG_ARABIC_YEMEN = 32;
        public const int TWLG_BASQUE = 33;
        public const int TWLG_BYELORUSSIAN = 34;
        public const int TWLG_BULGARIAN = 35;
        public const int TWLG_CATALAN = 36;
        public const int TWLG_CHINESE = 37;
        public const int TWLG_CHINESE_HONGKONG = 38;
        public const int TWLG_CHINESE_PRC = 39;
        public const int TWLG_CHINESE_SINGAPORE = 40;
        public const int TWLG_CHINESE_SIMPLIFIED = 41;
        public const int TWLG_CHINESE_TAIWAN = 42;
        public const int TWLG_CHINESE_TRADITIONAL = 43;
        public const int TWLG_CROATIA = 44;
        public const int TWLG_CZECH = 45;
        /// <summary>
        /// DANISH, DUTCH, ENGLISH, ENGLISH_USA, FINNISH, FRENCH, FRENCH_CANADIAN, GERMAN, ICELANDIC
        /// and NORWEGIAN are defined through the short names. ITALIAN (8), PORTUGUESE (10), SPANISH
        /// (11) and SWEDISH (12) repeat the same numbers as literals, so changing a short name's
        /// value would not carry over to those four.
        /// </summary>
        public const int TWLG_DANISH = TWLG_DAN;
        public const int TWLG_DUTCH = TWLG_DUT;
        public const int TWLG_DUTCH_BELGIAN = 46;
        public const int TWLG_ENGLISH = TWLG_ENG;
        public const int TWLG_ENGLISH_AUSTRALIAN = 47;
        public const int TWLG_ENGLISH_CANADIAN = 48;
        public const int TWLG_ENGLISH_IRELAND = 49;
        public const int TWLG_ENGLISH_NEWZEALAND = 50;
        public const int TWLG_ENGLISH_SOUTHAFRICA = 51;
        public const int TWLG_ENGLISH_UK = 52;
        public const int TWLG_ENGLISH_USA = TWLG_USA;
        public const int TWLG_ESTONIAN = 53;
        public const int TWLG_FAEROESE = 54;
        public const int TWLG_FARSI = 55;
        public const int TWLG_FINNISH = TWLG_FIN;
        public const int TWLG_FRENCH = TWLG_FRN;
        public const int TWLG_FRENCH_BELGIAN = 56;
        public const int TWLG_FRENCH_CANADIAN = TWLG_FCF;
        public const int TWLG_FRENCH_LUXEMBOURG = 57;
        public const int TWLG_FRENCH_SWISS = 58;
        public const int TWLG_GERMAN = TWLG_GER;
        public const int TWLG_GERMAN_AUSTRIAN = 59;
        public const int TWLG_GERMAN_LUXEMBOURG = 60;
        public const int TWLG_GERMAN_LIECHTENSTEIN = 61;
        public const int TWLG_GERMAN_SWISS = 62;
        public const int TWLG_GREEK = 63;
        public const int TWLG_HEBREW = 64;
        public const int TWLG_HUNGARIAN = 65;
        public const int TWLG_ICELANDIC = TWLG_ICE;
        public const int TWLG_INDONESIAN = 66;
        public const int TWLG_ITALIAN = 8;
        public const int TWLG_ITALIAN_SWISS = 67;
        public const int TWLG_JAPANESE = 68;
        public const int TWLG_KOREAN = 69;
        public const int TWLG_KOREAN_JOHAB = 70;
        public const int TWLG_LATVIAN = 71;
        public const int TWLG_LITHUANIAN = 72;
        public const int TWLG_NORWEGIAN = TWLG_NOR;
        public const int TWLG_NORWEGIAN_BOKMAL = 73;
        public const int TWLG_NORWEGIAN_NYNORSK = 74;
        public const int TWLG_POLISH = 75;
        public const int TWLG_PORTUGUESE = 10;
        public const int TWLG_PORTUGUESE_BRAZIL = 76;
        public const int TWLG_ROMANIAN = 77;
        public const int TWLG_RUSSIAN = 78;
        public const int TWLG_SERBIAN_LATIN = 79;
        public const int TWLG_SLOVAK = 80;
        public const int TWLG_SLOVENIAN = 81;
        public const int TWLG_SPANISH = 11;
        public const int TWLG_SPANISH_MEXICAN = 82;
        public const int TWLG_SPANISH_MODERN = 83;
        public const int TWLG_SWEDISH = 12;
        public const int TWLG_THAI = 84;
        public const int TWLG_TURKISH = 85;
        public const int TWLG_UKRANIAN = 86;
        public const int TWLG_ASSAMESE = 87;
        public const int TWLG_BENGALI = 88;
        public const int TWLG_BIHARI = 89;
        public const int TWLG_BODO = 90;
        public const int TWLG_DOGRI = 91;
        public const int TWLG_GUJARATI = 92;
        public const int TWLG_HARYANVI = 93;
        public const int TWLG_HINDI = 94;
        public const int TWLG_KANNADA = 95;
        public const int TWLG_KASHMIRI = 96;
        public const int TWLG_MALAYALAM = 97;
        public const int TWLG_MARATHI = 98;
        public const int TWLG_MARWARI = 99;
        public const int TWLG_MEGHALAYAN = 100;
        public const int TWLG_MIZO = 101;
        public const int TWLG_NAGA = 102;
        public const int TWLG_ORISSI = 103;
        public const int TWLG_PUNJABI = 104;
        public const int TWLG_PUSHTU = 105;
        public const int TWLG_SERBIAN_CYRILLIC = 106;
        public const int TWLG_SIKKIMI = 107;
        public const int TWLG_SWEDISH_FINLAND = 108;
        public const int TWLG_TAMIL = 109;
        public const int TWLG_TELUGU = 110;
        public const int TWLG_TRIPURI = 111;
        public const int TWLG_URDU = 112;
        /// <summary>
        /// 113, the highest language code declared.
        /// </summary>
        public const int TWLG_VIETNAMESE = 113;
    }
#pragma warning restore IDE1006 // 命名样式
}
