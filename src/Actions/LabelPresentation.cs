using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.Core;
using System.Drawing;
using AutoMate.Plugins;
namespace AutoMate.Plugins.Core.UI.Actions
{
    /// <summary>
    /// Supplies the label action's icons; every size comes from the one ActionLabel resource.
    /// </summary>
    [ActionPresentation(Presents = typeof(Plugins.Core.Actions.LabelAction))]
    public class LabelPresentation : ActionPresentation
    {
        public override Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(R.ActionLabel); }
        }

        public override Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(R.ActionLabel); }
        }

        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionLabel); }
        }

        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionLabel); }
        }

        /// <summary>
        /// The combo icon is the resource icon as is, not resized through IconHelper.
        /// </summary>
        public override Icon ActionIconCombo
        {
            get { return R.ActionLabel; }
        }

        /// <summary>
        /// An empty string means this action supplies no vector brush.
        /// </summary>
        public override string VectorDrawingBrush
        {
            get { return string.Empty; }
        }
    }
}
