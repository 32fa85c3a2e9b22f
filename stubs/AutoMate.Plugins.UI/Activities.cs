// Stand-in for the plug-in's activities (AutoMate.Plugins.Core.Activities): a plain class per step
// that an editor presents, the system cursor ids, and the screen reads of the pixel steps.
using System;
using System.Runtime.InteropServices;
using AutoMate.Plugins.Core.Binders;

namespace AutoMate.Plugins.Core.Activities
{
    /// <summary>
    /// System cursor ids, as LoadCursor takes them.
    /// </summary>
    public enum PointerType
    {
        Arrow = 32512,
        IBeam = 32513,
        Wait = 32514,
        Cross = 32515,
        UpArrow = 32516,
        SizeNWSE = 32642,
        SizeNESW = 32643,
        SizeWE = 32644,
        SizeNS = 32645,
        SizeAll = 32646,
        No = 32648,
        Hand = 32649,
        AppStarting = 32650,
        Help = 32651,
    }

    public class PixelActivity
    {
        private const uint InvalidColor = 0xFFFFFFFF;

        public static bool GetCurrentCoordinates(out int x, out int y)
        {
            bool found = GetCursorPos(out Point point);
            x = point.X;
            y = point.Y;
            return found;
        }

        /// <summary>
        /// The screen pixel at x, y as 0x00BBGGRR.
        /// </summary>
        public static bool GetColorAt(int x, int y, out uint color)
        {
            color = 0;
            IntPtr screen = GetDC(IntPtr.Zero);
            if (screen == IntPtr.Zero)
            {
                return false;
            }
            color = GetPixel(screen, x, y);
            ReleaseDC(IntPtr.Zero, screen);
            return color != InvalidColor;
        }

        /// <summary>
        /// The stand-in has no target window, so the cursor's coordinates are relative to the screen.
        /// </summary>
        public static bool GetRelativeCoordinates(PixelBinder? binder, out int x, out int y)
        {
            return GetCurrentCoordinates(out x, out y);
        }

        public static bool MapAbsoluteToRelative(PixelBinder? binder, int x, int y, ref int relativeX, ref int relativeY)
        {
            relativeX = x;
            relativeY = y;
            return true;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct Point
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out Point point);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr window);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr window, IntPtr deviceContext);

        [DllImport("gdi32.dll")]
        private static extern uint GetPixel(IntPtr deviceContext, int x, int y);
    }
}

namespace AutoMate.Plugins.Core.Activities.Array
{
    public class CreateArrayActivity
    {
    }

    public class ReDimArrayActivity
    {
    }

    public class SetArrayActivity
    {
    }
}

namespace AutoMate.Plugins.Core.Activities.Dataset
{
    public class CloneDatasetActivity
    {
    }

    public class CreateDatasetActivity
    {
    }

    public class DeleteColumnActivity
    {
    }

    public class DeleteRowActivity
    {
    }

    public class InsertColumnActivity
    {
    }

    public class InsertRowActivity
    {
    }

    public class MoveColumnActivity
    {
    }

    public class MoveRowActivity
    {
    }

    public class RenameColumnActivity
    {
    }
}

namespace AutoMate.Plugins.Core.Activities.If
{
    public class ElseActivity
    {
    }

    public class IfEndActivity
    {
    }

    public class IfExpressionActivity
    {
    }

    public class IfLastStepActivity
    {
    }

    public class IfPixelActivity
    {
    }
}

namespace AutoMate.Plugins.Core.Activities.Label
{
    public class GotoActivity
    {
    }

    public class LabelActivity
    {
    }
}

namespace AutoMate.Plugins.Core.Activities.Loop
{
    public class BreakActivity
    {
    }

    public class LoopArrayActivity
    {
    }

    public class LoopDatasetActivity
    {
    }

    public class LoopEndActivity
    {
    }

    public class LoopExpressionActivity
    {
    }

    public class LoopRangeActivity
    {
    }
}

namespace AutoMate.Plugins.Core.Activities.Select
{
    public class CaseActivity
    {
    }

    public class CaseEndActivity
    {
    }

    public class SelectActivity
    {
    }

    public class SelectEndActivity
    {
    }
}

namespace AutoMate.Plugins.Core.Activities.Variable
{
    public class CreateArrayActivity
    {
    }

    public class CreateVariableActivity
    {
    }

    public class DecrementVariableActivity
    {
    }

    public class IncrementVariableActivity
    {
    }

    public class ReDimArrayActivity
    {
    }

    public class ReturnActivity
    {
    }

    public class SetVariableActivity
    {
    }
}

namespace AutoMate.Plugins.Core.Activities.Wait
{
    public class WaitPixelActivity
    {
    }

    public class WaitPointerActivity
    {
    }

    public class WaitTimeActivity
    {
    }

    public class WaitUntilDateTimeActivity
    {
    }
}
