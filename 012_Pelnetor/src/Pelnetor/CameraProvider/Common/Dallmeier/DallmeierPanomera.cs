/*
 * Maps pan-tilt targets onto a Panomera's fixed field of view. Both absolute paths go through
 * MoveAbsolute, which turns degrees into 0-to-1 fractions for the ONVIF move and drops targets
 * outside the window.
 */
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.Dallmeier
{
	public abstract class DallmeierPanomera : ONVIFIO
	{
		protected override Task HandleAbsoluteCommand(SphericalCoordinate adjustedTarget, CameraAbsoluteCommand cameraAbsoluteCommand)
		{
			MoveAbsolute(adjustedTarget);
			return Task.CompletedTask;
		}
		protected override Task AbsoluteManualCommand(SphericalCoordinate adjustedTarget)
		{
			MoveAbsolute(adjustedTarget);
			return Task.CompletedTask;
		}
		private void MoveAbsolute(SphericalCoordinate adjustedTarget)
		{
			double tilt = adjustedTarget.Tilt;
			// Adds Offset.Pan plus 90 and wraps the result into -180..180. For example, a Pan of
			// -90 with zero offset gives 0, the centre of the window.
			double pan = ((adjustedTarget.Pan + Offset.Pan + 90 + 180) % 360 + 360) % 360 - 180;
			double baseboardRotation = ((Offset.Pan + 180) % 360 + 360) % 360 - 180;
			// Express pan within 180° of the baseboard rotation so a window across ±180° compares correctly.
			pan = baseboardRotation + ((pan - baseboardRotation + 180) % 360 + 360) % 360 - 180;
			// A target further than half of FieldOfView from the baseboard rotation is dropped and
			// no move is sent.
			if (pan < baseboardRotation - FieldOfView / 2 || pan > baseboardRotation + FieldOfView / 2)
			{
				return;
			}
			// Example: with FieldOfView 45.5, rotation 0 and pan 0, the result is (0 + 22.75) /
			// 45.5 = 0.5.
			double mappedPan = (pan - (baseboardRotation - FieldOfView / 2)) / FieldOfView;
			Logger.Log($"ONVIF - Required angles (P/T/Z):[{pan}], [{tilt}], [{adjustedTarget.Zoom}]", this);
			if (System.Math.Abs(mappedPan) > 1)
			{
				mappedPan %= 1;
			}

			if (mappedPan < 0)
			{
				mappedPan = (float)(1 + mappedPan);
			}

			tilt += TiltOffset;
			if (tilt > 360)
			{
				tilt %= 360;
			}
			double mappedTilt;
			if (tilt > MaxTilt)
			{
				mappedTilt = 1;
			}
			else if (tilt < MinTilt)
			{
				mappedTilt = 0;
			}
			else
			{
				// Tilt is clamped to MinTilt..MaxTilt and then scaled. With a range of -30..30, a
				// tilt of 0 gives 0.5.
				mappedTilt = (tilt - MinTilt) / (MaxTilt - MinTilt);
			}

			// The move is started without being awaited, so both handlers return before the camera
			// answers.
			ControlTarget.AbsoluteMove((float)mappedPan, (float)mappedTilt, (float)adjustedTarget.Zoom).ConfigureAwait(false);
		}
	}
}
