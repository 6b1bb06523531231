/*
 * Declares P/Invoke bindings to exports of the native Ltdis13n.dll, together with the integer
 * constants, Pack=1 structs and callback delegate types those bindings use. Every method is a
 * static extern with no managed body, so a call goes straight to the export named in its
 * EntryPoint, and the only managed behaviour is the marshalling that the attributes and parameter
 * types set up. Bitmaps cross as ref Ltkrn.BITMAPHANDLE, so the native side gets the caller's
 * struct by address and its changes come back to the caller. Device contexts, windows, regions,
 * playback and other handles cross as raw IntPtr values. The class keeps no state of its own:
 * anything that lasts between calls lives in the native library or in values the caller holds.
 */
using System;
using System.Runtime.InteropServices;
namespace BraraFen
{
#pragma warning disable CA1707
#pragma warning disable CA1802
#pragma warning disable CA1707
#pragma warning disable CA1816
#pragma warning disable CS0435
#pragma warning disable CA1401
#pragma warning disable CS0116
#pragma warning disable CA1069

//WrapperGenRemark****************************************************************

public class Ltdis
{

/// <summary>
/// Each COPY2CB_ value is a single bit, so they can be OR-ed into one int; for example COPY2CB_DIB
/// | COPY2CB_PALETTE gives 0x0A, and &amp; with one constant tests that bit alone.
/// </summary>
public const int COPY2CB_EMPTY        = 0x00000001;
public const int COPY2CB_DIB          = 0x00000002;
public const int COPY2CB_DDB          = 0x00000004;
public const int COPY2CB_PALETTE      = 0x00000008;
public const int COPY2CB_RGN          = 0x00000010;

/// <summary>
/// The CCS_ values are consecutive codes from 0 to 6, not bits, so they are compared for equality
/// and never combined.
/// </summary>
public const int CCS_RGB      = 0;
public const int CCS_YUV      = 1;
public const int CCS_CMYK     = 2;
public const int CCS_HSV      = 3;
public const int CCS_HLS      = 4;
public const int CCS_YIQ      = 5;
public const int CCS_CMY      = 6;

/// <summary>
/// 28 is the seven 4-byte int fields of RGNXFORM with no padding under Pack=1 (7 × 4 = 28). Nothing
/// derives this value from the struct, so adding or retyping a field means updating it by hand.
/// </summary>
public const int RGNXFORM_Size = 28;

/// <summary>
/// Sequential layout with Pack=1 places the fields in declaration order at offsets 0, 4, 8 … 24, so
/// reordering them changes what the native side reads for each one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct RGNXFORM
  {
    public int       uViewPerspective;
    public int       nXScalarNum;
    public int       nXScalarDen;
    public int       nYScalarNum;
    public int       nYScalarDen;
    public int       nXOffset;
    public int       nYOffset;
/// <summary>
/// The int argument is ignored. Every field has to be assigned before a struct constructor returns,
/// and this one sets all seven to 0, giving the same value as default(RGNXFORM).
/// </summary>
public RGNXFORM(int dummy)
  {
    this.uViewPerspective = 0;
    this.nXScalarNum = 0;
    this.nXScalarDen = 0;
    this.nYScalarNum = 0;
    this.nYScalarDen = 0;
    this.nXOffset = 0;
    this.nYOffset = 0;
  }
}

/// <summary>
/// 4 is the four one-byte fields of HSVREF with no padding.
/// </summary>
public const int HSVREF_Size = 4;

/// <summary>
/// uH, uS, uV and uReserved sit at byte offsets 0 to 3. The struct is returned by value from
/// L_RGBtoHSV and passed by ref to L_HSVtoRGB and L_SetBitmapRgnColorHSVRange.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct HSVREF
  {
    public byte     uH;
    public byte     uS;
    public byte     uV;
    public byte      uReserved;
/// <summary>
/// As with RGNXFORM, the argument is unused and all four bytes are zeroed.
/// </summary>
public HSVREF(int dummy)
  {
    this.uH = 0;
    this.uS = 0;
    this.uV = 0;
    this.uReserved = 0;
  }
}

public const int PAINTDC_COMPRESSED            =  -1;

/// <summary>
/// UB_TILE and UB_STRETCH are two alternatives, 0 and 1, not bit flags.
/// </summary>
public const int UB_TILE    = 0;
public const int UB_STRETCH = 1;

/// <summary>
/// DISPLAYMODE_ORDEREDDITHER through DISPLAYMODE_BICUBIC are single bits from 0x001 to 0x400 and
/// can be OR-ed; for example ORDEREDDITHER | RESAMPLE = 0x201.
/// </summary>
public const int DISPLAYMODE_ORDEREDDITHER    = 0x00000001;
public const int DISPLAYMODE_FASTPAINT        = 0x00000002;
public const int DISPLAYMODE_INDEXEDPAINT     = 0x00000004;
public const int DISPLAYMODE_DITHEREDPAINT    = 0x00000008;
public const int DISPLAYMODE_SCALETOGRAY      = 0x00000010;
public const int DISPLAYMODE_HALFTONEPRINT    = 0x00000020;
public const int DISPLAYMODE_FAVORBLACK       = 0x00000040;
public const int DISPLAYMODE_FIXEDPALETTE     = 0x00000080;
public const int DISPLAYMODE_NETSCAPEPALETTE  = 0x00000100;
public const int DISPLAYMODE_RESAMPLE         = 0x00000200;
public const int DISPLAYMODE_BICUBIC          = 0x00000400;
/// <summary>
/// -1 is 0xFFFFFFFF in two's complement, with every bit set, so it overlaps each flag above and
/// also DISPLAYMODE_INVALIDATEPAN; ANDing it with any flag returns that flag.
/// </summary>
public const int DISPLAYMODE_RESETPOSITIONS   = -1;

/// <summary>
/// The PLAYSTATE_ values run consecutively from 0 to 10, with PLAYSTATE_END the highest. They are
/// distinct codes tested by equality, not masks.
/// </summary>
public const int PLAYSTATE_PRECLEAR       = 0;     
public const int PLAYSTATE_POSTCLEAR      = 1;    
public const int PLAYSTATE_PRERENDER      = 2;     
public const int PLAYSTATE_RENDER         = 3;       
public const int PLAYSTATE_POSTRENDER     = 4;     
public const int PLAYSTATE_WAITINPUT      = 5;   
public const int PLAYSTATE_WAITDELAY      = 6;   
public const int PLAYSTATE_WAITINPUTDELAY = 7;   
public const int PLAYSTATE_PREDISPOSE     = 8;     
public const int PLAYSTATE_POSTDISPOSE    = 9; 
public const int PLAYSTATE_END            = 10;   

/// <summary>
/// Four exclusive codes, 0 to 3; PLAYDISPOSE_NONE is 0, the value of a zero-initialized int.
/// </summary>
public const int PLAYDISPOSE_NONE              = 0;  
public const int PLAYDISPOSE_LEAVE             = 1;
public const int PLAYDISPOSE_RESTOREBACKGROUND = 2;     
public const int PLAYDISPOSE_RESTOREPREVIOUS   = 3;

/// <summary>
/// The L_RGN_ values are consecutive codes 0 to 6 and one is passed at a time. L_RGN_AND is 0, so
/// an int left at its default value selects it.
/// </summary>
public const int L_RGN_AND = 0;
public const int L_RGN_SET = 1;
public const int L_RGN_ANDNOTBITMAP = 2;
public const int L_RGN_ANDNOTRGN = 3;
public const int L_RGN_OR = 4;
public const int L_RGN_XOR = 5;
public const int L_RGN_SETNOT = 6;

/// <summary>
/// Two exclusive codes for a polygon fill mode: L_POLY_WINDING is 0 and L_POLY_ALTERNATE is 1.
/// </summary>
public const int L_POLY_WINDING = 0;
public const int L_POLY_ALTERNATE = 1;

/// <summary>
/// Each L_FRAME_MOVINGn constant equals its digit n, so a counter running 0 to 7 produces the same
/// values as these names.
/// </summary>
public const int L_FRAME_MOVING0 = 0;
public const int L_FRAME_MOVING1 = 1;
public const int L_FRAME_MOVING2 = 2;
public const int L_FRAME_MOVING3 = 3;
public const int L_FRAME_MOVING4 = 4;
public const int L_FRAME_MOVING5 = 5;
public const int L_FRAME_MOVING6 = 6;
public const int L_FRAME_MOVING7 = 7;


/// <summary>
/// Two exclusive codes, 0 and 1, not bits.
/// </summary>
public const int WINDOWLEVEL_PAINT                 = 0;
public const int WINDOWLEVEL_PAINT_AND_PROCESSING  = 1;

/// <summary>
/// 36 is the sum of the field sizes when IntPtr is 4 bytes: three ints (12) + pPoints (4) +
/// uFillMode (4) + dTension (8) + two ints (8).
/// </summary>
public const int CURVE_Size = 36;

/// <summary>
/// With Pack=1 and a 4-byte pointer, dTension lands at offset 20, which is not 8-aligned; the
/// packing forces that offset.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CURVE
  {
    public int       nSize;
    public int       nType;
    public int       nPointCount;
    /// <summary>
    /// Only the pointer value is marshalled, not the points it addresses. The caller allocates that
    /// memory and keeps it valid for the whole native call, and nPointCount carries the count
    /// separately.
    /// </summary>
    public IntPtr    pPoints;
    public int       uFillMode;
    public double    dTension;
    public int       nClose;
    public int       nReserved;
/// <summary>
/// The argument is ignored; all numeric fields become 0 and pPoints becomes IntPtr.Zero.
/// </summary>
public CURVE(int dummy)
  {
    this.nSize = 0;
    this.nType = 0;
    this.nPointCount = 0;
    this.pPoints = IntPtr.Zero;
    this.uFillMode = 0;
    this.dTension = 0;
    this.nClose = 0;
    this.nReserved = 0;
  }
}

/// <summary>
/// Two exclusive codes, 0 and 1.
/// </summary>
public const int CURVE_BEZIER        = 0;
public const int CURVE_STANDARD      = 1;

/// <summary>
/// Three exclusive codes, 0 to 2, so this setting has more than an on/off choice.
/// </summary>
public const int CURVE_NO_CLOSE        = 0;  
public const int CURVE_CLOSE           = 1;
public const int CURVE_PARTIAL_CLOSE   = 2; 

/// <summary>
/// Four exclusive codes, with CROSSHAIR_NONE at 0.
/// </summary>
public const int CROSSHAIR_NONE         = 0;
public const int CROSSHAIR_FINE         = 1;
public const int CROSSHAIR_INVERTPEN    = 2;
public const int CROSSHAIR_INVERTSCREEN = 3;

/// <summary>
/// Single bits 0x1 and 0x2, so the two can be OR-ed to 0x3.
/// </summary>
public const int MAGGLASS_MASK_NORMAL  = 0x0001;
public const int MAGGLASS_MASK_INVERT  = 0x0002;

/// <summary>
/// Exclusive codes 0 to 2, unlike the MAGGLASS_MASK_ bits above.
/// </summary>
public const int MAGGLASS_SHAPE_RECT            = 0;  
public const int MAGGLASS_SHAPE_ELLIPSE         = 1;
public const int MAGGLASS_SHAPE_HRGN            = 2; 

/// <summary>
/// SizeParamIndex = 4 takes the length of pMaskPlane from nMaskPlaneSize, the fifth parameter
/// counting from 0 at hWnd. [In, Out] copies the bytes in before the callback runs and copies its
/// edits back afterwards. A delegate instance given to native code must stay referenced for as long
/// as native code may call it.
/// </summary>
public delegate int MAGGLASSCALLBACKEXT(IntPtr hWnd, int nMaskPlaneStart, int nMaskPlaneEnd, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] byte[] pMaskPlane,  int nMaskPlaneSize, IntPtr pUserData);

//WrapperGenRemark****************************************************************

[DllImport ("Ltdis13n.dll", EntryPoint="L_AppendPlayback")] 
public static extern int  L_AppendPlayback 
   (
      IntPtr   hPlayback, 
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// The int result is returned as the native function produced it. Nothing maps it to a bool or
/// throws on failure, so callers inspect the value themselves, as with every int-returning extern
/// here.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_BitmapHasRgn")] 
public static extern int  L_BitmapHasRgn 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap
   );

/// <summary>
/// The playback handle is a plain IntPtr with no SafeHandle, so the caller keeps it valid across
/// calls.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CancelPlaybackWait")] 
public static extern int  L_CancelPlaybackWait 
   (
      IntPtr   hPlayback
   );

/// <summary>
/// hDC, hBitmap and hPalette are raw handle values. The wrapper neither validates nor releases
/// them.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ChangeFromDDB")] 
public static extern int  L_ChangeFromDDB 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   hBitmap, 
      IntPtr   hPalette
   );

