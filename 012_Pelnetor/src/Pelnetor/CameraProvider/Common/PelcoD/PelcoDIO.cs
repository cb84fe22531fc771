/*
 * An abstract Pelco-D camera driver that turns absolute targets, signed speeds, zoom requests and
 * stops into seven-byte PelcoDPacket frames. A subclass delivers each frame through SendData.
 * Every frame carries the shared CameraId as its address and has its checksum computed before it
 * is sent. An absolute move sends three separate frames in a fixed order: pan, tilt, then zoom.
 * Both zoom paths scale a zoom fraction by MaxProtocolZoomValue.
 */
namespace Pelnetor.CameraProvider.Common.PelcoD
{
    using System;
    using System.Threading.Tasks;
    using Pelnetor.CameraProvider.Common.Interfaces;
    using Pelnetor.Core.Common.Cameras;
    using Pelnetor.SDK.Common.Core;
    using Pelnetor.SDK.Interfaces.Enums;

    public abstract class PelcoDIO : CameraDriver, IPelcoDIO
    {
        protected PelcoDIO()
        {
            // Zoom fractions scale onto the full 16-bit range, so zoom 0.5 gives 32767.5, which
            // truncates to 32767.
            this.MaxProtocolZoomValue = 65535d;
        }

        /// <summary>
        /// This value is placed in the Add byte of every frame this class builds.
        /// </summary>
        public byte CameraId { get; set; }

        /// <summary>
        /// Every caller in this class passes a frame whose checksum is already set.
        /// </summary>
        protected abstract void SendData(PelcoDPacket data);

        protected void HandleMoveAbsolute(SphericalCoordinate adjustedTarget)
        {
            var tilt = adjustedTarget.Tilt;
            var pan = adjustedTarget.Pan;

            this.Logger.Log("PelcoD - Required angles (P/T):" + pan + ", " + tilt, this, LoggingLevel.Trace);

            // Pelco D requires a positive value
            if (pan < 0)
            {
                // For example, pan -30 becomes 330.
                pan = 360 + pan;
            }

            if (tilt > 0)
            {
                // A positive tilt is mirrored around 360, so 20 becomes 340; the negative check
                // below then no longer applies.
                tilt = 360 - tilt;
            }
            if (tilt < 0)
            {
                // A negative tilt becomes positive, so -15 becomes 15. A tilt of zero passes both
                // checks unchanged.
                tilt = Math.Abs(tilt);
            }

            this.Logger.Log("PelcoD - Final angles (P/T):" + pan + ", " + tilt, this, LoggingLevel.Trace);

            // Angles are sent in hundredths of a degree, so 330.5 becomes 33050. The cast drops
            // any finer fraction.
            var panValue = (ushort)(pan * 100);
            var tiltValue = (ushort)(tilt * 100);
            var zoomValue = (ushort)(adjustedTarget.Zoom * this.MaxProtocolZoomValue);

            this.Logger.Log("PelcoD - Final protocol (P/T/Z):" + panValue + ", " + tiltValue + ", " + zoomValue, this, LoggingLevel.Trace);

            // Commands 75, 77 and 79 carry pan, tilt and zoom, each in its own frame.
            this.SendData(this.GetRelativeCommand(75, panValue));
            this.SendData(this.GetRelativeCommand(77, tiltValue));
            this.SendData(this.GetRelativeCommand(79, zoomValue));
        }

        protected override Task AbsoluteZoomCommand(float zoom)
        {
            // When disconnected, nothing is sent, but the caller still gets a completed task.
            if (!this.IsConnected)
            {
                return Task.CompletedTask;
            }

            var zoomValue = (ushort)(zoom * this.MaxProtocolZoomValue);

            this.Logger.Log("PelcoD - Final protocol (Z):" + zoom, this, LoggingLevel.Trace);
            this.SendData(this.GetRelativeCommand(79, zoomValue));

            return Task.CompletedTask;
        }

        /// <summary>
        /// On a little-endian host, bytes[1] is the high byte, so 33050 (0x811A) gives Data1 0x81
        /// and Data2 0x1A. Com1 stays 0.
        /// </summary>
        private PelcoDPacket GetRelativeCommand(byte command, ushort value)
        {
            var bytes = BitConverter.GetBytes(value);
            var dataValue = new PelcoDPacket
            {
                Add = this.CameraId,
                Data1 = bytes[1],
                Data2 = bytes[0],
                Com2 = command
            };

            PelcoDPacket.CalculateChecksum(dataValue);
            return dataValue;
        }

        protected void HandleRelative(double panSpeed, double tiltSpeed, double zoomSpeed)
        {
            this.Logger.Log($"PelcoD Pan: {panSpeed}, Tilt {tiltSpeed}", this, LoggingLevel.Trace);

            // Calculate speed values - DPS speed is from 0 to 64
            byte panValue = 0;
            if (Math.Abs(panSpeed - 0) > double.Epsilon)
            {
                // A speed of magnitude 0.5 gives 32. A nonzero speed that truncates to 0, such as
                // 0.01 giving 0.64, is raised to 1 so that its direction bit is still set.
                panValue = (byte)(64 * (Math.Abs(panSpeed)));
                if (panValue == 0)
                {
                    panValue = 1;
                }
            }

            byte tiltValue = 0;
            if (Math.Abs(tiltSpeed - 0) > double.Epsilon)
            {
                tiltValue = (byte)(64 * (Math.Abs(tiltSpeed)));
                if (tiltValue == 0)
                {
                    tiltValue = 1;
                }
            }

            this.Logger.Log("PelcoD Speeds:" + panValue + ", " + tiltValue, this, LoggingLevel.Trace);

            // Construct command
            var dataValue = new PelcoDPacket
            {
                Add = this.CameraId,
                Data1 = panValue,
                Data2 = tiltValue,
                Com2 = 0
            };

            // Pan
            if (panValue > 0 && panSpeed > 0)
            {
                // Com2 starts at 0, so each XOR sets one bit. For example, pan 0.5 and tilt -0.25
                // give Data1 32, Data2 16 and Com2 2|16 = 18.
                dataValue.Com2 ^= (1 << 1);
            }
            else if (panValue > 0 && panSpeed < 0)
            {
                dataValue.Com2 ^= (1 << 2);
            }

            // Tilt
            if (tiltValue > 0 && tiltSpeed > 0)
            {
                dataValue.Com2 ^= (1 << 3);
            }
            else if (tiltValue > 0 && tiltSpeed < 0)
            {
                dataValue.Com2 ^= (1 << 4);
            }

            // Zoom
            if (zoomSpeed > double.Epsilon)
            {
                // Zoom speed only chooses a direction bit; its magnitude is never sent.
                dataValue.Com2 ^= (1 << 5);
            }
            else if (zoomSpeed < -double.Epsilon)
            {
                dataValue.Com2 ^= (1 << 6);
            }

            // Construct packet
            PelcoDPacket.CalculateChecksum(dataValue);

            this.SendData(dataValue);
        }

        protected void HandleStop()
        {
            // All command and data bytes are zero here, so the checksum equals the camera address.
            this.SendData(PelcoDPacket.StopPacket(this.CameraId));
        }
    }
}
