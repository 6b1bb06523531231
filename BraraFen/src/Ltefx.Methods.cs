/*
 * Binds the native L_EfxDrawFrame export for managed callers, passing the rectangle by reference;
 * uFlags takes the Ltefx frame constants.
 */
namespace BraraFen
{
    using System;
    using System.Runtime.InteropServices;
    public partial class Ltefx
    {
        [DllImport("ltefx13n.dll", EntryPoint = "L_EfxDrawFrame")]
        public static extern int L_EfxDrawFrame(nint hDC, ref Win32.RECT pRect, int uFlags, int uFrameWidth, int crFrame, int uInnerWidth, int crInner1, int crInner2, int uOuterWidth, int crOuter1, int crOuter2);
    }
}
