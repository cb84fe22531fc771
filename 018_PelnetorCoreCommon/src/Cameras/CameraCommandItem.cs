namespace Pelnetor.Core.Common.Cameras
{
    /// <summary>
    /// One extra command a camera model offers (wiper, lights, ...); CommandId comes back in a
    /// CameraControlCommand.
    /// </summary>
    public class CameraCommandItem
    {
        public uint Index { get; set; }

        public uint CommandId { get; set; }

        public uint ParentId { get; set; }

        public string Key { get; set; }
    }
}
