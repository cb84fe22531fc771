/*
 * Connects to a radar over TCP and shows a live console dashboard that refreshes every second. It
 * also appends the radar's health readings to a CSV file per radar and per UTC day. Execute
 * attaches the Ctrl+C, connection-change and data handlers to the client, connects, and then runs
 * the render loop until its token is cancelled. OnDataHandler swaps in each new snapshot of health
 * readings under a lock and raises the running worst status and the warning and unhealthy tallies.
 * RenderHealthTable reads that snapshot under the same lock and adds a row only when the handler
 * has flagged new data. Connection losses after a successful connect are tallied in a separate
 * health info that the information table shows.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using Spectre.Console;
using Spectre.Console.Cli;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;
using Pelnetor.SDK.Radar.Enums;
using Pelnetor.SDK.Radar.Messages;
using Pelnetor.SDK.Radar.Network;

namespace Pelnetor.RadarHealthLogger;

public sealed class HealthLoggerCommand : Command<HealthLoggerCommand.Settings>
{
    /// <summary>
    /// RenderHealthTable adds at most one row per call and then drops the oldest row once the count
    /// passes this limit, so the table settles at this many rows.
    /// </summary>
    private const int MaxHealthRows = 12;
    /// <summary>
    /// OnDataHandler takes this lock while it rewrites the health list and the tallies, and
    /// RenderHealthTable takes it while it reads the list.
    /// </summary>
    private readonly object _healthInfoLock = new();
    
    /// <summary>
    /// Tallies connection losses; its Total and WorstStatus fill the Connection Errors cell.
    /// </summary>
    private readonly RadarHealthInfo _connectionInfo;
    /// <summary>
    /// Holds the latest snapshot of the four tracked health types and is replaced whole on every
    /// health message.
    /// </summary>
    private readonly List<RadarHealthInfo> _lastHealthInfos = new();
    /// <summary>
    /// Set by OnDataHandler and cleared by RenderHealthTable after it adds a row, so each snapshot
    /// becomes at most one table row.
    /// </summary>
    private bool _newHealthDataAvailable;
    /// <summary>
    /// Only a Disconnected event that follows a Connected one counts as a connection error; the
    /// Ctrl+C handler clears this flag first, so a deliberate disconnect is never counted.
    /// </summary>
    private bool _hasConnected;
    /// <summary>
    /// Worst status seen since start; compared by enum order and only ever raised.
    /// </summary>
    private HealthStatus _worstStatus;
    /// <summary>
    /// Cumulative number of Unhealthy readings: a message with two Unhealthy readings adds two.
    /// </summary>
    private int _unhealthyCounter;
    private int _warningCounter;
    /// <summary>
    /// Starting at MinValue means the first healthy snapshot is written to the CSV at once.
    /// </summary>
    private DateTime _lastHealthWrite = DateTime.MinValue;

    public HealthLoggerCommand()
    {
        // Connection losses are tracked as an error counter with warning and alarm allowances of
        // one and two.
        _connectionInfo = new RadarHealthInfo
        {
            Type = RadarHealthInfoTypes.Connection,
            IsCounter = true,
            IsEnabled = true,
            IsErrorCounter = true,
            WarnAllowance = 1,
            AlarmAllowance = 2
        };
        _connectionInfo.Reset();
    }

    public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
    {
        var tokenSource = new CancellationTokenSource();
        var radarTcpClient = new RadarTCPClient();
        // The version flag returns before any connection or handler is set up.
        if (settings.Version.HasValue && settings.Version.Value)
        {
            AnsiConsole.Write("Version: " + Assembly.GetExecutingAssembly().GetName().Version);
            return 0;
        }

        // Only Ctrl+C is intercepted: e.Cancel keeps the process alive so the live loop can end
        // through the token; other keys end the process as usual.
        Console.CancelKeyPress += (_, e) =>
        {
            if (e.SpecialKey != ConsoleSpecialKey.ControlC)
            {
                e.Cancel = false;
                return;
            }
                
            e.Cancel = true;
            // Cleared before Disconnect so the Disconnected event that follows is not counted as a
            // connection error.
            _hasConnected = false;
            radarTcpClient.Disconnect();
            tokenSource.Cancel();
        };
        
        // Captured by the connection handler and read by the render loop on each tick; it starts
        // as Connecting because Connect is called before the first render.
        var connectionState = ConnectionState.Connecting;
        radarTcpClient.OnConnectionChanged += (_, e) =>
        {
            connectionState = e.State;
            switch (e.State)
            {
                case ConnectionState.Disconnected:
                    // Example: connect, drop, reconnect and drop again adds two errors; a failed
                    // first attempt adds none.
                    if(_hasConnected)
                        _connectionInfo.UpdateHealthInfo(1);
                    _hasConnected = false;
                    break;
                case ConnectionState.Connected:
                    _hasConnected = true;
                    // Called on every move to Connected, reconnections included.
                    radarTcpClient.ToggleHealth();
                    break;
                case ConnectionState.Connecting:
                case ConnectionState.Disconnecting:
                case ConnectionState.Faulted:
                    break;
                default:
                    // Any state outside the known ones throws from inside the event handler.
                    throw new ArgumentOutOfRangeException();
            }
        };
        // The client is passed along so the handler can read its ConfigurationData for the log
        // file name.
        radarTcpClient.OnData += (_, e) => OnDataHandler(e, radarTcpClient);

        // The logo is written once above the live area and is not redrawn.
        var logoTable = new Table { Border = TableBorder.None }.Alignment(Justify.Center);
        logoTable.AddColumns("", "");
        logoTable.AddEmptyRow();
        logoTable.UpdateCell(0, 0, new FigletText("Radar")
            .Color(new Color(21, 60, 141)).Justify(Justify.Right));
        logoTable.UpdateCell(0, 1, new FigletText("Health")
            .Color(new Color(147, 199, 66)).Justify(Justify.Left));
        AnsiConsole.Write(logoTable);
        
        // Connect is called only after the handlers are attached, so the first state changes are
        // seen.
        radarTcpClient.Connect(settings.IpAddress, settings.Port);
        
        var informationTable = GetInformationTable();
        var healthTable = GetHealthTable();
        
        // A borderless single-column table stacks the two tables and is what the live display
        // redraws.
        var tablesRootTable = new Table { Border = TableBorder.None }
            .HideHeaders().Alignment(Justify.Center).AddColumn("");
        tablesRootTable.AddRow(new Panel(informationTable).NoBorder().Padding(0, 0, 0, 0));
        tablesRootTable.AddRow(new Panel(healthTable).NoBorder().Padding(0, 0, 0, 0));

        try
        {
            // AutoClear(false) leaves the last frame on screen. Ctrl+C cancels the token, which
            // interrupts the Delay or the Wait with an OperationCanceledException that is caught
            // below.
            AnsiConsole.Live(tablesRootTable)
                .AutoClear(false)
                .Overflow(VerticalOverflow.Ellipsis)
                .Cropping(VerticalOverflowCropping.Bottom)
                .StartAsync(async ctx =>
                {
                    while (!tokenSource.IsCancellationRequested)
                    {
                        RenderInformationTable(radarTcpClient.ConfigurationData, informationTable, _connectionInfo,
                            connectionState);
                        RenderHealthTable(radarTcpClient, healthTable);
                        ctx.Refresh();
                        await Task.Delay(1000, tokenSource.Token);
                    }
                }).Wait(tokenSource.Token);
        }
        catch (OperationCanceledException)
        {
            // Do nothing, this is expected behavior
        }

        return 0;
    }

    private void OnDataHandler(GenericEventArgs<RadarDataMessage> e, RadarTCPClient radarTcpClient)
    {
        // Every message type other than health data is ignored.
        if (e.Payload.Type != RadarDataMessageTypes.HealthData)
            return;

        var radarTcpClientHealthData = RadarTCPClient.HandleHealthData(e.Payload);
        lock (_healthInfoLock)
        {
            _lastHealthInfos.Clear();
            // Only four types are kept. GetCsvHealthData and RenderHealthTable look each one up
            // with First, so each is expected in every snapshot.
            _lastHealthInfos.AddRange(radarTcpClientHealthData.HealthInfos.Where(h =>
                h.Type is RadarHealthInfoTypes.MotorCurrent or RadarHealthInfoTypes.MotorDrive
                    or RadarHealthInfoTypes.Rotation or RadarHealthInfoTypes.Temperature).ToList());

            // Takes the highest WorstStatus in this snapshot, which can only raise the running
            // worst.
            var worst = _lastHealthInfos.Select(h => h.WorstStatus).OrderByDescending(h => h).Select(h => h).First();
            if (worst > _worstStatus)
                _worstStatus = worst;
            
            _unhealthyCounter += _lastHealthInfos.Where(h => h.Status == HealthStatus.Unhealthy).Count();
            _warningCounter += _lastHealthInfos.Where(h => h.Status == HealthStatus.Warning).Count();
            _newHealthDataAvailable = true;
        }

        // With no configuration there is no radar number for the file name, so nothing is logged,
        // though the dashboard still gets the snapshot.
        if (radarTcpClient.ConfigurationData == null)
            return;

        // The highest current Status among the four readings decides which logging rule applies.
        var radarHealthData = _lastHealthInfos.Max(h => h.Status);
        try
        {
            var loggingFilename = GetLoggingFilename(radarTcpClient.ConfigurationData);
            // A new file, which also means a new UTC day, gets the header row first.
            if (!File.Exists(loggingFilename))
            {
                using var sw = File.AppendText(loggingFilename);
                sw.WriteLine("Time,Packet Rate Status,Packet Rate,Rotation Status,Rotation,Motor Current Status,Motor Current,Temperature Status,Temperature");
                sw.Flush();
                sw.Close();
            }

            using var file = File.AppendText(loggingFilename);
            // Non-healthy snapshots are written on every message, while healthy ones are written
            // at most once a minute. Example: healthy at 0 s is written, at 30 s skipped, at 61 s
            // written. Non-healthy writes leave the timer unchanged.
            if (radarHealthData != HealthStatus.Healthy)
            {
                file.WriteLine(GetCsvHealthData());
                file.Flush();
                file.Close();
            }
            else if ((DateTime.UtcNow - _lastHealthWrite).TotalSeconds > 60)
            {
                file.WriteLine(GetCsvHealthData());
                file.Flush();
                file.Close();
                _lastHealthWrite = DateTime.UtcNow;
            }

        }
        catch (Exception)
        {
            //ignore
        }
    }

    /// <summary>
    /// Builds one row in header order: UTC time, then status and value for MotorDrive (the Packet
    /// Rate column), Rotation, MotorCurrent and Temperature. Invariant culture keeps the decimal
    /// separator a period, so values never add commas. Rotation is divided by 1000 to three
    /// decimals, e.g. 2500 gives "2.500".
    /// </summary>
    private string GetCsvHealthData()
    {
        var sb = new StringBuilder();
        sb.Append(DateTime.UtcNow.ToString("G"));
        sb.Append(",");
        sb.Append(_lastHealthInfos
            .First(h => h.Type == RadarHealthInfoTypes.MotorDrive).Status);
        sb.Append(",");
        sb.Append(_lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.MotorDrive).Value.ToString(CultureInfo.InvariantCulture));
        sb.Append(",");
        sb.Append(_lastHealthInfos
            .First(h => h.Type == RadarHealthInfoTypes.Rotation).Status);
        sb.Append(",");
        sb.Append((_lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.Rotation).Value / 1000.0).ToString("F3", CultureInfo.InvariantCulture));
        sb.Append(",");
        sb.Append(_lastHealthInfos
            .First(h => h.Type == RadarHealthInfoTypes.MotorCurrent)
            .Status);
        sb.Append(",");
        sb.Append(_lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.MotorCurrent).Value.ToString("F", CultureInfo.InvariantCulture));
        sb.Append(",");
        sb.Append(_lastHealthInfos
            .First(h => h.Type == RadarHealthInfoTypes.Temperature).Status);
        sb.Append(",");
        sb.Append(_lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.Temperature).Value.ToString("F", CultureInfo.InvariantCulture));
        return sb.ToString();
    }

    /// <summary>
    /// Has one empty row of five centred cells that RenderInformationTable overwrites on each tick.
    /// </summary>
    private static Table GetInformationTable()
    {
        var informationTable = new Table { Border = TableBorder.Rounded }.Expand().BorderColor(Color.Grey);
        informationTable.AddColumn("[white]Radar Serial[/]").Width(85);
        informationTable.AddColumn("[white]Version[/]").Width(85);
        informationTable.AddColumn("[white]Health Status[/]").Width(85);
        informationTable.AddColumn("[white]Connection Errors[/]").Width(85);
        informationTable.AddColumn("[white]Connection State[/]").Width(85);
        informationTable.AddEmptyRow();
        informationTable.Columns[0].Centered();
        informationTable.Columns[1].Centered();
        informationTable.Columns[2].Centered();
        informationTable.Columns[3].Centered();
        informationTable.Columns[4].Centered();
        return informationTable;
    }

    /// <summary>
    /// Starts with headers only; RenderHealthTable appends the rows.
    /// </summary>
    private static Table GetHealthTable()
    {
        var healthTable = new Table { Border = TableBorder.Rounded }.Expand().BorderColor(Color.Grey);
        healthTable.AddColumn("[yellow]Time[/]").Width(84);
        healthTable.AddColumn("[white]Packet Rate[/]").Width(84);
        healthTable.AddColumn("[white]Rotation[/]").Width(84);
        healthTable.AddColumn("[white]Motor Current[/]").Width(84);
        healthTable.AddColumn("[white]Temperature[/]").Width(85);
        healthTable.Columns[0].Centered();
        healthTable.Columns[1].Centered();
        healthTable.Columns[2].Centered();
        healthTable.Columns[3].Centered();
        healthTable.Columns[4].Centered();
        return healthTable;
    }

    private void RenderInformationTable(ConfigurationData? configuration, Table informationTable,
        RadarHealthInfo connectionInfo, ConnectionState connectionState)
    {
        // The radar number is zero-padded to five digits, e.g. 42 gives "00042".
        if (configuration != null)
            informationTable.UpdateCell(0, 0, $"{configuration.RadarConfigurationData.Nvramcontents.Radar:00000}");
        if (configuration != null)
            informationTable.UpdateCell(0, 1, configuration.RadarConfigurationData.Softwareversions.Firmware ?? "");
        // Shows Unknown until the first snapshot arrives, then the worst status ever seen along
        // with the tallies.
        if (_lastHealthInfos.Any())
            informationTable.UpdateCell(0, 2,
                $"[{HealthToColor(_worstStatus)}]{HealthToHealthWithCounters(_worstStatus, _warningCounter, _unhealthyCounter)}[/]");
        else
            informationTable.UpdateCell(0, 2,
                $"[{HealthToColor(HealthStatus.Unknown)}]{HealthToHealthWithCounters(HealthStatus.Unknown, _warningCounter, _unhealthyCounter)}[/]");
        informationTable.UpdateCell(0, 3, $"[{HealthToColor(connectionInfo.WorstStatus)}]{connectionInfo.Total}[/]");
        informationTable.UpdateCell(0, 4, $"[{ConnectionStateToColor(connectionState)}]{connectionState}[/]");
    }

    private void RenderHealthTable(RadarTCPClient radarTcpClient, Table healthTable)
    {
        // The Any check keeps the First lookups below from running before any snapshot exists. Row
        // times use the local clock, while the CSV uses UTC.
        if (radarTcpClient.Connected && _newHealthDataAvailable && _lastHealthInfos.Any())
        {
            lock (_healthInfoLock)
            {
                var radarTcpClientHealthDataMotorCurrent = _lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.MotorCurrent);
                var radarTcpClientHealthDataMotorDrive = _lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.MotorDrive);
                var radarTcpClientHealthDataRotation = _lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.Rotation);
                var radarTcpClientHealthDataTemperature = _lastHealthInfos.First(h => h.Type == RadarHealthInfoTypes.Temperature);
                healthTable.AddRow($"{DateTime.Now:HH:mm:ss}",
                    $"[{HealthToColor(radarTcpClientHealthDataMotorDrive.Status)}]{radarTcpClientHealthDataMotorDrive.Value}[/]",
                    $"[{HealthToColor(radarTcpClientHealthDataRotation.Status)}]{radarTcpClientHealthDataRotation.Value / 1000.0:F3}[/]",
                    $"[{HealthToColor(radarTcpClientHealthDataMotorCurrent.Status)}]{radarTcpClientHealthDataMotorCurrent.Value:F}[/]",
                    $"[{HealthToColor(radarTcpClientHealthDataTemperature.Status)}]{radarTcpClientHealthDataTemperature.Value:F}[/]");
                _newHealthDataAvailable = false;
            }
        }

        // Trimming also runs when no row was added, but at most one row is removed per call.
        if (healthTable.Rows.Count > MaxHealthRows)
            healthTable.Rows.RemoveAt(0);
    }

    private static string HealthToColor(HealthStatus status)
    {
        return status switch
        {
            HealthStatus.Healthy => "green",
            HealthStatus.Warning => "yellow",
            HealthStatus.Unhealthy => "red",
            _ => "white"
        };
    }

    private static string ConnectionStateToColor(ConnectionState state)
    {
        return state switch
        {
            ConnectionState.Connected => "green",
            ConnectionState.Connecting => "yellow",
            ConnectionState.Disconnected => "red",
            _ => "white"
        };
    }
    
    /// <summary>
    /// Warning and Unhealthy show the cumulative tallies as (warnings/unhealthy), e.g. "Warning
    /// (3/1)"; Healthy and the rest show no counts.
    /// </summary>
    private static string HealthToHealthWithCounters(HealthStatus status, int warningCounter, int unhealthyCounter)
    {
        return status switch
        {
            HealthStatus.Healthy => "Healthy",
            HealthStatus.Warning => $"Warning [white]([/][yellow]{warningCounter}[/][white]/[/][red]{unhealthyCounter}[/][white])[/]",
            HealthStatus.Unhealthy => $"Unhealthy [white]([/][yellow]{warningCounter}[/][white]/[/][red]{unhealthyCounter}[/][white])[/]",
            _ => "Unknown"
        };
    }

    /// <summary>
    /// Builds the path machine folder/RadarHealthLogger/&lt;5-digit
    /// radar&gt;/Radar-&lt;radar&gt;-&lt;yyyyMMdd&gt;.csv and creates the folder if it is missing.
    /// The UTC date starts a new file at UTC midnight.
    /// </summary>
    private static string GetLoggingFilename(ConfigurationData configuration)
    {
        var healthLogFolder = Path.Combine(FilePathHelper.GetMachineFolder(null), "RadarHealthLogger");
        var dataFolder = Path.Combine(healthLogFolder, $"{configuration.RadarConfigurationData.Nvramcontents.Radar:00000}");
        if (!Directory.Exists(dataFolder))
            Directory.CreateDirectory(dataFolder);
        return Path.Combine(dataFolder,
            $"Radar-{configuration.RadarConfigurationData.Nvramcontents.Radar:00000}-{DateTime.UtcNow:yyyyMMdd}.csv");
    }

    /// <summary>
    /// Holds the command-line options. Validate rejects an address that IPAddress.TryParse cannot
    /// read, so Connect only receives a parseable address.
    /// </summary>
    public sealed class Settings : CommandSettings
    {
        [Description("IP Address of Radar")]
        [CommandOption("-i|--ipaddress")]
        [DefaultValue("192.168.0.1")]
        public string IpAddress { get; set; } = null!;

        [Description("Port of Radar")]
        [CommandOption("-p|--port")]
        [DefaultValue((ushort)6317)]
        public ushort Port { get; set; }
        
        [Description("Output version number")]
        [CommandOption("-v|--version")]
        public bool? Version { get; set; }

        public override ValidationResult Validate()
        {
            if (!IPAddress.TryParse(IpAddress, out _))
                return ValidationResult.Error("IP Address cannot be parsed");
            return ValidationResult.Success();
        }
    }
}
