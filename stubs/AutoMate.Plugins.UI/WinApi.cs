// Stand-in for the host's Win32 helpers (AutoMate.Utilities.WinApi): window styles through user32,
// and HookManager's system-wide mouse and keyboard events through Windows' low-level hooks.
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

    /// <summary>
    /// Each event installs its low-level hook on the subscribing thread when it gets its first
    /// handler, and takes it off when its last handler is removed.
    /// </summary>
    public static class HookManager
    {
        private const int WH_KEYBOARD_LL = 13;
        private const int WH_MOUSE_LL = 14;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYUP = 0x0105;

        // Kept in static fields so that the delegates are not collected while Windows calls them.
        private static readonly HookProc MouseProc = OnMouse;
        private static readonly HookProc KeyboardProc = OnKeyboard;

        private static MouseEventHandler? mouseMove;
        private static KeyEventHandler? keyUp;
        private static IntPtr mouseHook;
        private static IntPtr keyboardHook;

        private delegate IntPtr HookProc(int code, IntPtr message, IntPtr data);

        public static event MouseEventHandler? MouseMove
        {
            add
            {
                mouseMove += value;
                if (mouseMove != null && mouseHook == IntPtr.Zero)
                {
                    mouseHook = Install(WH_MOUSE_LL, MouseProc);
                }
            }
            remove
            {
                mouseMove -= value;
                if (mouseMove == null)
                {
                    mouseHook = Uninstall(mouseHook);
                }
            }
        }

        public static event KeyEventHandler? KeyUp
        {
            add
            {
                keyUp += value;
                if (keyUp != null && keyboardHook == IntPtr.Zero)
                {
                    keyboardHook = Install(WH_KEYBOARD_LL, KeyboardProc);
                }
            }
            remove
            {
                keyUp -= value;
                if (keyUp == null)
                {
                    keyboardHook = Uninstall(keyboardHook);
                }
            }
        }

        private static IntPtr Install(int hookType, HookProc procedure)
        {
            return SetWindowsHookEx(hookType, procedure, GetModuleHandle(null), 0);
        }

        private static IntPtr Uninstall(IntPtr hook)
        {
            if (hook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hook);
            }
            return IntPtr.Zero;
        }

        private static IntPtr OnMouse(int code, IntPtr message, IntPtr data)
        {
            if (code >= 0 && (int)message == WM_MOUSEMOVE)
            {
                mouseMove?.Invoke(null!, new MouseEventArgs());
            }
            return CallNextHookEx(IntPtr.Zero, code, message, data);
        }

        /// <summary>
        /// data points to a KBDLLHOOKSTRUCT, whose first field is the virtual-key code.
        /// </summary>
        private static IntPtr OnKeyboard(int code, IntPtr message, IntPtr data)
        {
            if (code >= 0 && ((int)message == WM_KEYUP || (int)message == WM_SYSKEYUP))
            {
                keyUp?.Invoke(null!, new KeyEventArgs { KeyData = (Keys)Marshal.ReadInt32(data) });
            }
            return CallNextHookEx(IntPtr.Zero, code, message, data);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int hookType, HookProc procedure, IntPtr module, uint threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hook);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr message, IntPtr data);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string? moduleName);
    }
}
