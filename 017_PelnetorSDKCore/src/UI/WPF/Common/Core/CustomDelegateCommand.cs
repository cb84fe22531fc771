using System;
using System.Windows.Input;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.UI.WPF.Common.Core
{
    /// <summary>
    /// A command that runs an action when its condition allows, with the text, tool tip and icon
    /// a client shows for it.
    /// </summary>
    public class CustomDelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public CustomDelegateCommand(IDependencyInjector di, Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public string Text { get; set; }

        public string ToolTip { get; set; }

        public string IconKey { get; set; }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute?.Invoke() ?? true;

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute?.Invoke();
        }
    }
}
