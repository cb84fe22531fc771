/*
 * Extends the store option with the ordered -c steps that the simulator commands hand to their
 * view models; empty by default.
 */
using System.ComponentModel;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    public class SimulatorSettings : StoreSettings
    {
        [Description("Step, in order (repeatable): a view-model command by name, or Property=Value to set a view-model property")]
        [CommandOption("-c|--command")]
        public string[] Commands { get; set; } = Array.Empty<string>();
    }
}
