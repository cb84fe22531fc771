using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Radar.Enums;
using Pelnetor.SDK.Radar.Messages;
using Pelnetor.SDK.Radar.Network;
using Pelnetor.Stubs.Devices;
using Spectre.Console;

// The logger writes to the one AnsiConsole and stops on the process's Ctrl+C, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pelnetor.RadarHealthLogger.Tests
{
    // Runs the logger as its Main does, against the radar stand-in on 127.0.0.1, and reads what it prints.
    public class RadarHealthLoggerTests
    {
        /// <summary>
        /// Bounds every WaitFor poll and the wait for a run to end after Ctrl+C.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
        /// <summary>
        /// Captures the current run's console output and is replaced on each Run call.
        /// </summary>
        private StringWriter _output;

        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int signal);

        /// <summary>
        /// Points the shared AnsiConsole at a fresh synchronized writer with no ANSI codes or
        /// colours, so the text can be searched as plain text. It then invokes the entry point on a
        /// pool thread and returns the exit code as the task's result.
        /// </summary>
        private Task<int> Run(params string[] arguments)
        {
            _output = new StringWriter();
            AnsiConsole.Console = AnsiConsole.Create(new AnsiConsoleSettings
            {
                Ansi = AnsiSupport.No, ColorSystem = ColorSystemSupport.NoColors,
                Out = new AnsiConsoleOutput(TextWriter.Synchronized(_output))
            });
            // The entry point is the int Main(string[]) that the compiler wraps around the async Main.
            var main = typeof(HealthLoggerCommand).Assembly.EntryPoint;
            return Task.Run(() => (int)main.Invoke(null, new object[] { arguments }));
        }

        private string Output()
        {
            lock (_output) return _output.ToString();
        }

        /// <summary>
        /// Sends SIGINT (signal 2), the signal a Ctrl+C delivers, to this test process, where the
        /// logger's handler picks it up.
        /// </summary>
        private static void PressCtrlC() => kill(Environment.ProcessId, 2);

        /// <summary>
        /// Polls every 100 ms and fails the test with "timed out" once 20 s pass without the
        /// condition holding.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "timed out");
                Thread.Sleep(100);
            }
        }

        // The cells of the last information row printed: serial, version, health, connection errors, state.
        private string[] LastInformationRow(string serial) => Output().Split('\n')
            .LastOrDefault(l => l.Contains(serial))?.Split('│').Select(c => c.Trim()).Where(c => c != "").ToArray();

        [Fact]
        public async Task LiveTablesAndCsvShowTheRadarsReadings()
        {
            // A random serial keeps this run's folder and CSV apart from other runs and from
            // leftover files.
            var serial = Random.Shared.Next(10000, 99999);
            var folder = Path.Combine(FilePathHelper.GetMachineFolder(null), "RadarHealthLogger", serial.ToString());
            using var radar = new ColossusRadar(0, serial);
            var run = Run("-i", "127.0.0.1", "-p", radar.Port.ToString());
            try
            {
                // The CSV is named after the serial and today's UTC date.
                var csv = Path.Combine(folder, $"Radar-{serial}-{DateTime.UtcNow:yyyyMMdd}.csv");
                // The first reading is written at once; the stand-in's fifth is a Warning, which is written too.
                WaitFor(() => File.Exists(csv) && File.ReadAllLines(csv).Length >= 3);
                var lines = File.ReadAllLines(csv);
                Assert.StartsWith("Time,Packet Rate Status,Packet Rate,Rotation Status,Rotation,", lines[0]);
                Assert.EndsWith(",Healthy,400,Healthy,4.000,Healthy,1.20,Healthy,45.00", lines[1]);
                Assert.Contains(lines.Skip(2), l => l.Contains("Warning") || l.Contains("Unhealthy"));

                // Five cells mean a complete information row, and the wait also lasts until
                // "4.040" appears, a value the first CSV reading doesn't contain.
                WaitFor(() => LastInformationRow(serial.ToString())?.Length == 5 && Output().Contains("4.040"));
                Assert.Equal(new[] { serial.ToString(), "3.1.4" }, LastInformationRow(serial.ToString()).Take(2));
                Assert.Equal("Connected", LastInformationRow(serial.ToString())[4]);
            }
            finally
            {
                // Ctrl+C ends the logger, and awaiting the run makes sure it has stopped before
                // its folder is deleted.
                PressCtrlC();
                await run.WaitAsync(Timeout);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public async Task CsvKeepsItsColumnsOnACommaDecimalLocale()
        {
            var serial = Random.Shared.Next(10000, 99999);
            var folder = Path.Combine(FilePathHelper.GetMachineFolder(null), "RadarHealthLogger", serial.ToString());
            using var radar = new ColossusRadar(0, serial);
            var culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, which would split CSV cells. The culture set
            // here also reaches the pool thread running Main, because CurrentCulture flows with
            // the execution context.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var run = Run("-i", "127.0.0.1", "-p", radar.Port.ToString());
            try
            {
                var csv = Path.Combine(folder, $"Radar-{serial}-{DateTime.UtcNow:yyyyMMdd}.csv");
                WaitFor(() => File.Exists(csv) && File.ReadAllLines(csv).Length >= 2);
                // The values must still use '.', so each reading keeps its own columns.
                Assert.EndsWith(",Healthy,400,Healthy,4.000,Healthy,1.20,Healthy,45.00", File.ReadAllLines(csv)[1]);
            }
            finally
            {
                // Restored here because the next test runs in the same process.
                CultureInfo.CurrentCulture = culture;
                PressCtrlC();
                await run.WaitAsync(Timeout);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public async Task VersionPrintsTheVersionAndExitsZero()
        {
            Assert.Equal(0, await Run("--version").WaitAsync(Timeout));
            // The output must be exactly this text, with nothing else printed.
            Assert.Equal("Version: 1.0.0.0", Output());
        }

        [Fact]
        public async Task MalformedAddressEndsWithAnErrorExit()
        {
            // A host name is not accepted for -i, so the logger exits with -1 and says why.
            Assert.Equal(-1, await Run("-i", "radar.local").WaitAsync(Timeout));
            Assert.Contains("IP Address cannot be parsed", Output());
        }

        [Fact]
        public async Task DroppedConnectionIsCountedAndReconnected()
        {
            var serial = Random.Shared.Next(10000, 99999).ToString();
            var folder = Path.Combine(FilePathHelper.GetMachineFolder(null), "RadarHealthLogger", serial);
            using var radar = new ColossusRadar(0, int.Parse(serial));
            var run = Run("-i", "127.0.0.1", "-p", radar.Port.ToString());
            try
            {
                // The row can be missing before the first table is drawn, hence the null check.
                // Cell 3 counts connection errors and cell 4 shows the connection state.
                WaitFor(() => LastInformationRow(serial)?[4] == "Connected");
                Assert.Equal("0", LastInformationRow(serial)[3]);
                radar.DropClients();
                WaitFor(() => LastInformationRow(serial)[3] == "1" && LastInformationRow(serial)[4] == "Connected");
                radar.DropClients();
                WaitFor(() => LastInformationRow(serial)[3] == "2" && LastInformationRow(serial)[4] == "Connected");
            }
            finally
            {
                PressCtrlC();
                await run.WaitAsync(Timeout);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public async Task CtrlCExitsZeroWhileTheRadarCannotBeReached()
        {
            // Binding port 0 and stopping the listener at once gives a port that nothing listens
            // on.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var run = Run("-i", "127.0.0.1", "-p", port.ToString());
            WaitFor(() => Output().Contains("Disconnected"));
            PressCtrlC();
            // Ctrl+C must end the run with exit code 0 even while the logger keeps failing to
            // connect.
            Assert.Equal(0, await run.WaitAsync(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public async Task ClientReconnectsByItselfAndAsksForHealthAgain()
        {
            // Here RadarTCPClient is used without the logger, to check the reconnect itself.
            using var radar = new ColossusRadar(0);
            var client = new RadarTCPClient();
            var health = new SemaphoreSlim(0);
            var connects = 0;
            // On every connect, including the automatic reconnect, the handler counts it and calls
            // ToggleHealth; each health message releases the semaphore once.
            client.OnConnectionChanged += (_, e) =>
            {
                if (e.State == ConnectionState.Connected)
                {
                    Interlocked.Increment(ref connects);
                    client.ToggleHealth();
                }
            };
            client.OnData += (_, e) =>
            {
                if (e.Payload.Type == RadarDataMessageTypes.HealthData)
                    health.Release();
            };
            client.Connect("127.0.0.1", (ushort)radar.Port);
            try
            {
                Assert.True(await health.WaitAsync(Timeout));
                // ConfigurationData must already be filled in by the time the first health message
                // arrives.
                Assert.Equal(42, client.ConfigurationData.RadarConfigurationData.Nvramcontents.Radar);
                radar.DropClients();
                // connects reaches 2 only after the client has reconnected without being asked to.
                WaitFor(() => connects == 2);
                // Releases from before the drop are drained, so the next wait succeeds only on a
                // health message that arrives after they are cleared.
                while (health.CurrentCount > 0)
                    await health.WaitAsync(0);
                Assert.True(await health.WaitAsync(Timeout));
            }
            finally
            {
                client.Disconnect();
            }
        }

        [Fact]
        public void HealthReportWithoutReadingsStillYieldsAllFourUnknown()
        {
            // Health data with an empty payload.
            var data = RadarTCPClient.HandleHealthData(new RadarDataMessage
            {
                Type = RadarDataMessageTypes.HealthData, Payload = Array.Empty<byte>()
            });
            // OrderBy sorts the types, so the assertion checks the set of four whatever order the
            // client lists them in.
            Assert.Equal(new[] { RadarHealthInfoTypes.MotorCurrent, RadarHealthInfoTypes.MotorDrive, RadarHealthInfoTypes.Rotation, RadarHealthInfoTypes.Temperature },
                data.HealthInfos.Select(h => h.Type).OrderBy(t => t));
            // With no readings, each of the four gets Unknown as its worst status.
            Assert.All(data.HealthInfos, h => Assert.Equal(HealthStatus.Unknown, h.WorstStatus));
        }
    }
}
