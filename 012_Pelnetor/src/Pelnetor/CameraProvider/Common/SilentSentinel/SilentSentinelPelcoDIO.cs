/*
 * Drives Silent Sentinel auxiliary functions over Pelco-D on top of the Axis driver. The
 * constructor sets port 6791 and publishes four camera commands, and CameraControlCommand turns a
 * selected command back into a single Pelco-D packet addressed to CameraId, checksums it and sends
 * it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Axis;
using Pelnetor.CameraProvider.Common.Extensions;
using Pelnetor.CameraProvider.Common.PelcoD;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.SilentSentinel
{
    public class SilentSentinelPelcoDIO : AxisIO
    {
        protected SilentSentinelPelcoDIO()
        {
            Port = 6791;
            // Each item's CommandId is the enum value and its Key is the enum name, so
            // CameraControlCommand can cast CommandId straight back to
            // SilentSentinelCameraCommands.
            CameraCommands = new List<CameraCommandItem>
            {
                new CameraCommandItem {Index = 1, CommandId = (uint) SilentSentinelCameraCommands.Wiper,
                    Key = SilentSentinelCameraCommands.Wiper.ToString()},
                new CameraCommandItem {Index = 2, CommandId = (uint) SilentSentinelCameraCommands.ICE,
                    Key = SilentSentinelCameraCommands.ICE.ToString()},
                new CameraCommandItem {Index = 3, CommandId = (uint) SilentSentinelCameraCommands.IncreaseICE,
                    Key = SilentSentinelCameraCommands.IncreaseICE.ToString()},
                new CameraCommandItem {Index = 4, CommandId = (uint) SilentSentinelCameraCommands.DecreaseICE,
                    Key = SilentSentinelCameraCommands.DecreaseICE.ToString()}
            };
        }

        protected override Task CameraControlCommand(CameraControlCommand command)
        {
            var packet = new PelcoDPacket {Add = CameraId};

            // All four cases set the same Com2 and differ only in Data2, which takes the matching
            // SilentSentinelAuxiliaryCommands value; an id matching no case still produces a
            // packet with only the address set.
            switch ((SilentSentinelCameraCommands) command.CommandId)
            {
                case SilentSentinelCameraCommands.Wiper:
                    packet.Com2 = 0x07;
                    packet.Data2 = (byte) SilentSentinelAuxiliaryCommands.Wiper;
                    break;
                case SilentSentinelCameraCommands.ICE:
                    packet.Com2 = 0x07;
                    packet.Data2 = (byte) SilentSentinelAuxiliaryCommands.ICE;
                    break;
                case SilentSentinelCameraCommands.DecreaseICE:
                    packet.Com2 = 0x07;
                    packet.Data2 = (byte) SilentSentinelAuxiliaryCommands.DecreaseICE;
                    break;
                case SilentSentinelCameraCommands.IncreaseICE:
                    packet.Com2 = 0x07;
                    packet.Data2 = (byte) SilentSentinelAuxiliaryCommands.IncreaseICE;
                    break;
            }

            // The checksum is computed over the fields already set, so it must stay the last
            // change before SendData.
            PelcoDPacket.CalculateChecksum(packet);
            SendData(packet);

            return Task.CompletedTask;
        }
    }
}