/// <summary>
/// The returned handle comes back as a bare IntPtr; nothing in this class tracks or frees it.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ChangeToDDB")] 
public static extern IntPtr  L_ChangeToDDB 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_ClearPlaybackUpdateRect")] 
public static extern int  L_ClearPlaybackUpdateRect 
   (
      IntPtr   hPlayback
   );

/// <summary>
/// Takes no arguments, so the result depends only on native or system state.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ClipboardReady")] 
public static extern int  L_ClipboardReady 
   (
   );

/// <summary>
/// Byte arrays are blittable, so the marshaller pins each one and passes the address of element 0
/// with no length. Both buffers must already be large enough for what the native side reads and
/// writes, and writes into pBufferDst land directly in the array.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ConvertColorSpace")] 
public static extern int  L_ConvertColorSpace 
   (
      [MarshalAs(UnmanagedType.LPArray)] byte[]  pBufferSrc, 
      [MarshalAs(UnmanagedType.LPArray)] byte[]  pBufferDst, 
      int     nWidth, 
      int   nFormatSrc, 
      int   nFormatDst
   );

/// <summary>
/// Same parameter shape as L_ChangeFromDDB; the two differ only in the export they call, so
/// swapping them still compiles.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ConvertFromDDB")] 
public static extern int  L_ConvertFromDDB 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   hBitmap, 
      IntPtr   hPalette
   );

