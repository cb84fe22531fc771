/*
 * Extends the IPelcoDIOViewModel contract with an IP address and port.
 */
namespace Pelnetor.CameraProvider.UI.Common.Interfaces
{
	public interface IAxisIOViewModel : IPelcoDIOViewModel
	{
		string IPAddress { get; set; }
		ushort Port { get; set; }
	}
}
