/*
 * Supplies SelectAction's designer icons, all from the Core resource R.ActionSelect, with
 * IconHelper producing the 16, 32, 48 and 64 pixel variants and no vector brush.
 */
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.Core;
using System.Drawing;
using AutoMate.Plugins;
namespace AutoMate.Plugins.Core.UI.Actions
{

    /// <summary>
    /// Unlike the If, Loop and Wait presentations, no external editors are referenced here.
    /// </summary>
    [ActionPresentation(Presents = typeof(Plugins.Core.Actions.SelectAction))]
    public class SelectPresentation : ActionPresentation
    {
        public override Icon ActionIcon16 { get { return IconHelper.GetSize16(R.ActionSelect); } }

        public override Icon ActionIcon32 { get { return IconHelper.GetSize32(R.ActionSelect); } }

        public override Icon ActionIcon48 { get { return IconHelper.GetSize48(R.ActionSelect); } }

        public override Icon ActionIcon64 { get { return IconHelper.GetSize64(R.ActionSelect); } }

        public override Icon ActionIconCombo { get { return R.ActionSelect; } }

        public override string VectorDrawingBrush { get { return string.Empty; } }
    }
}
