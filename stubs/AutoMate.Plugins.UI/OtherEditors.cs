// Stand-in for the other plug-ins' editors that the if, loop and wait presentations name
// (SystemPlugin, File, Text, Dissection and ActiveDirectory): a plain class each.
namespace AutoMate.Plugins.SystemPlugin.UI.Activities.Processes
{
    public class IfProcessRunningEditor
    {
    }

    public class LoopProcessesEditor
    {
    }

    public class WaitProcessEditor
    {
    }
}

namespace AutoMate.Plugins.SystemPlugin.UI.Activities.Registry
{
    public class LoopValuesEditor
    {
    }
}

namespace AutoMate.Plugins.File.UI.Activities.File
{
    public class IfCompareFilesEditor
    {
    }

    public class IfFolderExistsEditor
    {
    }

    public class IfFileExistsEditor
    {
    }

    public class LoopFilesEditor
    {
    }

    public class LoopFileContentEditor
    {
    }

    public class WaitForFileEditor
    {
    }
}

namespace AutoMate.Plugins.Text.UI.Activities.Text
{
    public class ContainsTextEditor
    {
    }

    public class LoopTextListEditor
    {
    }
}

namespace AutoMate.Plugins.Dissection.UI.Activities.Window
{
    public class BamWindowExistsEditor
    {
    }

    public class BamWaitEditor
    {
    }

    public class LoopWindowsEditor
    {
    }
}

namespace AutoMate.Plugins.Dissection.UI.Activities.Interactivity
{
    public class BamLoopListEditor
    {
    }

    public class BamLoopTreeEditor
    {
    }
}

namespace AutoMate.Plugins.ActiveDirectory.UI.Activities.ActiveDirectory
{
    public class ObjectExistEditor
    {
    }
}
