using System;
using System.Linq;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Axis;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.Common.PelcoD;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.Bosch
{
	/// <summary>
	/// Bosch cameras driven over Pelco D on TCP. The VIP X settings are kept for the encoder that
	/// carries the serial line; the Bosch commands go out as Pelco D "set auxiliary" packets.
	/// </summary>
	public abstract class BoschPelcoD : AxisIO, IVIPXIO
	{
		public string URL { get; set; }

		public int ProgId { get; set; }

		public int COMPort { get; set; }

		public int DefaultTimeout { get; set; }

		public int RetryTimeout { get; set; }

		protected BoschPelcoD()
		{
			CameraCommands = Enum.GetValues(typeof(BoschCameraCommands)).Cast<BoschCameraCommands>()
				.Select(c => new CameraCommandItem {Index = (uint) c, CommandId = (uint) c, Key = c.ToString()})
				.ToList();
		}

		protected override Task CameraControlCommand(CameraControlCommand command)
		{
			if (!Enum.IsDefined(typeof(BoschCameraCommands), command.CommandId))
			{
				return Task.CompletedTask;
			}

			// Com2 0x09 sets the auxiliary output whose number is in Data2. That a Bosch command's
			// number is its auxiliary's is a guess: nothing in the code maps them.
			var packet = new PelcoDPacket {Add = CameraId, Com2 = 0x09, Data2 = (byte) command.CommandId};
			PelcoDPacket.CalculateChecksum(packet);
			SendData(packet);
			return Task.CompletedTask;
		}
	}
}
