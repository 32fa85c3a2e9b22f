/*
 * Supplies the designer icons for DatasetAction from the single Core resource R.ActionDataset,
 * resized through IconHelper for each fixed size.
 */
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.Core;
using System.Drawing;
using AutoMate.Plugins;

namespace AutoMate.Plugins.Core.UI.Actions
{
    /// <summary>
    /// The Presents type is what ties these icons to DatasetAction.
    /// </summary>
    [ActionPresentation(Presents = typeof(Plugins.Core.Actions.DatasetAction))]
    public class DatasetPresentation : ActionPresentation
    {

        public override Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(R.ActionDataset); }
        }

        public override Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(R.ActionDataset); }
        }

        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionDataset); }
        }

        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionDataset); }
        }
        /// <summary>
        /// Unlike the sized getters, the combo icon is returned as stored, without IconHelper.
        /// </summary>
        public override Icon ActionIconCombo
        {
            get { return R.ActionDataset; }
        }

        /// <summary>
        /// An empty string means no vector brush text is supplied for this action.
        /// </summary>
        public override string VectorDrawingBrush { get { return string.Empty; } }

    }
}
