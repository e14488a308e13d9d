/*
 * Tracks one wait dialog in a static field and shows it modally over an owner window, running each
 * show, close and title call on that window's dispatcher. Each ShowWaitDialog overload closes any
 * tracked dialog and builds a new one. It then disables the owner through user32 EnableWindow,
 * blocks in ShowDialog until the dialog closes, and enables the owner again. CloseWaitDialog
 * closes and forgets the dialog, then runs the registered callbacks.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace 数字表决系统.Model.Windows.WaittingWnd
{
    public class WaittingDlgHelper
    {
        static 数字表决系统.View.Windows.WaittingWnd.WaittingDlg _WatitDlg;
       /// <summary>
       /// Reports only whether the field is set. CloseWaitDialog or a later show clears it, so a
       /// dialog that closes by itself leaves this true.
       /// </summary>
       static public bool IsWaitAlive
        {
            get {
                if (_WatitDlg == null)
                {
                    return false;
                }
                return true;
            }
        }
        static public void ShowWaitDialog(Window win, string sWaittingInfo = "", string sWindowColor = "", string sDlgBorderColor = "", int nBorderWidth = 0, int nWidth = 0, int nHeight = 0)
        {
            // Invoke is synchronous and ShowDialog blocks, so this returns only after the dialog
            // closes. From a worker thread, that thread waits while the owner's thread keeps
            // pumping messages, which lets CloseWaitDialog's Invoke through.
            win.Dispatcher.Invoke(()=>
            {
                if (_WatitDlg != null)
                {
                    _WatitDlg.Close();
                    _WatitDlg = null;
                }
                var handler = new WindowInteropHelper(win).Handle;
                _WatitDlg = new 数字表决系统.View.Windows.WaittingWnd.WaittingDlg(sWaittingInfo, sWindowColor, sDlgBorderColor, nBorderWidth, nWidth, nHeight);
                _WatitDlg.Owner = win;
                _WatitDlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                _WatitDlg.ShowInTaskbar = false;
                var childHanlder = new WindowInteropHelper(_WatitDlg);

                // The owner's native window stays disabled while the dialog is modal; the line
                // after ShowDialog enables it again.
                EnableWindow(handler, false);
                _WatitDlg.ShowDialog(); 
                EnableWindow(handler, true);
            });
        }

        static public void ShowWaitDialog(Window win, int timespan, string sWaittingInfo = "", string sWindowColor = "", string sDlgBorderColor = "", int nBorderWidth = 0, int nWidth = 0, int nHeight = 0)
        {
            win.Dispatcher.Invoke(() =>
            {
                if (_WatitDlg != null)
                {
                    _WatitDlg.Close();
                    _WatitDlg = null;
                }
                var handler = new WindowInteropHelper(win).Handle;

                _WatitDlg = new 数字表决系统.View.Windows.WaittingWnd.WaittingDlg(timespan, sWaittingInfo, sWindowColor, sDlgBorderColor, nBorderWidth, nWidth, nHeight);
                _WatitDlg.Owner = win;
                _WatitDlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                _WatitDlg.ShowInTaskbar = false;
                var childHanlder = new WindowInteropHelper(_WatitDlg);

                EnableWindow(handler, false);
                // The timer is started before ShowDialog, because ShowDialog does not return until
                // the dialog is closed.
                _WatitDlg.timer.Start();
                _WatitDlg.ShowDialog();
                EnableWindow(handler, true);
            });
        }

        static public void CloseWaitDialog(Window win)
        {
            win.Dispatcher.Invoke(() =>
            {
                if (_WatitDlg != null)
                {
                    _WatitDlg.Close();
                    _WatitDlg = null;
                }

                // Callbacks run even when no dialog was tracked.
                if (_CallBack != null)
                {
                    _CallBack();
                }
            });
        }

        static public void SetWaitDialogTitle(Window win, string strTitle = "")
        {
            win.Dispatcher.Invoke(() =>
            {
                if (_WatitDlg != null)
                {
                    // An empty string is skipped, so this cannot clear the text.
                    if (strTitle != "")
                    {
                        _WatitDlg.sWaittingInfo = strTitle;
                    }
                }
            });
        }
        public delegate void CloseWaitDialogCallBack();

        static private CloseWaitDialogCallBack _CallBack;

        static public void SetWaitDialogCloseCallBack(CloseWaitDialogCallBack CallBackMethod)
        {
            // Registrations accumulate and none is removed here; a method added twice runs twice
            // on every close.
            _CallBack += CallBackMethod;
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        static extern Boolean EnableWindow(IntPtr hWnd, Boolean bEnable);
    }
}
