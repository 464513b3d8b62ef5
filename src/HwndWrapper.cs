using System;
using System.Windows.Forms;


namespace Westwind.valraZo.Forms
{
    /// <summary>
    /// Wraps a host's native window handle so it can own a dialog.
    /// </summary>
    public class HwndWrapper : IWin32Window
    {
        public HwndWrapper(int hwnd)
        {
            Handle = new IntPtr(hwnd);
        }

        public IntPtr Handle { get; }
    }
}
