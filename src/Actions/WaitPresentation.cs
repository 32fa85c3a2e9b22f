/*
 * Gives WaitAction its icons from the Core resource R.ActionWait and links it to three wait
 * editors from other plugins: window wait, process wait and wait for file. Each sized icon is
 * produced from the same resource by IconHelper.
 */
using System.Drawing;
using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using R = AutoMate.Resources.Plugins.Core.R;

namespace AutoMate.Plugins.Core.UI.Actions
{
    /// <summary>
    /// The short Plugins prefix resolves by walking out through the enclosing namespaces to
    /// AutoMate.Plugins, so these typeof references reach the Dissection, SystemPlugin and File
    /// editor types.
    /// </summary>
    [ActionPresentation(Presents = typeof(Plugins.Core.Actions.WaitAction)),
     ExternalEditorReference(Editor = typeof(Plugins.Dissection.UI.Activities.Window.BamWaitEditor)),
     ExternalEditorReference(Editor = typeof(Plugins.SystemPlugin.UI.Activities.Processes.WaitProcessEditor)),
     ExternalEditorReference(Editor = typeof(Plugins.File.UI.Activities.File.WaitForFileEditor))]

    public class WaitPresentation : ActionPresentation
    {
        public override Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(R.ActionWait); }
        }

        public override Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(R.ActionWait); }
        }

        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionWait); }
        }

        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionWait); }
        }

        public override Icon ActionIconCombo
        {
            get { return R.ActionWait; }
        }

        public override string VectorDrawingBrush
        {
            get { return string.Empty; }
        }

    }
}
