/*
 * Holds a question dialog's title, message and button set; these are plain auto-properties that
 * raise no change notification, so later changes do not reach a bound view through notification.
 */
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Enums;

namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// A question dialog: its title, message and buttons.
    /// </summary>
    public class DialogViewModel : NotifyPropertyChangedBase
    {
        public DialogViewModel(IDependencyInjector di)
        {
            Di = di;
        }

        protected IDependencyInjector Di { get; }

        public QuestionDialogType DialogType { get; set; }

        public string TitleText { get; set; }

        public string Message { get; set; }
    }
}
