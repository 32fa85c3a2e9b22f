// Stand-in for the host's resource sets (AutoMate.Resources.Plugins.Core and .Variable): short
// plain messages saying what to fill in, and one blank placeholder icon for every action icon.
using System.Drawing;

namespace AutoMate.Resources.Plugins
{
    internal static class Placeholder
    {
        internal static readonly Icon Icon = Icon.FromHandle(new Bitmap(32, 32).GetHicon());
    }
}

namespace AutoMate.Resources.Plugins.Core
{
    public static class R
    {
        public const string ValidationSpecifyDataset = "Specify a dataset.";
        public const string SpecifyValidDataset = "Specify a valid dataset.";
        public const string ErrorTbxColByNameMissing = "Specify a column name.";
        public const string ErrorTbxColByIndexMissing = "Specify a column index.";
        public const string ErrorTbxNewColumnNameMissing = "Specify the new column name.";
        public const string ErrorRowIndexesMissing = "Specify the row indexes.";
        public const string ErrortxtindexEmpty = "Specify an index.";
        public const string ErrorTbxSourceIndex = "Specify the source row index.";
        public const string ErrorTbxDestIndex = "Specify the destination row index.";
        public const string SpecifyValidExpr = "Specify a valid expression.";
        public const string SpecifyValidErrorCodes = "Specify the error codes.";
        public const string SpecifyValidConstant = "Specify a constant.";
        public const string SpecifyLabelName = "Specify a label name.";
        public const string SpecifyValidArrayName = "Specify a valid array name.";
        public const string SpecifyValidResultVar = "Specify a result variable.";
        public const string SpecifyValidRow = "Specify a valid row.";
        public const string SpecifyValidColumn = "Specify a valid column.";
        public const string SpecifyValidRange = "Specify a valid range.";
        public const string SpecifyValidIncrement = "Specify a valid increment.";
        public const string SpecifyVariableName = "Specify a variable name.";
        public const string SpecifyValidDelay = "Specify a valid delay.";
        public const string SpecifyAPixel = "Specify at least one pixel.";
        public const string SpecifyAllColors = "Specify a color for every pixel.";
        public const string SpecifyXCoordinate = "Specify the X coordinate.";
        public const string SpecifyYCoordinate = "Specify the Y coordinate.";
        public const string SpecifyColor = "Specify a color.";
        public const string EnumLabelPixelMatches = "Matches";
        public const string EnumLabelPixelDiffers = "Differs";

        public static Icon ActionDataset => Placeholder.Icon;
        public static Icon ActionIf => Placeholder.Icon;
        public static Icon ActionLabel => Placeholder.Icon;
        public static Icon ActionLoop => Placeholder.Icon;
        public static Icon ActionSelect => Placeholder.Icon;
        public static Icon ActionWait => Placeholder.Icon;
    }
}

namespace AutoMate.Resources.Plugins.Variable
{
    public static class R
    {
        public const string ErrortxtArrayNameMissing = "Specify an array name.";
        public const string ErrortxtOneDimMissing = "Specify the array size.";
        public const string ErrortxtTwoDimRowMissing = "Specify the number of rows.";
        public const string ErrortxtTwoDimColMissing = "Specify the number of columns.";
        public const string ErrortxtThreeDimRowMissing = "Specify the number of rows.";
        public const string ErrortxtThreeDimColMissing = "Specify the number of columns.";
        public const string ErrortxtThreeDimDepthMissing = "Specify the depth.";
        public const string VariableWithnameAlreadyExist = "A variable with this name already exists.";
        public const string ErrorcmbArrayNameMissing = "Specify an array name.";
        public const string ErrortxtNewSizeMissing = "Specify the new size.";
        public const string OneIdexEmpty = "Specify at least one index.";
        public const string ErrortxtVariableNameMissing = "Specify a variable name.";
        public const string ErrorIncrementVariableMissing = "Specify the variable to increment.";
        public const string ErrortxIncrementByMissing = "Specify the amount to increment by.";
        public const string ErrorDecrementVariableMissing = "Specify the variable to decrement.";
        public const string ErrortxtDecrementByMissing = "Specify the amount to decrement by.";
        public const string ErrorcmbDestVarMissing = "Specify the destination variable.";

        public static Icon ActionArray => Placeholder.Icon;
        public static Icon ActionVariable => Placeholder.Icon;
    }
}
