/*
 * Declares the pointer message ids, the POINTER_INFO layout and GetPointerInfo, so a window
 * procedure can read a touch contact from a pointer message. It takes the id with GET_POINTER_ID,
 * fills POINTER_INFO, and can turn a failure into an exception with CheckLastError.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ICTest
{
    /// <summary>
    /// Windows pointer (touch) messages and the user32.dll call that RenneTo.WndProc uses to read
    /// them.
    /// </summary>
    static class Win32
    {
        public enum WM
        {
            WM_POINTERUPDATE = 0x0245,
            WM_POINTERDOWN = 0x0246,
            WM_POINTERUP = 0x0247
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;

            public System.Drawing.Point ToPoint()
            {
                return new System.Drawing.Point(X, Y);
            }
        }

        /// <summary>
        /// Sequential layout with fields in the same order as the Win32 structure, since
        /// GetPointerInfo writes into it by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINTER_INFO
        {
            public int PointerType;
            public uint PointerId;
            public uint FrameId;
            public uint PointerFlags;
            public IntPtr SourceDevice;
            public IntPtr WindowTarget;
            public POINT PtPixelLocation;
            public POINT PtHimetricLocation;
            public POINT PtPixelLocationRaw;
            public POINT PtHimetricLocationRaw;
            public uint Time;
            public uint HistoryCount;
            public int InputData;
            public uint KeyStates;
            public ulong PerformanceCount;
            public int ButtonChangeType;
        }

        /// <summary>
        /// The pointer id is the low word of wParam.
        /// </summary>
        public static int GET_POINTER_ID(IntPtr wParam)
        {
            // Masks to 16 bits, e.g. wParam 0x00010005 gives id 5.
            return (int)((long)wParam & 0xFFFF);
        }

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetPointerInfo(int pointerId, ref POINTER_INFO pointerInfo);

        /// <summary>
        /// Reads the code saved by the last SetLastError import, so it must run right after
        /// GetPointerInfo; a zero code returns without throwing.
        /// </summary>
        public static void CheckLastError()
        {
            int errCode = Marshal.GetLastWin32Error();
            if (errCode != 0)
            {
                throw new Win32Exception(errCode);
            }
        }
    }
}