/// <summary>
/// Same shape as L_ChangeToDDB, returning a raw IntPtr handle.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ConvertToDDB")] 
public static extern IntPtr  L_ConvertToDDB 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// hWnd is passed through unchanged as a raw window handle.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CopyFromClipboard")] 
public static extern int  L_CopyFromClipboard 
   (
      IntPtr   hWnd, 
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_CopyToClipboard")] 
public static extern int  L_CopyToClipboard 
   (
      IntPtr   hWnd, 
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// uFlags is a plain int, so any combination of bits can be passed.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CopyToClipboardExt")] 
public static extern int  L_CopyToClipboardExt 
   (
      IntPtr   hWnd, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   uFlags
   );

/// <summary>
/// Returns a raw IntPtr handle that nothing here frees.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CreatePaintPalette")] 
public static extern IntPtr  L_CreatePaintPalette 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// pMask is a raw address, so the marshaller copies nothing back through it. Anything native code
/// stores there must be read from that memory by the caller.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CreateMaskFromBitmapRgn")] 
public static extern int  L_CreateMaskFromBitmapRgn 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   pMask
   );

/// <summary>
/// phPlayback is a raw address, not a ref, so any handle the native side stores at it must be read
/// back by the caller, for example with Marshal.ReadIntPtr.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CreatePlayback")] 
public static extern int  L_CreatePlayback 
   (
      IntPtr   phPlayback, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   hList
   );

/// <summary>
/// phList is likewise a raw address, and IntPtr.Zero can be passed at the managed level.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_DestroyPlayback")] 
public static extern int  L_DestroyPlayback 
   (
      IntPtr   hPlayback, 
      IntPtr   phList
   );

/// <summary>
/// pXForm is passed by ref, so it cannot be null here; the overloads with an int pXForm elsewhere
/// allow passing 0 instead.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_FrameBitmapRgn")] 
public static extern int  L_FrameBitmapRgn 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      int   uType
   );

