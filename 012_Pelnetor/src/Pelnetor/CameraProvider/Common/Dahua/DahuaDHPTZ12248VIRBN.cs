/*
 * Configures a Dahua ONVIF PTZ model and adds one custom command, a wiper toggle with command id
 * 1. The driver turns that command into an ONVIF auxiliary string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.Dahua
{
	public class DahuaDHPTZ12248VIRBN : ONVIFIO
	{
		public const string Model = "DH-PTZ12248V-IRB-N";

		public override string Manufacturer => "Dahua";

		public override string ModelName => Model;

		public static Guid EntityType = new Guid("{18D8683C-0DB5-4842-890F-627F0C2AEAEF}");
		public DahuaDHPTZ12248VIRBN()
		{
			Name = Model;
			EntityTypeId = EntityType;
			ZoomCoefficentC = -0.0217131504;
			ZoomCoefficentB = 0.0036259123;
			ZoomCoefficentA = -0.00000302002748686417;
			_wiperOn = false;
			MechanicalDelay = 400;
			MinimumDelay = 1200;
			MaxZoomRange = 500;
			MinTilt = -90;
			MaxTilt = 45;
			CameraCommands = new List<CameraCommandItem>
			{
				new CameraCommandItem
				{
					Index = 1,
					CommandId = 1,
					Key = DahuaCameraCommands.Wiper.ToString()
				}
			};
		}

		/// <summary>
		/// Only command id 1 is handled, and any other id is ignored. The wiper flag flips before
		/// the send, so each call alternates On and Off, and the flag changes even when
		/// ControlTarget is null.
		/// </summary>
		protected override async Task CameraControlCommand(CameraControlCommand command)
		{
			switch (command.CommandId)
			{
				case 1:
					_wiperOn = !_wiperOn;
					if (ControlTarget != null)
					{
						await ControlTarget.SendAux(_wiperOn ? "tt:Wiper|On" : "tt:Wiper|Off");
					}

					break;
			}
		}
		private bool _wiperOn;
	}
}
