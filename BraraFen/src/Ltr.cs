/*
 * Declares managed entry points into a native library that take a 32-bit object handle, plus a
 * packed structure that mirrors a native change record. Advise takes a callback delegate and a
 * list handle, AdviseChanged and SetChangeInfo pass change data for an object, and UnAdvise,
 * ListChanged and UpdateList take the same handle. The class holds no state, since every member is
 * static or nested. CHANGEINFO can be read from or written to raw native memory through its
 * pointer constructor and Copy, which both walk the same 72-byte layout that CHANGEINFO_Size
 * records.
 */
using System;
using System.Runtime.InteropServices;

namespace BraraFen
{
	/// <summary>
	/// Ltr class contains the native methods used in LEADTOOLS OCX/VCL
	/// </summary>
    public class Ltr
	{
        #region Initialization and enum constants

        /// <summary>
        /// The native side gets a function pointer for this delegate, and that pointer stays valid
        /// only while managed code holds a reference to the delegate, so callers must keep the
        /// instance alive for as long as it is registered.
        /// </summary>
        public delegate void ADVISECALLBACK(Int32 nChange, int nReserved1, int nReserved2);        

        public enum ProcessConstants
        {
            Rotate      = 0x0001,
            Size        = 0x0002,
            Flip        = 0x0003,
            Reverse     = 0x0004,
            Deskew      = 0x0005,
            Reserved6   = 0x0006,
            Reserved7   = 0x0007,
            Reserved8   = 0x0008,
            Reserved9   = 0x0009,
            Reserved10  = 0x000A
        }

        public const int LTOCXEVENT_DELETEBITMAP    = 0x00000001;
        public const int LTOCXEVENT_STOPNOTIFY      = 0x00000002;
        public const int LTOCXEVENT_CHANGED         = 0x00000003;
        public const int LTOCXEVENT_RGNCHANGED      = 0x00000004;

        #endregion

        [DllImport("ltr13n.dll")]
        public static extern Int32 Advise(Int32 nObjectPtr, ADVISECALLBACK pCallback, Int32 hList);

        [DllImport("ltr13n.dll")]
        public static extern Int32 UnAdvise(Int32 nObjectPtr, Int32 nCondition);        

        [DllImport("ltr13n.dll")]
        public static extern void AdviseChanged(Int32 nObjectPtr, Int32 nNotify, Int32 uModifyFlags, Int32 nReserved1, Int32 nReserved2);
        
        #region ChangeInfo structure and functions