/// <summary>
/// crRgnColor is a plain 32-bit int handed through unchanged.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ColorBitmapRgn")] 
public static extern int  L_ColorBitmapRgn 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      int   crRgnColor
   );

/// <summary>
/// Both L_FreeBitmapRgn overloads bind the same export. This one passes a managed struct by ref.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_FreeBitmapRgn")] 
public static extern int  L_FreeBitmapRgn 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// This overload takes the bitmap as a raw pointer, for a BITMAPHANDLE already held in unmanaged
/// memory.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_FreeBitmapRgn")] 
public static extern int  L_FreeBitmapRgn 
   (
      IntPtr   pBitmap
   );

/// <summary>
/// A ref argument must be definitely assigned in C#, so the caller initializes puArea before the
/// call; the native value replaces it on return.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapRgnArea")] 
public static extern int  L_GetBitmapRgnArea 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref int   puArea
   );

/// <summary>
/// Both pXForm and pRect go by ref, so pRect receives whatever the native side writes.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapRgnBounds")] 
public static extern int  L_GetBitmapRgnBounds 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      ref Win32.RECT   pRect
   );

/// <summary>
/// phRgn comes back through ref as a raw handle that nothing here frees.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapRgnHandle")] 
public static extern int  L_GetBitmapRgnHandle 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      ref IntPtr   phRgn
   );

/// <summary>
/// Same export as the overload above, but pXForm is an int, so a literal such as 0 can be passed in
/// place of a struct reference.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapRgnHandle")] 
public static extern int  L_GetBitmapRgnHandle 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   pXForm, 
      ref IntPtr   phRgn
   );

/// <summary>
/// Takes no arguments and returns the int straight from the native side.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetDisplayMode")] 
public static extern int  L_GetDisplayMode 
   (
   );

