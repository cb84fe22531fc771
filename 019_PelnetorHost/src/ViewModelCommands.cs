using System.Windows.Input;
using Spectre.Console;

namespace Pelnetor.Host
{
    /// <summary>
    /// Drives a view model as its screen would: sets properties and runs its commands by name.
    /// </summary>
    internal static class ViewModelCommands
    {
        private static Dictionary<string, string> Pairs(IEnumerable<string> assignments) =>
            assignments.Select(a => a.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "true");

        /// <summary>
        /// Each step sets a property (Name=Value) or runs a command (Name), in order.
        /// </summary>
        public static void Steps(object viewModel, IEnumerable<string> steps)
        {
            foreach (var step in steps)
            {
                if (step.Contains('='))
                    Set(viewModel, new[] { step });
                else
                    Run(viewModel, step);
            }
        }

        public static void Set(object target, IEnumerable<string> assignments)
        {
            foreach (var (name, value) in Pairs(assignments))
            {
                var property = target.GetType().GetProperty(name) ?? throw new ArgumentException($"{target.GetType().Name} has no property {name}");
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(target, type.IsEnum ? Enum.Parse(type, value) : type == typeof(Guid) ? Guid.Parse(value) : Convert.ChangeType(value, type));
                AnsiConsole.MarkupLineInterpolated($"set {name} = {value}");
            }
        }

        /// <summary>
        /// Runs the named command (with or without its "Command" suffix) if it can execute now.
        /// </summary>
        public static bool Run(object viewModel, string name)
        {
            var property = viewModel.GetType().GetProperty(name) ?? viewModel.GetType().GetProperty(name + "Command");
            if (property?.GetValue(viewModel) is not ICommand command)
                throw new ArgumentException($"{viewModel.GetType().Name} has no command {name}");
            if (!command.CanExecute(null))
            {
                AnsiConsole.MarkupLineInterpolated($"[yellow]{name}: cannot execute now[/]");
                return false;
            }
            AnsiConsole.MarkupLineInterpolated($"[green]{name}[/]");
            command.Execute(null);
            return true;
        }
    }
}
