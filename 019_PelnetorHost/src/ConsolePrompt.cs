using System.Windows;
using Pelnetor.SDK.UI.WPF.Common.Enums;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;
using Spectre.Console;

namespace Pelnetor.Host
{
    /// <summary>
    /// The shell's dialog in a console: prints the dialog's title and message, fills the dialog's
    /// properties from the command's answers (Property=Value) and answers OK or Yes, as its buttons
    /// offer.
    /// </summary>
    internal sealed class ConsolePrompt : ICoreOperations
    {
        private readonly IEnumerable<string> _answers;

        public ConsolePrompt(IEnumerable<string> answers)
        {
            _answers = answers;
        }

        public MessageBoxResult Prompt(object viewModel)
        {
            var dialog = viewModel as DialogViewModel;
            AnsiConsole.MarkupLineInterpolated($"[yellow]{dialog?.TitleText}[/]: {dialog?.Message}");
            ViewModelCommands.Set(viewModel, _answers);
            return dialog?.DialogType == QuestionDialogType.YesNo ? MessageBoxResult.Yes : MessageBoxResult.OK;
        }
    }
}
