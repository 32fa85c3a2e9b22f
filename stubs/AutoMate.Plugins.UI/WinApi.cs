// Stand-in for the host's Win32 helpers (AutoMate.Utilities.WinApi). System-wide input hooks are a
// device-level host service and are not rebuilt: HookManager raises no event.
using System;
using System.Runtime.InteropServices;

namespace AutoMate.Utilities.WinApi
{
    public static class Windows
    {
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr window, Enum.GWL index);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr window, Enum.GWL index, uint value);
    }
}

namespace AutoMate.Utilities.WinApi.Enum
{
    public enum GWL
    {
        GWL_STYLE = -16,
    }
}

namespace AutoMate.Utilities.WinApi.GlobalHook
{
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class MouseEventArgs : EventArgs
    {
    }

    public class KeyEventArgs : EventArgs
    {
        public Keys KeyData { get; set; }
    }

    public enum Keys
    {
        Insert = 45,
    }

    public static class HookManager
    {
        public static event MouseEventHandler? MouseMove;

        public static event KeyEventHandler? KeyUp;
    }
}
