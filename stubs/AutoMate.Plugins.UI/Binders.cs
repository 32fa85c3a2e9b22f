// Stand-in for the plug-in's binders (AutoMate.Plugins.Core.Binders): a binder per step holds the
// step's settings for its editor, and Save writes each of its public properties into the step's
// parameters under its name.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using AutoMate.Plugins.Core.Data;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.Core.Binders
{
    public class ActivityBinder
    {
        public void Save(IDictionary<string, object?> parameters, ActivityPropertyPane pane)
        {
            foreach (PropertyInfo property in this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                parameters[property.Name] = property.GetValue(this);
            }
        }
    }

    public enum SortOrder
    {
        Unsorted,
        Ascending,
    }

    public class PixelBinder : ActivityBinder
    {
        public ObservableCollection<PixelBinding> Pixels { get; } = new ObservableCollection<PixelBinding>();

        public PixelComparison Comparison { get; set; }

        public class PixelBinding
        {
            public string? X { get; set; }

            public string? Y { get; set; }

            public string? Color { get; set; }

            /// <summary>
            /// "#RRGGBB" from a colour read as 0x00BBGGRR.
            /// </summary>
            public static string GetHtmlRepresentation(uint color)
            {
                return string.Format("#{0:X2}{1:X2}{2:X2}", color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
            }
        }
    }
}

namespace AutoMate.Plugins.Core.Binders.Array
{
    public enum Dimension
    {
        OneDimensions,
        TwoDimensions,
        ThreeDimensions,
    }

    public class CreateArrayBinder : ActivityBinder
    {
        public string OneDim { get; set; } = string.Empty;

        public string TwoDimRow { get; set; } = string.Empty;

        public string TwoDimCol { get; set; } = string.Empty;

        public string ThreeDimRow { get; set; } = string.Empty;

        public string ThreeDimCol { get; set; } = string.Empty;

        public string ThreeDimDepth { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public bool Private { get; set; }

        public bool Parameter { get; set; }

        public string ArrayName { get; set; } = string.Empty;

        public Dimension Dimension { get; set; }
    }

    public class ReDimArrayBinder : ActivityBinder
    {
        public string ArrayName { get; set; } = string.Empty;

        public string NewSize { get; set; } = string.Empty;
    }

    public class SetArrayBinder : ActivityBinder
    {
        public string ArrayName { get; set; } = string.Empty;

        public bool StartIndex { get; set; }

        public List<Setter> PropertyList { get; } = new List<Setter>();
    }
}

namespace AutoMate.Plugins.Core.Binders.Dataset
{
    public enum NameOrIndexEnum
    {
        Name,
        Index,
    }

    public enum ColumnLocationEnum
    {
        Before,
        After,
        Position,
    }

    public enum InsertColumnLocation
    {
        Index,
        Before,
        After,
    }

    public enum InsertRowLocation
    {
        Index,
        End,
    }

    public class CloneDatasetBinder : ActivityBinder
    {
        public string ExistingDatasetName { get; set; } = string.Empty;

        public string DatasetName { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;
    }

    public class CreateDatasetBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string InitialColumns { get; set; } = string.Empty;

        public string Delimiter { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;
    }

    public class DeleteColumnBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string ColumnName { get; set; } = string.Empty;

        public string ColumnIndex { get; set; } = string.Empty;

        public NameOrIndexEnum DataSetDeleteColumnBy { get; set; }
    }

    public class DeleteRowBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string RowIndexes { get; set; } = string.Empty;

        public InsertRowLocation InsertRowLocation { get; set; }
    }

    public class InsertColumnBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string Index { get; set; } = string.Empty;

        public string SortColumn { get; set; } = string.Empty;

        public string NewColumnName { get; set; } = string.Empty;

        public InsertColumnLocation InsertColumnLocation { get; set; }
    }

    public class InsertRowBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string Index { get; set; } = string.Empty;

        public InsertRowLocation InsertRowLocation { get; set; }

        public List<ColumnSetter> PropertyList { get; } = new List<ColumnSetter>();
    }

    public class MoveColumnBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string SourceColumnIndex { get; set; } = string.Empty;

        public string SourceColumnNames { get; set; } = string.Empty;

        public string DestColumnIndex { get; set; } = string.Empty;

        public string DestColumnNames { get; set; } = string.Empty;

        public NameOrIndexEnum SourceColumnBy { get; set; }

        public ColumnLocationEnum MoveToLocation { get; set; }
    }

    public class MoveRowBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string SourceIndex { get; set; } = string.Empty;

        public string DestIndex { get; set; } = string.Empty;

        public InsertRowLocation InsertRowLocation { get; set; }
    }

    public class RenameColumnBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string RenameByIndex { get; set; } = string.Empty;

        public string ColumnName { get; set; } = string.Empty;

        public string NewColumnName { get; set; } = string.Empty;

        public NameOrIndexEnum DataSetRenameColumnBy { get; set; }
    }
}

namespace AutoMate.Plugins.Core.Binders.If
{
    public enum IfExpressionSyntax
    {
        Simple,
        Complex,
    }

    public enum IfLastStepCondition
    {
        HasError,
        NoError,
    }