        /// <summary>
        /// Pack = 1 removes padding, so xCenter starts at byte offset 4 right after nChange instead
        /// of at offset 8. The field order must not change, because the pointer constructor, Copy
        /// and the native code all depend on it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CHANGEINFO
        {
            public Int32 nChange;       // the type of modification
            public double xCenter;
            public double yCenter;
            public Int32 nAngle;
            public Int32 nOldWidth;
            public Int32 nOldHeight;
            public Int32 nNewWidth;
            public Int32 nNewHeight;
            public Int32 nReserved1;
            public Int32 nReserved2;
            public Int32 nReserved3;
            public Int32 nReserved4;
            public Int32 nReserved5;
            public Int32 nReserved6;
            public Int32 nReserved7;
            public Int32 nReserved8;

            /// <summary>
            /// The argument is ignored, and the result equals default(CHANGEINFO) with every field
            /// zero.
            /// </summary>
            public CHANGEINFO(Int32 dummy)
            {
                this.nChange    = 0;
                this.xCenter    = 0;
                this.yCenter    = 0;
                this.nAngle     = 0;
                this.nOldWidth  = 0;
                this.nOldHeight = 0;
                this.nNewWidth  = 0;
                this.nNewHeight = 0;
                this.nReserved1 = 0;
                this.nReserved2 = 0;
                this.nReserved3 = 0;
                this.nReserved4 = 0;
                this.nReserved5 = 0;
                this.nReserved6 = 0;
                this.nReserved7 = 0;
                this.nReserved8 = 0;
            }

            /// <summary>
            /// Reads 72 bytes with no check, so pChangeInfo must be non-zero and point to at least
            /// CHANGEINFO_Size readable bytes. The offsets are 0 for nChange, 4 and 12 for the
            /// doubles, 20 for nAngle, then every 4 bytes up to nReserved8 at 68.
            /// </summary>
            public unsafe CHANGEINFO(IntPtr pChangeInfo)
            {
                unsafe
                {
                    Int32* pInt32       = (Int32*)pChangeInfo.ToPointer();
                    this.nChange        = (Int32) (*pInt32++);
                    // Recasting the cursor makes each increment step 8 bytes for the doubles, and
                    // the cast back to Int32* returns to 4-byte steps.
                    double* pDouble     = (double*)pInt32;
                    this.xCenter        = (double)*pDouble++;
                    this.yCenter        = (double)*pDouble++;
                    pInt32              = (Int32*)pDouble;
                    this.nAngle         = (Int32) (*pInt32++);
                    this.nOldWidth      = (Int32) (*pInt32++);
                    this.nOldHeight     = (Int32) (*pInt32++);
                    this.nNewWidth      = (Int32) (*pInt32++);
                    this.nNewHeight     = (Int32) (*pInt32++);
                    this.nReserved1     = (Int32) (*pInt32++);
                    this.nReserved2     = (Int32) (*pInt32++);
                    this.nReserved3     = (Int32) (*pInt32++);
                    this.nReserved4     = (Int32) (*pInt32++);
                    this.nReserved5     = (Int32) (*pInt32++);
                    this.nReserved6     = (Int32) (*pInt32++);
                    this.nReserved7     = (Int32) (*pInt32++);
                    // The last field has no post-increment, so the cursor never moves past byte
                    // 72.
                    this.nReserved8     = (Int32) (*pInt32);              
                }
            }

            /// <summary>
            /// Writes the same layout the pointer constructor reads, so the destination must be
            /// writable for at least CHANGEINFO_Size bytes, or memory after it gets overwritten.
            /// </summary>
            public unsafe void Copy(IntPtr pChangeInfo)
            {
                unsafe
                {
                    Int32* pInt32       = (Int32*)pChangeInfo.ToPointer();
                    *pInt32++           = (Int32)    this.nChange;
                    double* pDouble     = (double*)  pInt32;
                    *pDouble++          = (double)   this.xCenter;
                    *pDouble++          = (double)   this.yCenter;
                    pInt32              = (Int32*)   pDouble;
                    *pInt32++           = (Int32) this.nAngle;
                    *pInt32++           = (Int32) this.nOldWidth;
                    *pInt32++           = (Int32) this.nOldHeight;
                    *pInt32++           = (Int32) this.nNewWidth;
                    *pInt32++           = (Int32) this.nNewHeight;
                    *pInt32++           = (Int32) this.nReserved1;
                    *pInt32++           = (Int32) this.nReserved2;
                    *pInt32++           = (Int32) this.nReserved3;
                    *pInt32++           = (Int32) this.nReserved4;
                    *pInt32++           = (Int32) this.nReserved5;
                    *pInt32++           = (Int32) this.nReserved6;
                    *pInt32++           = (Int32) this.nReserved7;
                    *pInt32             = (Int32) this.nReserved8;
                }
            }
        }

        [DllImport("ltr13n.dll")]
        public static extern void SetChangeInfo(Int32 nObjectPtr, Int32 nProcess, ref CHANGEINFO pChangeInfo);

        /// <summary>
        /// 4 bytes for nChange, 16 for the two doubles and 13 Int32 fields of 4 bytes each give 4 +
        /// 16 + 52 = 72, which holds only with Pack = 1.
        /// </summary>
        public const int CHANGEINFO_Size = 72;

        #endregion

        #region List functions

        [DllImport("ltr13n.dll")]
        public static extern void ListChanged(Int32 nObjectPtr, Int32 hList, Int32 nIndex);

        [DllImport("ltr13n.dll")]
        public static extern void UpdateList(Int32 nObjectPtr);


        #endregion
    }
}