/// <summary>
/// The getters take the bitmap by ref even for a read, so the struct's address crosses the
/// boundary.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetPaintContrast")] 
public static extern int  L_GetPaintContrast 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_GetPaintGamma")] 
public static extern int  L_GetPaintGamma 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_GetPaintIntensity")] 
public static extern int  L_GetPaintIntensity 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// puDelay, like pnIndex and puState below, is a ref int that must hold a value before the call and
/// receives the native result.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetPlaybackDelay")] 
public static extern int  L_GetPlaybackDelay 
   (
      IntPtr   hPlayback, 
      ref int   puDelay
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_GetPlaybackIndex")] 
public static extern int  L_GetPlaybackIndex 
   (
      IntPtr   hPlayback, 
      ref int     pnIndex
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_GetPlaybackState")] 
public static extern int  L_GetPlaybackState 
   (
      IntPtr   hPlayback, 
      ref int   puState
   );

/// <summary>
/// fClear is declared as int, so a C# bool cannot be passed; the caller supplies the integer
/// itself.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetPlaybackUpdateRect")] 
public static extern int  L_GetPlaybackUpdateRect 
   (
      IntPtr   hPlayback, 
      ref Win32.RECT   prcUpdate, 
      int   fClear
   );

/// <summary>
/// The argument order is row then column, the reverse of x, y in L_SetBitmapRgnMagicWand.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_IsPtInBitmapRgn")] 
public static extern int  L_IsPtInBitmapRgn 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   nRow, 
      int   nCol
   );

/// <summary>
/// Offsets are passed row first, then column.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_OffsetBitmapRgn")] 
public static extern int  L_OffsetBitmapRgn 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   nRowOffset, 
      int   nColOffset
   );

/// <summary>
/// All four RECTs are ref, so none can be null through this signature, and each is passed by
/// address.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_PaintDC")] 
public static extern int  L_PaintDC 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Win32.RECT   pSrc, 
      ref Win32.RECT   pClipSrc, 
      ref Win32.RECT   pDst, 
      ref Win32.RECT   pClipDst, 
      int   uROP3
   );

/// <summary>
/// pBuffer is pinned and passed with no length; nRow and nCount travel as separate ints.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_PaintDCBuffer")] 
public static extern int  L_PaintDCBuffer 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Win32.RECT   pSrc, 
      ref Win32.RECT   pClipSrc, 
      ref Win32.RECT   pDst, 
      ref Win32.RECT   pClipDst, 
      int   uROP3, 
      [MarshalAs(UnmanagedType.LPArray)] byte[]  pBuffer, 
      int   nRow, 
      int     nCount
   );

/// <summary>
/// Same parameter list as L_PaintDC but bound to a different export.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_PaintRgnDC")] 
public static extern int  L_PaintRgnDC 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Win32.RECT   pSrc, 
      ref Win32.RECT   pClipSrc, 
      ref Win32.RECT   pDst, 
      ref Win32.RECT   pClipDst, 
      int   uROP3
   );

/// <summary>
/// Same parameter list as L_PaintDCBuffer, with pBuffer pinned the same way.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_PaintRgnDCBuffer")] 
public static extern int  L_PaintRgnDCBuffer 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Win32.RECT   pSrc, 
      ref Win32.RECT   pClipSrc, 
      ref Win32.RECT   pDst, 
      ref Win32.RECT   pClipDst, 
      int   uROP3, 
      [MarshalAs(UnmanagedType.LPArray)] byte[]  pBuffer, 
      int   nRow, 
      int     nCount
   );

/// <summary>
/// Returns an IntPtr and takes no hDC, unlike the Ext and Fast variants below.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_PrintBitmap")] 
public static extern IntPtr  L_PrintBitmap 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   nX, 
      int   nY, 
      int   nWidth, 
      int   nHeight, 
      int   fEndDoc
   );

/// <summary>
/// Identical signature to L_PrintBitmapFast; only the export differs.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_PrintBitmapExt")] 
public static extern IntPtr  L_PrintBitmapExt 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   nX, 
      int   nY, 
      int   nWidth, 
      int   nHeight, 
      int   fEndDoc
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_PrintBitmapFast")] 
public static extern IntPtr  L_PrintBitmapFast 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   nX, 
      int   nY, 
      int   nWidth, 
      int   nHeight, 
      int   fEndDoc
   );

/// <summary>
/// puState is a ref int written by the native side; its value can be compared against the
/// PLAYSTATE_ codes.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ProcessPlayback")] 
public static extern int  L_ProcessPlayback 
   (
      IntPtr   hPlayback, 
      ref int   puState
   );

/// <summary>
/// 0x10000000 is bit 28, far above the other DISPLAYMODE_ bits (highest 0x400), so it never
/// overlaps them, though DISPLAYMODE_RESETPOSITIONS includes it.
/// </summary>
public const int DISPLAYMODE_INVALIDATEPAN = 0x10000000;

/// <summary>
/// pRect is passed by address through ref.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ScreenCaptureBitmap")] 
public static extern int  L_ScreenCaptureBitmap 
   (
      IntPtr   hDC, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref  Win32.RECT   pRect
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnColor")] 
public static extern int  L_SetBitmapRgnColor 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   crColor, 
      int   uCombineMode
   );

