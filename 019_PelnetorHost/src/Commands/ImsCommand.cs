/*
 * Sends the given messages through the host logger to the IMS service on the loopback address, and
 * prints each IMSUdpMessage that arrives on the bus. Execute builds a HostServices without a store
 * and subscribes the printer before the client starts. It then starts WitnessIMSClient on the
 * chosen port, logs every message at the chosen level, waits the configured seconds and stops the
 * client.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.SDK.Common.IMS;
using Pelnetor.SDK.IMS.Shared.Network;
using Pelnetor.SDK.Interfaces.Enums;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// IMS logging (005 WitnessIMSClient over 007): the host's log messages go to the IMS service on
    /// 127.0.0.1 as Logging frames; frames the service sends back are printed.
    /// </summary>
    public sealed class ImsCommand : Command<ImsCommand.Settings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(ImsCommand));
            host.Bus.Subscribe<IMSUdpMessage>(m => AnsiConsole.MarkupLineInterpolated($"IMS frame received: type {m.MessageType}, source {m.SourceId}, {m.Payload.Length} payload bytes"), true);
            var client = new WitnessIMSClient(host.Log, host.Bus, settings.Port);
            client.Start();
            foreach (var message in settings.Messages)
                host.Log.Log(message, this, settings.Level);
            // Quiet for longer than 5 s, the client sends a keep-alive.
            Thread.Sleep(TimeSpan.FromSeconds(settings.Seconds));
            // Stop runs only after the full wait of Settings.Seconds, 7 by default, so the client
            // stays connected for that whole time.
            client.Stop();
            return 0;
        }

        public sealed class Settings : CommandSettings
        {
            [Description("Port of the IMS service on 127.0.0.1")]
            [CommandOption("-p|--port")]
            public ushort Port { get; set; }

            /// <summary>
            /// With no -m the one default message is logged; giving -m replaces that default list
            /// rather than adding to it.
            /// </summary>
            [Description("Message to log (repeatable)")]
            [CommandOption("-m|--message")]
            [DefaultValue(new[] { "Pelnetor host: IMS logging started" })]
            public string[] Messages { get; set; }

            [Description("Logging level of the messages")]
            [CommandOption("--level")]
            [DefaultValue(LoggingLevel.Info)]
            public LoggingLevel Level { get; set; }

            [Description("Seconds to stay connected")]
            [CommandOption("--seconds")]
            [DefaultValue(7)]
            public int Seconds { get; set; }

            /// <summary>
            /// Port is 0 when --port is absent, so the run is rejected before Execute; any nonzero
            /// ushort passes.
            /// </summary>
            public override ValidationResult Validate() =>
                Port == 0 ? ValidationResult.Error("--port of the IMS service is required") : ValidationResult.Success();
        }
    }
}
