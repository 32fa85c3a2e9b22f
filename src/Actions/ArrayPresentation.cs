/*
 * Supplies the designer icons for ArrayAction from one icon, R.ActionArray, which comes from the
 * Variable resource set rather than the Core one. The four sized getters pass that icon through
 * IconHelper for 16, 32, 48 and 64 pixels, and no vector drawing is offered.
 */
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.Variable;
using System.Drawing;
using AutoMate.Plugins;
namespace AutoMate.Plugins.Core.UI.Actions
{
    [ActionPresentation(Presents = typeof(Plugins.Core.Actions.ArrayAction))]
    public class ArrayPresentation : ActionPresentation
    {
        public override Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(R.ActionArray); }
        }

        public override Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(R.ActionArray); }
        }

        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionArray); }
        }

        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionArray); }
        }

        public override Icon ActionIconCombo
        {
            // The combo icon is the resource itself, not resized.
            get { return R.ActionArray; }
        }

        public override string VectorDrawingBrush
        {
            get { return string.Empty; }
        }

    }
}
