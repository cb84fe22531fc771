/*
 * Options of the camera command: device credentials, the on-screen text for manual moves, and
 * three optional actions. CameraRun sends each action that is given, in the order move, go-to,
 * control.
 */
using System.ComponentModel;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// The one command sent to the camera.
    /// </summary>
    public class CameraSettings : StoreSettings
    {
        [Description("User name on the device")]
        [CommandOption("--user")]
        [DefaultValue("admin")]
        public string UserName { get; set; }

        [Description("Password on the device")]
        [CommandOption("--password")]
        [DefaultValue("admin")]
        public string Password { get; set; }

        [Description("Text that cameras with an on-screen display show while moved by hand")]
        [CommandOption("--manual-text")]
        [DefaultValue("MANUAL")]
        public string ManualText { get; set; }

        /// <summary>
        /// Parsed by CameraRun.Numbers, where missing values become 0, so "0.5" pans at half speed
        /// with no tilt or zoom.
        /// </summary>
        [Description("Move at pan,tilt,zoom speeds (-1..1) for a second, then stop")]
        [CommandOption("--move")]
        public string Move { get; set; }

        [Description("Go to pan,tilt,zoom (degrees, degrees, 0..1)")]
        [CommandOption("--goto")]
        public string GoTo { get; set; }

        [Description("Send the camera control command with this id")]
        [CommandOption("--control")]
        public uint? Control { get; set; }
    }
}