/// <summary>
/// The lower and upper HSVREF values go by ref, so each crosses as a pointer to its 4 bytes.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnColorHSVRange")] 
public static extern int  L_SetBitmapRgnColorHSVRange 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.HSVREF   hsvLower, 
      ref Ltdis.HSVREF   hsvUpper, 
      int   uCombineMode
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnColorRGBRange")] 
public static extern int  L_SetBitmapRgnColorRGBRange 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   crLower, 
      int   crUpper, 
      int   uCombineMode
   );

/// <summary>
/// HSVREF is returned by value; its 4-byte layout must match the native return type exactly.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_RGBtoHSV")] 
public static extern Ltdis.HSVREF  L_RGBtoHSV 
   (
      int   crColor
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_HSVtoRGB")] 
public static extern  int  L_HSVtoRGB 
   (
      ref Ltdis.HSVREF   hsvColor
   );

/// <summary>
/// uTolerance is a byte, so it is limited to 0 to 255. The position is given as x then y, the
/// reverse of row, column elsewhere.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnMagicWand")] 
public static extern int  L_SetBitmapRgnMagicWand 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   x, 
      int   y, 
      byte    uTolerance, 
      int   uCombineMode
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnEllipse")] 
public static extern int  L_SetBitmapRgnEllipse 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      ref Win32.RECT   pRect, 
      int   uCombineMode
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnFromMask")] 
public static extern int  L_SetBitmapRgnFromMask 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      ref Ltkrn.BITMAPHANDLE   pMask, 
      int   uCombineMode
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnHandle")] 
public static extern int  L_SetBitmapRgnHandle 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      IntPtr   hRgn, 
      int   uCombineMode
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnHandle")] 
public static extern int  L_SetBitmapRgnHandle 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   pXForm, 
      IntPtr   hRgn, 
      int   uCombineMode
   );

/// <summary>
/// The POINT array is passed as a pointer to its first element with no length. uPoints supplies the
/// count and must not exceed the array's length.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnPolygon")] 
public static extern int  L_SetBitmapRgnPolygon 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      [MarshalAs(UnmanagedType.LPArray)] Win32.POINT[]  pPoints, 
      int   uPoints, 
      int   uFillMode, 
      int   uCombineMode
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnRect")] 
public static extern int  L_SetBitmapRgnRect 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      ref Win32.RECT   pRect, 
      int   uCombineMode
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnRoundRect")] 
public static extern int  L_SetBitmapRgnRoundRect 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      ref Win32.RECT   pRect, 
      int   nWidthEllipse, 
      int   nHeightEllipse, 
      int   uCombineMode
   );

/// <summary>
/// The call takes two separate int masks.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetDisplayMode")] 
public static extern int  L_SetDisplayMode 
   (
      int   uFlagPos, 
      int   uFlagSet
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetPaintContrast")] 
public static extern int  L_SetPaintContrast 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   nValue
   );

/// <summary>
/// The value goes through as a raw int with no range check on the managed side.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetPaintGamma")] 
public static extern int  L_SetPaintGamma 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   uValue
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetPaintIntensity")] 
public static extern int  L_SetPaintIntensity 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   nValue
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_SetPlaybackIndex")] 
public static extern int  L_SetPlaybackIndex 
   (
      IntPtr   hPlayback, 
      int     nIndex
   );

/// <summary>
/// Both bitmaps go by ref. They are separate struct references, and a single variable can be passed
/// for both.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_UnderlayBitmap")] 
public static extern int  L_UnderlayBitmap 
   (
      ref Ltkrn.BITMAPHANDLE   bitmapDst, 
      ref Ltkrn.BITMAPHANDLE   pUnderlay, 
      int   uFlags
   );

/// <summary>
/// nRow and nLines are plain ints handed through unchanged.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ValidatePlaybackLines")] 
public static extern int  L_ValidatePlaybackLines 
   (
      IntPtr   hPlayback, 
      int   nRow, 
      int   nLines
   );

/// <summary>
/// pLUT is a raw address. Its length travels separately in ulLUTLength, and the caller allocates
/// and keeps that memory.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_WindowLevel")] 
public static extern int  L_WindowLevel 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int     nLowBit, 
      int    nHighBit, 
      IntPtr   pLUT, 
      int     ulLUTLength, 
      int   uFlags
   );

/// <summary>
/// Returns void and receives prcPan by ref, so the callback reads the rectangle through its
/// address.
/// </summary>
public delegate void PANWNDCALLBACK 
    (
    IntPtr   hPanWindow,
    IntPtr   hParentWindow,
    int   uFlags, 
    ref Win32.RECT   prcPan, 
    IntPtr   pUserData
    );

