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
        public string ArrayName { get; set; } = string.Empty;

        public Dimension Dimension { get; set; }
    }

    public class ReDimArrayBinder : ActivityBinder
    {
    }

    public class SetArrayBinder : ActivityBinder
    {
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
    }

    public class CreateDatasetBinder : ActivityBinder
    {
    }

    public class DeleteColumnBinder : ActivityBinder
    {
        public NameOrIndexEnum DataSetDeleteColumnBy { get; set; }
    }

    public class DeleteRowBinder : ActivityBinder
    {
        public InsertRowLocation InsertRowLocation { get; set; }
    }

    public class InsertColumnBinder : ActivityBinder
    {
        public InsertColumnLocation InsertColumnLocation { get; set; }
    }

    public class InsertRowBinder : ActivityBinder
    {
        public InsertRowLocation InsertRowLocation { get; set; }

        public List<ColumnSetter> PropertyList { get; } = new List<ColumnSetter>();
    }

    public class MoveColumnBinder : ActivityBinder
    {
        public NameOrIndexEnum SourceColumnBy { get; set; }

        public ColumnLocationEnum MoveToLocation { get; set; }
    }

    public class MoveRowBinder : ActivityBinder
    {
        public InsertRowLocation InsertRowLocation { get; set; }
    }

    public class RenameColumnBinder : ActivityBinder
    {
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
        public IfExpressionSyntax ExpressionSyntax { get; set; }
    }

    public class IfLastStepBinder : ActivityBinder
    {
        public IfLastStepCondition Condition { get; set; }
    }
}

namespace AutoMate.Plugins.Core.Binders.Label
{
    public class GotoBinder : ActivityBinder
    {
    }

    public class LabelBinder : ActivityBinder
    {
    }
}

namespace AutoMate.Plugins.Core.Binders.Loop
{
    public class LoopArrayBinder : ActivityBinder
    {
        public bool PopulateDataset { get; set; }
    }

    public class LoopDatasetBinder : ActivityBinder
    {
        public bool UseCustomStartRange { get; set; }

        public bool UseCustomStopRange { get; set; }

        public SortOrder SortOrder { get; set; }
    }

    public class LoopExpressionBinder : ActivityBinder
    {
    }

    public class LoopRangeBinder : ActivityBinder
    {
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
        public Dimension Dimension { get; set; }
    }

    public class CreateVariableBinder : ActivityBinder
    {
        public string VariableName { get; set; } = string.Empty;

        public string InitialValue { get; set; } = string.Empty;

        public bool Secure { get; set; }
    }

    public class DecrementVariableBinder : ActivityBinder
    {
    }

    public class IncrementVariableBinder : ActivityBinder
    {
    }

    public class ReDimArrayBinder : ActivityBinder
    {
    }

    public class ReturnBinder : ActivityBinder
    {
        public ReturnType ReturnType { get; set; }
    }

    public class SetVariableBinder : ActivityBinder
    {
    }
}

namespace AutoMate.Plugins.Core.Binders.Wait
{
    public class WaitPointerBinder : ActivityBinder
    {
    }

    public class WaitTimeBinder : ActivityBinder
    {
    }

    public class WaitUntilTimeBinder : ActivityBinder
    {
    }
}
