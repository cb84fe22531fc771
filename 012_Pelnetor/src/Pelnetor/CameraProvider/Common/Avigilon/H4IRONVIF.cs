/*
 * Describes the Avigilon H4 IR PTZ camera on top of the ONVIF IO base. The constructor sets zoom
 * coefficients, tilt and field-of-view limits, and ONVIF pan/zoom ranges with overrides, and
 * registers a single wiper command. CameraControlCommand toggles the wiper on command id 1, and
 * AdjustTarget negates tilt before a move.
 */
using System;
using System.Collections.Generic;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.Avigilon
{
	public class H4IRONVIF : ONVIFIO
	{
		public override string Manufacturer => "Avigilon";
		public const string Model = "H4 IR PTZ";
		public override string ModelName => Model;
		public static Guid EntityType = new Guid("{0E2B6D40-B673-4B53-828C-FDC731CC6E27}");

		public H4IRONVIF()
		{
			Name                       = Model;
			this.EntityTypeId          = EntityType; 
			this.ZoomCoefficentC       = -0.0803184919478851;
			this.ZoomCoefficentB       = 0.00476194270634058;
			this.ZoomCoefficentA       = -0.00000458511882620074;
			this.CanQueryPosition      = true;
			this.MinTilt               = -20;
			this.MaxTilt               = 90;
			this.InvertTilt            = false;
			this.MinimumDelay          = 250;
			this.MaxFieldOfView        = 63.7;
			this.MinFieldOfView        = 2.3;
			this.ONVIFPTZConfiguration = new OnvifPTZConfiguration
			{
				MinPan = -1, MaxPan = 1,
				MinZoom = 0, MaxZoom = 1,
				OverridesPresent = PTZOverride.Pan | PTZOverride.Zoom
			};
			// CommandId 1 here must match the id checked in CameraControlCommand, or the wiper
			// entry does nothing.
			this.CameraCommands = new List<CameraCommandItem>
			{
				new CameraCommandItem
				{
					Index     = 1,
					CommandId = 1,
					Key       = nameof(AvigilonCameraCommands.Wiper)
				}
			};
		}

		/// <summary>
		/// Holds only the last state sent from this instance; each command 1 flips it, even when
		/// ControlTarget is null and nothing is sent.
		/// </summary>
		private bool _wiperOn;

		protected override async System.Threading.Tasks.Task CameraControlCommand(
			CameraControlCommand command)
		{
			if (command.CommandId == 1)
			{
				this._wiperOn = !this._wiperOn;
				if (this.ControlTarget != null)
				{
					await this.ControlTarget.SendAux(this._wiperOn ? "tt:Wiper|On" : "tt:Wiper|Off");
				}
			}
		}

		protected override SphericalCoordinate AdjustTarget(SphericalCoordinate adjustedTarget)
		{
			// The input is cloned so the caller's coordinate is left unchanged; a tilt of 30 comes
			// back as -30.
			var axis = (SphericalCoordinate)adjustedTarget.Clone();
			axis.Tilt *= -1;

			return axis;
		}
	}
}