/// <summary>
/// pszClassName has no MarshalAs and the DllImport sets no CharSet, so it is copied as a
/// null-terminated ANSI string. The callback delegate is turned into a function pointer that does
/// not keep the delegate alive, so the caller must hold a reference to it.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CreatePanWindow")] 
public static extern int  L_CreatePanWindow 
   (
      IntPtr   hWndParent, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   ulDisplayFlags, 
      int    nLeft, 
      int    nTop, 
      int     nWidth, 
      int     nHeight, 
      string   pszClassName, 
      IntPtr   hIcon, 
      IntPtr   hCursor, 
      int   bSysMenu, 
      Ltdis.PANWNDCALLBACK  pfnPanCallback, 
      IntPtr   pUserData
   );

/// <summary>
/// Exclusive codes 0 to 4, compared by equality and not combined as bits.
/// </summary>
public const int PANWIN_CREATED    = 0;
public const int PANWIN_UPDATED    = 1;
public const int PANWIN_DESTROYED  = 2;
public const int PANWIN_MOVED      = 3;
public const int PANWIN_REPAINTED  = 4;

/// <summary>
/// pszTitle is also marshalled as an ANSI copy; native changes to it are not seen by the caller.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_UpdatePanWindow")] 
public static extern int  L_UpdatePanWindow 
   (
      IntPtr   hPanWindow, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      int   ulDisplayFlags, 
      int   crPen, 
      string   pszTitle, 
      ref Win32.RECT   prcDst
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_DestroyPanWindow")] 
public static extern int  L_DestroyPanWindow 
   (
      IntPtr   hPanWindow
   );

/// <summary>
/// Every argument, including pLUT's length and the bInside value, is a separate int or raw pointer
/// passed positionally, so their order must match the native export exactly.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_WindowLevelFillLUT")] 
public static extern int  L_WindowLevelFillLUT 
   (
      IntPtr   pLUT, 
      int     ulLUTLen, 
      int   crStart, 
      int   crEnd, 
      int     nLow, 
      int     nHigh, 
      int     nLowBit, 
      int     nHighBit, 
      int     nMinValue, 
      int     nMaxValue, 
      int     bInside
   );

/// <summary>
/// The Convert and Change pairs for WMF and EMF share identical signatures, so calling the wrong
/// one still compiles.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ConvertFromWMF")] 
public static extern int  L_ConvertFromWMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   hWmf, 
      int   uWidth, 
      int   uHeight
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_ChangeFromWMF")] 
public static extern int  L_ChangeFromWMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   hWmf, 
      int   uWidth, 
      int   uHeight
   );

/// <summary>
/// The returned handle is a raw IntPtr that nothing in this class releases.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ConvertToWMF")] 
public static extern IntPtr  L_ConvertToWMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_ChangeToWMF")] 
public static extern IntPtr  L_ChangeToWMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// The handle parameter keeps the name hWmf even in the EMF functions; it is just an IntPtr passed
/// through.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_ConvertFromEMF")] 
public static extern int  L_ConvertFromEMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   hWmf, 
      int   uWidth, 
      int   uHeight
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_ChangeFromEMF")] 
public static extern int  L_ChangeFromEMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      IntPtr   hWmf, 
      int   uWidth, 
      int   uHeight
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_ConvertToEMF")] 
public static extern IntPtr  L_ConvertToEMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_ChangeToEMF")] 
public static extern IntPtr  L_ChangeToEMF 
   (
      ref Ltkrn.BITMAPHANDLE   bitmap
   );

/// <summary>
/// Eighteen positional arguments. pMask is an int array pinned and passed without length, with
/// uMaskCount given separately.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_StartMagGlass")] 
public static extern int  L_StartMagGlass 
   (
      IntPtr   hWnd, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Win32.RECT   prcDst, 
      int     nWidth, 
      int     nHeight, 
      int     nZoom, 
      int   clrPen, 
      IntPtr   hMagCursor, 
      int   clrBack, 
      int   bEllipse, 
      int     nBorderSize, 
      int   b3D, 
      int   uPaintFlags, 
     [MarshalAs(UnmanagedType.LPArray)] int[] pMask, 
      int   uMaskCount, 
      int     nCrosshair, 
      int   bIgnoreRgn, 
      int   bCenter
   );

/// <summary>
/// Adds uMagGlassFlags between uMaskCount and nCrosshair, and a callback plus pUserData at the end,
/// for 21 parameters. The callback delegate must stay referenced while the magnifier may call it.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_StartMagGlassExt")] 
public static extern int  L_StartMagGlassExt 
   (
      IntPtr   hWnd, 
      ref Ltkrn.BITMAPHANDLE   bitmap, 
      ref Win32.RECT   prcDst, 
      int     nWidth, 
      int     nHeight, 
      int     nZoom, 
      int   clrPen, 
      IntPtr   hMagCursor, 
      int   clrBack, 
      int   bEllipse, 
      int     nBorderSize, 
      int   b3D, 
      int   uPaintFlags, 
     [MarshalAs(UnmanagedType.LPArray)] int[] pMask, 
      int   uMaskCount, 
      int   uMagGlassFlags, 
      int     nCrosshair, 
      int   bIgnoreRgn, 
      int   bCenter, 
      Ltdis.MAGGLASSCALLBACKEXT   pfnCallback, 
      IntPtr   pUserData
   );

