/*
 * Extends the IPelcoDIOViewModel contract with URL, program id, COM port and two timeout settings.
 */
namespace Pelnetor.CameraProvider.UI.Common.Interfaces
{
	public interface IVIPXIOViewModel : IPelcoDIOViewModel
	{
		string URL { get; set; }
		int ProgId { get; set; }
		int COMPort { get; set; }
		int DefaultTimeout { get; set; }
		int RetryTimeout { get; set; }
	}
}