    public class IfExpressionBinder : ActivityBinder
    {
        public string SimpleLHS { get; set; } = string.Empty;

        public string SimpleRHS { get; set; } = string.Empty;

        public string ComplexExpr { get; set; } = string.Empty;

        public IfExpressionSyntax ExpressionSyntax { get; set; }
    }

    public class IfLastStepBinder : ActivityBinder
    {
        public string ErrorCodes { get; set; } = string.Empty;

        public IfLastStepCondition Condition { get; set; }
    }
}

namespace AutoMate.Plugins.Core.Binders.Label
{
    public class GotoBinder : ActivityBinder
    {
        public string LabelName { get; set; } = string.Empty;
    }

    public class LabelBinder : ActivityBinder
    {
        public string LabelName { get; set; } = string.Empty;
    }
}

namespace AutoMate.Plugins.Core.Binders.Loop
{
    public class LoopArrayBinder : ActivityBinder
    {
        public string ArrayName { get; set; } = string.Empty;

        public string VarName { get; set; } = string.Empty;

        public string Dataset { get; set; } = string.Empty;

        public bool SetIndex { get; set; }

        public bool PopulateDataset { get; set; }
    }

    public class LoopDatasetBinder : ActivityBinder
    {
        public string DatasetName { get; set; } = string.Empty;

        public string StartRow { get; set; } = string.Empty;

        public string StopRow { get; set; } = string.Empty;

        public string SortColumn { get; set; } = string.Empty;

        public bool UseCustomStartRange { get; set; }

        public bool UseCustomStopRange { get; set; }

        public SortOrder SortOrder { get; set; }
    }

    public class LoopExpressionBinder : ActivityBinder
    {
        public string Expr { get; set; } = string.Empty;
    }

    public class LoopRangeBinder : ActivityBinder
    {
        public string From { get; set; } = string.Empty;

        public string To { get; set; } = string.Empty;

        public string IncrementValue { get; set; } = string.Empty;

        public string VarName { get; set; } = string.Empty;

        public bool UseCustomIncrement { get; set; }

        public bool SetResultVariable { get; set; }
    }
}

namespace AutoMate.Plugins.Core.Binders.Select
{
    public enum CaseType
    {
        Constant,
        Else,
    }

    public class SelectBinder : ActivityBinder
    {
        public string Expression { get; set; } = string.Empty;
    }

    public class CaseBinder : ActivityBinder
    {
        public CaseType Type { get; set; }

        public string Constant { get; set; } = string.Empty;
    }
}

namespace AutoMate.Plugins.Core.Binders.Variable
{
    public enum Dimension
    {
        OneDimension,
        TwoDimensions,
        ThreeDimensions,
    }

    public enum ReturnType
    {
        Variable,
        Value,
    }

    public class CreateArrayBinder : ActivityBinder
    {
        public string ArrayName { get; set; } = string.Empty;

        public string OneDim { get; set; } = string.Empty;

        public string TwoDimRow { get; set; } = string.Empty;

        public string TwoDimCol { get; set; } = string.Empty;

        public string ThreeDimRow { get; set; } = string.Empty;

        public string ThreeDimCol { get; set; } = string.Empty;

        public string ThreeDimDepth { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public bool Private { get; set; }

        public bool Parameter { get; set; }

        public Dimension Dimension { get; set; }
    }

    public class CreateVariableBinder : ActivityBinder
    {
        public string Description { get; set; } = string.Empty;

        public bool ReadOnly { get; set; }

        public bool Private { get; set; }

        public bool Parameter { get; set; }

        public string VariableName { get; set; } = string.Empty;

        public string InitialValue { get; set; } = string.Empty;

        public bool Secure { get; set; }
    }

    public class DecrementVariableBinder : ActivityBinder
    {
        public string DestVar { get; set; } = string.Empty;

        public string DecrementBy { get; set; } = string.Empty;
    }

    public class IncrementVariableBinder : ActivityBinder
    {
        public string DestVar { get; set; } = string.Empty;

        public string IncrementBy { get; set; } = string.Empty;
    }

    public class ReDimArrayBinder : ActivityBinder
    {
        public string ArrayName { get; set; } = string.Empty;

        public string NewSize { get; set; } = string.Empty;
    }

    public class ReturnBinder : ActivityBinder
    {
        public string Value { get; set; } = string.Empty;

        public string DestVar { get; set; } = string.Empty;

        public ReturnType ReturnType { get; set; }
    }

    public class SetVariableBinder : ActivityBinder
    {
        public string DestVar { get; set; } = string.Empty;

        public string NewValue { get; set; } = string.Empty;
    }
}

namespace AutoMate.Plugins.Core.Binders.Wait
{
    public class WaitPointerBinder : ActivityBinder
    {
        public Activities.PointerType PointerType { get; set; } = Activities.PointerType.Arrow;
    }

    public class WaitTimeBinder : ActivityBinder
    {
        public string WaitUnits { get; set; } = string.Empty;
    }

    public class WaitUntilTimeBinder : ActivityBinder
    {
        public string Time { get; set; } = string.Empty;

        public string Date { get; set; } = string.Empty;
    }
}
