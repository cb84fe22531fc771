/*
 * Tool plugin contract exposing its assembly path, its name and a selectable flag.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface IToolPlugin : IProcessPlugin, IPlugin, IRegisterTypes, IProcessWithState, IProcess
   {
      string PluginAssemblyPath { get; }
      string PluginName { get; }
      bool IsSelected { get; set; }
   }
}
