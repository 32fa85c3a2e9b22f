/*
 * Registers the WPF presentation for the core plugin, with a fixed COM GUID and an auto-dual class
 * interface.
 */
using System.Runtime.InteropServices;
using AutoMate.Plugins;
using AutoMate.Plugins.Core;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.Core.UI
{
    [Guid("FCDC756E-97A0-4C20-B6B0-68977213C982")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Plugin(DefinedBy = typeof(CorePlugin))]
    [PluginPresentation(Ui = typeof (WpfUi))]
    public class CorePluginPresentation : AmPresentation
    {
    }
}
