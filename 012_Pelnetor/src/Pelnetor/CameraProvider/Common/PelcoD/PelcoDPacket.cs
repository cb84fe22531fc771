/*
 * Holds one seven-byte Pelco-D frame as public byte fields and serialises it through Data.
 * Builders fill the fields and must call CalculateChecksum before reading Data.
 */
namespace Pelnetor.CameraProvider.Common.PelcoD
{
    using Pelnetor.SDK.Interfaces.Interfaces;

    public class PelcoDPacket : IRawData
    {
        public const int Size = 7;

        public const byte SyncByte = 0xFF;

        public byte Sync;

        public byte Add;

        public byte Com1;

        public byte Com2;

        public byte Data1;

        public byte Data2;

        public byte Cks;

        /// <summary>
        /// The sync constant is always written first, whatever the Sync field holds.
        /// </summary>
        public byte[] Data => new byte[] { PelcoDPacket.SyncByte, this.Add, this.Com1, this.Com2, this.Data1, this.Data2, this.Cks };

        public static PelcoDPacket StopPacket(byte id)
        {
            var packet = new PelcoDPacket
            {
                Sync = PelcoDPacket.SyncByte,
                Add = id,
                Com1 = 0,
                Com2 = 0,
                Data1 = 0,
                Data2 = 0
            };

            CalculateChecksum(packet);

            return packet;
        }

        public static void CalculateChecksum(PelcoDPacket packet)
        {
            // The five bytes after sync are summed and the total truncates to 8 bits. For example,
            // Add 1, Com2 2, Data1 255 and Data2 10 sum to 268, which is stored as 12.
            packet.Cks = (byte)(packet.Add + packet.Com1 + packet.Com2 + packet.Data1 + packet.Data2);
        }
    }
}
