/*
 * Sets up an OK/Cancel dialog that asks how many radars to simulate. It fills in a fixed title and
 * prompt, and exposes RadarCount to hold the number entered.
 */
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Enums;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Simulator.Security.Plugin.ViewModels
{
    public sealed class RadarCountInputViewModel : DialogViewModel
    {
        #region Constructor

        public RadarCountInputViewModel(IDependencyInjector di) : base(di)
        {
            DialogType = QuestionDialogType.OkCancel;

            TitleText = "Configure Radars";
            Message = "Please enter the number of radars to simulate";
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Defaults to 0 until set. It is a plain auto-property, so setting it raises no
        /// property-change notification.
        /// </summary>
        public int RadarCount { get; set; }

        #endregion Public Properties
    }
}
