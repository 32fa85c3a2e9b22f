// Stand-in for the host's plug-in contract (AutoMate.Plugins and AutoMate.Plugins.UI): the
// attributes the host reads, the presentation base classes, the editor event types and IconHelper.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AutoMate.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public Type? DefinedBy { get; set; }
    }
}

namespace AutoMate.Plugins.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginPresentationAttribute : Attribute
    {
        public Type? Ui { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityPresentationAttribute : Attribute
    {
        public Type? Presents { get; set; }

        public bool AutowireBinder { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActionPresentationAttribute : Attribute
    {
        public Type? Presents { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ExternalEditorReferenceAttribute : Attribute
    {
        public Type? Editor { get; set; }
    }

    public class AmPresentation
    {
    }

    public abstract class ActionPresentation
    {
        public abstract Icon ActionIcon16 { get; }

        public abstract Icon ActionIcon32 { get; }

        public abstract Icon ActionIcon48 { get; }

        public abstract Icon ActionIcon64 { get; }

        public abstract Icon ActionIconCombo { get; }

        public abstract string VectorDrawingBrush { get; }
    }

    public static class IconHelper
    {
        public static Icon GetSize16(Icon icon) => Resize(icon, 16);

        public static Icon GetSize32(Icon icon) => Resize(icon, 32);

        public static Icon GetSize48(Icon icon) => Resize(icon, 48);

        public static Icon GetSize64(Icon icon) => Resize(icon, 64);

        /// <summary>
        /// Draws the icon's bitmap at the size. The clone owns a copy of the handle, so the
        /// handle that GetHicon made is destroyed here.
        /// </summary>
        private static Icon Resize(Icon icon, int size)
        {
            using var source = icon.ToBitmap();
            using var bitmap = new Bitmap(source, size, size);
            IntPtr handle = bitmap.GetHicon();
            using var drawn = Icon.FromHandle(handle);
            var resized = (Icon)drawn.Clone();
            DestroyIcon(handle);
            return resized;
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr icon);
    }

    public delegate void ActivityChangedEventHandler(object sender, ActivityChangedEventArgs args);

    public delegate void ActivityChangingEventHandler(object sender, ActivityChangingEventArgs args);

    public delegate void ActivityValidateEventHandler(object sender, ActivityValidateEventArgs args);

    public delegate void EditorInitializedEventHandler(object sender, EditorInitializedEventArgs args);

    public delegate void EditorDestroyingEventHandler(object sender, EditorDestroyingEventArgs args);

    public class ActivityChangedEventArgs : EventArgs
    {
        public ActivityChangedEventArgs(object? binder)
        {
            this.Binder = binder;
        }

        public object? Binder { get; }
    }

    public class ActivityChangingEventArgs : EventArgs
    {
        public ActivityChangingEventArgs(IDictionary<string, object?> parameters)
        {
            this.Parameters = parameters;
        }

        public IDictionary<string, object?> Parameters { get; }
    }

    public class ActivityValidateEventArgs : EventArgs
    {
        public bool IsValid { get; set; }
    }

    public class EditorInitializedEventArgs : EventArgs
    {
    }

    public class EditorDestroyingEventArgs : EventArgs
    {
    }
}
