/*
 * Runs HealthLoggerCommand as a command-line app with the given arguments and returns its result
 * as the process exit code.
 */
using System.Threading.Tasks;
using Spectre.Console.Cli;
using Spectre.Console;

namespace Pelnetor.RadarHealthLogger
{
    internal static class Program
    {
        private static async Task<int> Main(string[] arguments)
        {
            CommandApp<HealthLoggerCommand> commandApp = new ();

            commandApp.Configure(configuration =>
            {
                configuration.SetExceptionHandler((ex, _) =>
                {
                    // Prints the exception in shortened form.
                    AnsiConsole.WriteException(ex, ExceptionFormats.ShortenEverything);
                    // RunAsync passes this back to Main, so a failure exits with -1.
                    return -1;
                });
            });

            return await commandApp.RunAsync(arguments);
        }
    }
}
