/*
 * VkKeyScan and MapVirtualKey translate characters and key codes, and SendInput injects one INPUT
 * record whose union carries either a mouse event or a keyboard event.
 */
using System;
using System.Runtime.InteropServices;

namespace 数字表决系统.User32
{
    /// <summary>
    /// Win32 keyboard calls used by Keyboard (user32.dll).
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// The low byte of the result is the virtual-key code and the high byte the shift state;
        /// both bytes are -1 when the character has no key in the current layout.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern short VkKeyScan(char ch);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int MapVirtualKey(int nVirtKey, int nMapType);

        /// <summary>
        /// Returns the number of events inserted, or 0 on failure. SetLastError lets
        /// Marshal.GetLastWin32Error read the cause. The INPUT is passed by reference, so each call
        /// sends one record.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int SendInput(int nInputs, ref INPUT mi, int cbSize);

        /// <summary>
        /// INPUT: type, then the union at pointer alignment (offset 4 on 32-bit, 8 on 64-bit), so
        /// Marshal.SizeOf gives 28 or 40 as SendInput expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct INPUT
        {
            /// <summary>
            /// 0 selects the union's mouse member and 1 its keyboard member.
            /// </summary>
            public int type;
            public INPUTUNION union;
        }

        [StructLayout(LayoutKind.Explicit)]
        public struct INPUTUNION
        {
            /// <summary>
            /// Both members start at offset 0, so the union is as large as MOUSEINPUT, the bigger
            /// of the two.
            /// </summary>
            [FieldOffset(0)]
            public MOUSEINPUT mouseInput;
            [FieldOffset(0)]
            public KEYBDINPUT keyboardInput;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MOUSEINPUT
        {
            public int dx;
            public int dy;
            public int mouseData;
            public int dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct KEYBDINPUT
        {
            /// <summary>
            /// The 16-bit fields match the Win32 WORD members.
            /// </summary>
            public short wVk;
            public short wScan;
            public int dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
        }
    }
}