/// <summary>
/// Only the window handle identifies which magnifier this call affects.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_StopMagGlass")] 
public static extern int  L_StopMagGlass 
   (
      IntPtr   hWnd
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_UpdateMagGlassRect")] 
public static extern int  L_UpdateMagGlassRect 
   (
      IntPtr   hWnd, 
      ref Win32.RECT   prcDst
   );

[DllImport ("Ltdis13n.dll", EntryPoint="L_UpdateMagGlassPaintFlags")] 
public static extern int  L_UpdateMagGlassPaintFlags 
   (
      IntPtr   hWnd, 
      int   uPaintFlags
   );

/// <summary>
/// hMagGlassRgn is a raw handle that the wrapper neither owns nor frees.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_UpdateMagGlassShape")] 
public static extern int  L_UpdateMagGlassShape 
   (
      IntPtr   hWnd, 
      int   uMagGlassShape, 
      IntPtr   hMagGlassRgn
   );

/// <summary>
/// Both arrays are pinned with no length passed. nMaskPlaneStart and nMaskPlaneEnd are separate
/// ints, so the caller sizes pMaskPlane to cover that range.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_UpdateMagGlassExt")] 
public static extern int  L_UpdateMagGlassExt 
   (
      IntPtr   hWnd, 
      [MarshalAs(UnmanagedType.LPArray)] int[] pColor, 
      [MarshalAs(UnmanagedType.LPArray)] byte[]  pMaskPlane, 
      int     nMaskPlaneStart, 
      int     nMaskPlaneEnd, 
      int   bUpdateBitmap
   );

/// <summary>
/// pSegmentBuffer is raw memory that the caller allocates and reads; the count comes back through
/// the ref int.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapClipSegments")] 
public static extern int  L_GetBitmapClipSegments 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap, 
      int      nRow, 
      IntPtr   pSegmentBuffer, 
      ref int   puSegmentCount
   );

/// <summary>
/// puMaxSegments receives an int through ref; the caller must assign it before the call.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapClipSegmentsMax")] 
public static extern int  L_GetBitmapClipSegmentsMax 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap, 
      ref int   puMaxSegments
   );

/// <summary>
/// OutPoint is a raw address and pOutPointCount a ref int, so point data written by native code is
/// read from that memory by the caller.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_CurveToBezier")] 
public static extern int  L_CurveToBezier 
   (
      ref Ltdis.CURVE   pCurve, 
      ref  int   pOutPointCount, 
      IntPtr   OutPoint
   );

/// <summary>
/// The CURVE goes by ref, so its pPoints address and counts cross as laid out above.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnCurve")] 
public static extern int  L_SetBitmapRgnCurve 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      ref Ltdis.CURVE   pCurve, 
      int   uCombineMode
   );

/// <summary>
/// This overload pins a managed byte array. nDataSize is passed separately and should not exceed
/// the array's length.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapRgnData")] 
public static extern int  L_GetBitmapRgnData 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      int     nDataSize, 
      [MarshalAs(UnmanagedType.LPArray)]  byte[]   pData
   );


/// <summary>
/// Same export with a raw IntPtr buffer, so unmanaged memory or IntPtr.Zero can be passed.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_GetBitmapRgnData")] 
public static extern int  L_GetBitmapRgnData 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      int     nDataSize, 
      IntPtr   pData
   );


/// <summary>
/// Pins the byte array and passes nDataSize separately, with uCombineMode last.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnData")] 
public static extern int  L_SetBitmapRgnData 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      int     nDataSize, 
      [MarshalAs(UnmanagedType.LPArray)]  byte[]   pData, 
      int   uCombineMode
   );


/// <summary>
/// Same export taking a raw IntPtr for data already in unmanaged memory.
/// </summary>
[DllImport ("Ltdis13n.dll", EntryPoint="L_SetBitmapRgnData")] 
public static extern int  L_SetBitmapRgnData 
   (
      ref Ltkrn.BITMAPHANDLE   pBitmap, 
      ref Ltdis.RGNXFORM   pXForm, 
      int     nDataSize, 
      IntPtr   pData, 
      int   uCombineMode
   );

} // Ltdis;
#pragma warning restore CS0116
#pragma warning restore CA1401
#pragma warning restore CS0435
#pragma warning restore CA1816
#pragma warning restore CA1707
#pragma warning restore CA1802
#pragma warning restore CA1707
#pragma warning restore CA1069

}
