/*
 * Declares the camera driver view model contract that adds a byte camera id.
 */
using Pelnetor.Core.UI.Common.Interfaces;

namespace Pelnetor.CameraProvider.UI.Common.Interfaces
{
	public interface IPelcoDIOViewModel : ICameraDriverViewModel
	{
		byte CameraId { get; set; }
	}
}
