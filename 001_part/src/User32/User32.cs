/*
 * Simulates keyboard input through the Win32 SendInput call and converts between physical pixels
 * and WPF device-independent pixels. Press, Release and both Type overloads all end in
 * SendKeyboardInput, which sends one INPUT record per key event. Type(string) maps each character
 * to a virtual key and wraps it in a Shift press when needed. The User32 class reads the screen
 * DPI once, caches it in a static field, and both conversion helpers use that value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Security;
using System.Security.Permissions;
using System.Windows.Input;
using System.ComponentModel;
using System.Linq;

namespace 数字表决系统.User32
{
    public static class Keyboard
    {
        public static void Press(Key key)
        {
            SendKeyboardInput(key, true);
        }
        public static void Release(Key key)
        {
            SendKeyboardInput(key, false);
        }
        public static void Reset()
        {
            //循环键盘上所有的按键，如果有按键处于按下状态则模拟松开
            foreach (Key key in Enum.GetValues(typeof(Key)))
            {
                // Bit 0x01 of the KeyStates value is the Down flag, so only keys currently held
                // down get a release event.
                if (key != Key.None && ((byte)System.Windows.Input.Keyboard.GetKeyStates(key) & 0x01) > 0)
                {
                    Release(key);
                }
            }
        }
        public static void Type(Key key)
        {
            Press(key);
            Release(key);
        }
        
        /// <summary>
        /// 输入文本
        /// </summary>
        public static void Type(string text)
        {
            foreach (char chr in text)
            {


                // 转换字符
                int vkKey = NativeMethods.VkKeyScan(chr);
                // 是否需要 Shift
                bool shift = (vkKey & 0x100) == 0x100;
                // 转换为 Key 枚举值
                Key key = KeyInterop.KeyFromVirtualKey(vkKey & 0xFF);
                // VkKeyScan returns the virtual key in the low byte and the shift state in the
                // high byte, so 'A' gives 0x141: Shift is needed and the key is 0x41.
                if (shift)
                {
                    // 需要按住 Shift 才能输入该字符
                    Type(key, Key.LeftShift);
                }
                else
                {
                    Type(key);
                }
            }
        }
        /// <summary>
        /// Keys in this list are sent with the extended-key flag, value 1, added to dwFlags.
        /// </summary>
        readonly static Key[] ExtendedKeys = { Key.RightAlt, Key.RightCtrl, Key.NumLock, Key.Insert, Key.Delete, Key.Home, Key.End, Key.Prior, Key.Next, Key.Up, Key.Down, Key.Left, Key.Right, Key.Apps, Key.RWin, Key.LWin };
        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        static void SendKeyboardInput(Key key, bool press)
        {
            var permission = new PermissionSet(PermissionState.Unrestricted);
            permission.Demand();

            NativeMethods.INPUT input = new NativeMethods.INPUT();
            // Type 1 tells SendInput that the union holds keyboard input.
            input.type = 1;
            input.union.keyboardInput.wVk = (short)KeyInterop.VirtualKeyFromKey(key);
            // Map type 0 turns the virtual key into a scan code. When one exists, flag 8 says the
            // scan code is used, and flag 2 marks a release, so releasing such a key gives dwFlags
            // 10.
            input.union.keyboardInput.wScan = (short)NativeMethods.MapVirtualKey(input.union.keyboardInput.wVk, 0);
            int num = 0;
            if (input.union.keyboardInput.wScan > 0)
            {
                num |= 8;
            }
            if (!press)
            {
                num |= 2;
            }
            input.union.keyboardInput.dwFlags = num;
            if (ExtendedKeys.Contains(key))
            {
                input.union.keyboardInput.dwFlags |= 1;
            }
            input.union.keyboardInput.time = 0;
            input.union.keyboardInput.dwExtraInfo = new IntPtr(0);
            // SendInput returns how many events it inserted, so 0 means this single event was not
            // sent.
            if (NativeMethods.SendInput(1, ref input, Marshal.SizeOf(input)) == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
        /// <summary>
        /// Modifiers go down in order and come up in reverse, so Shift is held for the whole press
        /// and release of the key.
        /// </summary>
        static void Type(Key key, params Key[] modifierKeys)
        {
            foreach (var modifierKey in modifierKeys)
            {
                Press(modifierKey);
            }
            Type(key);
            foreach (var modifierKey in ((IEnumerable<Key>)modifierKeys).Reverse())
            {
                Release(modifierKey);
            }
        }
    }
   internal class User32
   {
       /// <summary>  
       /// @param lpPoint 接收鼠标的坐标结构.  
       /// </summary>  
       [DllImport("user32.dll", CharSet = CharSet.Auto)]
       public static extern bool GetCursorPos(out POINT pt);

       /// <summary>  
       /// Win32 point  
       /// </summary>  
       public struct POINT
       {
           public POINT(int x, int y)
           {
               this.X = x;
               this.Y = y;
           }
           public int X;

           public int Y;
       }
       private static int _dpi = 0;
       [DllImport("User32.dll")]
       static extern IntPtr GetDC(HandleRef hWnd);
       [DllImport("User32.dll")]
       static extern int ReleaseDC(HandleRef hWnd, HandleRef hDC);
       /// <summary>
       /// get dpi
       /// </summary>
       [DllImport("GDI32.dll")]
       static extern int GetDeviceCaps(HandleRef hDC, int nIndex);

       public static int DPI
       {
           get
           {
               // A value of 0 means the DPI has not been read yet. The screen DC is fetched with a
               // null window handle, queried for index 88 (horizontal logical pixels per inch) and
               // released.
               if (User32._dpi == 0)
               {
                   HandleRef hWnd = new HandleRef(null, IntPtr.Zero);
                   HandleRef hDC = new HandleRef(null, User32.GetDC(hWnd));
                   User32._dpi = User32.GetDeviceCaps(hDC, 88);
                   User32.ReleaseDC(hWnd, hDC);
               }
               return User32._dpi;
           }
       }
       /// <summary>
       /// Convert Pixels To WPF DIPs
       /// </summary>
       public static double ConvertPixelsToDIPixels(int pixels)
       {
           // At 144 DPI, 150 pixels give 150 × 96 / 144 = 100 DIPs.
           return ((double)pixels) * 96.0 / DPI;
       }

       /// <summary>
       /// Convert WPF DIPs To Pixels
       /// </summary>
       public static int ConvertDPIToPixels(double x)
       {
           // The cast truncates, so 100.5 DIPs at 144 DPI give 150.75 and return 150.
           return (int)(x * DPI / 96.0);
       }
   }
}
