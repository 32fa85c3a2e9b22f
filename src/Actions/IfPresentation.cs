/*
 * Gives IfAction its icons from R.ActionIf and, through the attribute list, links it to seven
 * condition editors that live in other plugins: process running, file compare, folder existence,
 * file existence, text contains, window existence and directory object existence. Every icon
 * getter derives from that one resource, and no vector brush is given.
 */
using System.Drawing;
using AutoMate.Plugins.UI;
using R = AutoMate.Resources.Plugins.Core.R;
using AutoMate.Plugins;
namespace AutoMate.Plugins.Core.UI.Actions
{
    /// <summary>
    /// Each ExternalEditorReference names one editor type by typeof, so this assembly needs
    /// compile-time references to every plugin listed.
    /// </summary>
    [ActionPresentation(Presents = typeof(Plugins.Core.Actions.IfAction)),
     ExternalEditorReference(Editor = typeof(AutoMate.Plugins.SystemPlugin.UI.Activities.Processes.IfProcessRunningEditor)),
     ExternalEditorReference(Editor = typeof(AutoMate.Plugins.File.UI.Activities.File.IfCompareFilesEditor)),
     ExternalEditorReference(Editor = typeof(AutoMate.Plugins.File.UI.Activities.File.IfFolderExistsEditor)),
     ExternalEditorReference(Editor = typeof(AutoMate.Plugins.File.UI.Activities.File.IfFileExistsEditor)),
     ExternalEditorReference(Editor = typeof(AutoMate.Plugins.Text.UI.Activities.Text.ContainsTextEditor)),
     ExternalEditorReference(Editor = typeof(AutoMate.Plugins.Dissection.UI.Activities.Window.BamWindowExistsEditor)),
     ExternalEditorReference(Editor = typeof(AutoMate.Plugins.ActiveDirectory.UI.Activities.ActiveDirectory.ObjectExistEditor))
     ]
    public class IfPresentation : ActionPresentation
    {
        public override Icon ActionIcon16 { get { return IconHelper.GetSize16(R.ActionIf); } }

        public override Icon ActionIcon32 { get { return IconHelper.GetSize32(R.ActionIf); } }

        public override Icon ActionIcon48 { get { return IconHelper.GetSize48(R.ActionIf); } }

        public override Icon ActionIcon64 { get { return IconHelper.GetSize64(R.ActionIf); } }

        public override Icon ActionIconCombo { get { return R.ActionIf; } }

        public override string VectorDrawingBrush { get { return string.Empty; } }

    }
}
