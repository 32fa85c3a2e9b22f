// Stand-in for the plug-in's model (AutoMate.Plugins.Core): the plug-in, its actions, the pixel
// comparison modes and the grid rows.
namespace AutoMate.Plugins.Core
{
    public class CorePlugin
    {
    }

    public enum PixelComparison
    {
        Matches,
        Differs,
        Ignore,
        RedundantPixel,
        NumberOfPixels,
    }
}

namespace AutoMate.Plugins.Core.Actions
{
    public class ArrayAction
    {
    }

    public class DatasetAction
    {
    }

    public class IfAction
    {
    }

    public class LabelAction
    {
    }

    public class LoopAction
    {
    }

    public class SelectAction
    {
    }

    public class VariableAction
    {
    }

    public class WaitAction
    {
    }
}

namespace AutoMate.Plugins.Core.Data
{
    public class Setter
    {
        public string Index { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;
    }

    public class ColumnSetter
    {
        public string ColumnName { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;
    }
}
