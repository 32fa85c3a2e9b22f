/*
 * Supplies VariableAction's designer icons from R.ActionVariable in the Variable resource set,
 * resized for each fixed size by IconHelper; the combo icon is the unresized resource.
 */
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.Variable;
using System.Drawing;
using AutoMate.Plugins;

namespace AutoMate.Plugins.Core.UI.Actions
{
    [ActionPresentation(Presents = typeof(Plugins.Core.Actions.VariableAction))]
    public class VariablePresentation : ActionPresentation
    {
        public override Icon ActionIcon16 { get { return IconHelper.GetSize16(R.ActionVariable); } }

        public override Icon ActionIcon32 { get { return IconHelper.GetSize32(R.ActionVariable); } }

        public override Icon ActionIcon48 { get { return IconHelper.GetSize48(R.ActionVariable); } }

        public override Icon ActionIcon64 { get { return IconHelper.GetSize64(R.ActionVariable); } }

        public override Icon ActionIconCombo { get { return R.ActionVariable; } }

        /// <summary>
        /// The empty string leaves this action without a vector drawing brush, so within this class
        /// only the icons above describe it.
        /// </summary>
        public override string VectorDrawingBrush { get { return string.Empty; } }

    }
}
