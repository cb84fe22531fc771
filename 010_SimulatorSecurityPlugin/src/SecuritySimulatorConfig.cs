/*
 * Simulator settings holder. The radar count defaults to five.
 */
namespace Simulator.Security.Plugin
{
    public class SecuritySimulatorConfig
    {
        public SecuritySimulatorConfig()
        {
            Radars = 5;
        }

        public int Radars { get; set; }
    }
}
