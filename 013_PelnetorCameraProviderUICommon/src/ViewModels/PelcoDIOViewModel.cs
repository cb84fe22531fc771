/*
 * Adds an editable camera id to camera driver view models whose model implements IPelcoDIO,
 * notifying only when the value changes.
 */
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.UI.Common.Interfaces;
using Pelnetor.Core.UI.Common.ViewModels;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Attributes;

namespace Pelnetor.CameraProvider.UI.Common.ViewModels
{
	public abstract class PelcoDIOViewModel<T> : CameraDriverViewModel<T>, IPelcoDIOViewModel
		where T : class, IPelcoDIO
	{
		/// <summary>
		/// Starts at 0, which is below the validated lower bound of 1 until a value is set.
		/// </summary>
		private byte _cameraId;

		protected PelcoDIOViewModel(IDependencyInjector di)
			: base(di)
		{
		}

		[UserProperty]
		[NumericValidation(1, 256, "RangeValidation")]
		public byte CameraId
		{
			get { return _cameraId; }
			set
			{
				if (_cameraId == value)
					return;

				_cameraId = value;
				NotifyPropertyChanged("CameraId");
			}
		}
	}
}
