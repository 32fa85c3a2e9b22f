/*
 * Gives LoopAction its icons from R.ActionLoop and links it to eight loop editors from other
 * plugins: windows, files, file content, registry values, list items, tree items, processes and
 * text lists. The getters use expression bodies but return the same kinds of values as the
 * block-bodied getters in the sibling presentations.
 */
using System.Drawing;
using AutoMate.Plugins.UI;
using R = AutoMate.Resources.Plugins.Core.R;
namespace AutoMate.Plugins.Core.UI.Actions
{
    /// <summary>
    /// Adding or removing a loop editor means editing this list, since each entry is a typeof
    /// reference compiled against that editor's plugin.
    /// </summary>
    [ActionPresentation(Presents = typeof(AutoMate.Plugins.Core.Actions.LoopAction)),
        ExternalEditorReference(Editor=typeof(AutoMate.Plugins.Dissection.UI.Activities.Window.LoopWindowsEditor)),
        ExternalEditorReference(Editor = typeof(AutoMate.Plugins.File.UI.Activities.File.LoopFilesEditor)),
        ExternalEditorReference(Editor = typeof(AutoMate.Plugins.File.UI.Activities.File.LoopFileContentEditor)),
        ExternalEditorReference(Editor = typeof(AutoMate.Plugins.SystemPlugin.UI.Activities.Registry.LoopValuesEditor)),
        ExternalEditorReference(Editor = typeof(AutoMate.Plugins.Dissection.UI.Activities.Interactivity.BamLoopListEditor)),
        ExternalEditorReference(Editor = typeof(AutoMate.Plugins.Dissection.UI.Activities.Interactivity.BamLoopTreeEditor)),
        ExternalEditorReference(Editor = typeof(AutoMate.Plugins.SystemPlugin.UI.Activities.Processes.LoopProcessesEditor)),
        ExternalEditorReference(Editor = typeof(AutoMate.Plugins.Text.UI.Activities.Text.LoopTextListEditor))]
    public class LoopPresentation : ActionPresentation
    {
        public override Icon ActionIcon16 { get => IconHelper.GetSize16(R.ActionLoop); }

        public override Icon ActionIcon32 { get => IconHelper.GetSize32(R.ActionLoop); }

        public override Icon ActionIcon48 { get => IconHelper.GetSize48(R.ActionLoop); }

        public override Icon ActionIcon64 { get => IconHelper.GetSize64(R.ActionLoop); }

        /// <summary>
        /// The combo icon is returned unresized; only the sized getters go through IconHelper.
        /// </summary>
        public override Icon ActionIconCombo { get => R.ActionLoop; }

        public override string VectorDrawingBrush { get => string.Empty; }

    }
}
