/*
 * Drives a WPF simulator that fabricates security radars, cameras, alarms and track sightings and
 * publishes them through the pub/sub manager. The constructor resolves services from the injector
 * and loads or creates the XML settings. It then seeds three rules, loads or generates radars and
 * cameras, builds the UI commands and subscribes to entity and alarm updates. Each alarm moves
 * from added to sent, then cleared, acknowledged and finally deleted from view; every step before
 * deletion updates its entity under "Alarms" and republishes the whole alarm list. Tracks are
 * published as cloned sighting snapshots, and a closed sighting is published when a track is
 * removed. Separate lock objects are taken around iteration or replacement of the alarm, track,
 * radar and camera collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.SPx.Common.Models;
using Pelnetor.SDK.Common;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;
using Pelnetor.Core.Security.Common.Core;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Simulator.Security.Plugin.ViewModels
{
    /// <summary>
    /// Most property setters below raise NotifyPropertyChanged only after the backing field
    /// actually changes; SelectAllForClear is the exception.
    /// </summary>
    public class PluginViewModel : Pelnetor.SDK.UI.WPF.Common.ViewModels.SimulationUIViewModel
    {
        #region private variables
        private readonly IEntityClient _entityClient;
        private readonly IEntityManager _entityManager;
        private readonly IPubSubManager _pubsubManager;
        private readonly IClock _clock;
        private readonly Pelnetor.SDK.UI.WPF.Common.Interfaces.ICoreOperations _core;

        /// <summary>
        /// One lock per collection, taken when these members enumerate, rebuild or replace that
        /// collection; publishing happens outside the locks.
        /// </summary>
        private readonly object _alarmsLock = new object();
        private readonly object _tracksLock = new object();
        private readonly object _radarsLock = new object();
        private readonly object _camerasLock = new object();
        private readonly IDependencyInjector _di;
        private readonly ILogger _logger;
        private readonly ILocalSettingsManager<SecuritySimulatorConfig> _settingsManager;
        /// <summary>
        /// When true, closing an alarm also stamps its acknowledgement time if it has none yet.
        /// </summary>
        private bool _autoAcknowledge;
        private bool _selectAllForClear;
        private bool _selectAllTracksForClear;
        private bool _selectAllRulesForClear;
        private SecurityAlarmListItemViewModel _selectedAlarm;
        private TrackListItemViewModel _selectedTrack;
        private ObservableCollection<SPxSecurityRadar> _radars;
        private ObservableCollection<Camera> _cameras;
        private SPxSecurityRadar _selectedRadar;
        private Camera _selectedCamera;
        /// <summary>
        /// Source of alarm Key and UserId. It runs 1..9999: after 9999 is used, AddAlarms resets it
        /// to 1.
        /// </summary>
        private int _nextId = 1;
        /// <summary>
        /// Source of track numbers. It runs 1..3999 and is reset to 1 by AddTracks once it reaches
        /// 4000.
        /// </summary>
        private int _nextTrackId = 1;
        private int _relayId;
        private CameraMovementType _selectedCameraMovementType;
        /// <summary>
        /// TrackId and TrackUniqueId become the DisplayId and TargetId of the camera target sent by
        /// SendCameraMoveCommand.
        /// </summary>
        private string _trackid;
        private Guid _trackUniqueId;
        #endregion

        #region public properties

        public IResourceManager ResourceManager { get; set; }

        public CustomDelegateCommand SaveConfigurationCommand { get; }

        public CustomDelegateCommand LoadConfigurationCommand { get; }

        public CustomDelegateCommand ConfigureRadarsCommand { get; }

        public CustomDelegateCommand SendAlarmsCommand { get; }

        public CustomDelegateCommand AddAlarmsCommand { get; }

        public CustomDelegateCommand ClearAlarmsCommand { get; }

        public CustomDelegateCommand AcknowledgeAlarmsCommand { get; }

        public CustomDelegateCommand DeleteAlarmsCommand { get; }

        public CustomDelegateCommand SendTracksCommand { get; }

        public CustomDelegateCommand AddTracksCommand { get; }

        public CustomDelegateCommand ClearTracksCommand { get; }

        public CustomDelegateCommand SendCameraCommand { get; }

        public bool AutoAcknowledge
        {
            get => _autoAcknowledge;
            set
            {
                if (value == _autoAcknowledge)
                    return;

                _autoAcknowledge = value;
                NotifyPropertyChanged(nameof(AutoAcknowledge));
            }
        }

        public bool EditMode { get; set; }

        public UserRole CurrentUser { get; set; }

        #endregion public properties

        #region constructor
        /// <summary>
        /// Order matters here. Settings must be loaded before GenerateRadarData reads the radar
        /// count. The three collections must exist before GetRadars clears them. SetDefaults must
        /// run after the cameras exist, because replacing Cameras resets the selection.
        /// </summary>
        public PluginViewModel(IDependencyInjector di)
        {
            _di = di;

            // GalvazaClock is used only when no IClock is registered; the clock stamps alarm
            // Raised and Updated times.
            _clock = di.Resolve<IClock>() ?? new GalvazaClock();

            _entityClient = di.Resolve<IEntityClient>();
            _entityManager = di.Resolve<IEntityManager>();
            _pubsubManager = di.Resolve<IPubSubManager>();
            _core = di.Resolve<Pelnetor.SDK.UI.WPF.Common.Interfaces.ICoreOperations>();
            _logger = di.Resolve<ILogger>();

            ResourceManager = di.Resolve<IResourceManager>();

            // Ensure simulator folder exists
            Directory.CreateDirectory(FilePathHelper.GetMachineFolder($"{ProductAttributesUtility.ProductMode} Integration Simulator"));

            // Create Settings Manager
            _settingsManager = di.Resolve<ILocalSettingsManager<SecuritySimulatorConfig>>() ?? new LocalSettingsManager<SecuritySimulatorConfig>(_logger, GetType(), "SecuritySimulatorConfig.xml", FilePathHelper.GetMachineFolder($"{ProductAttributesUtility.ProductMode} Integration Simulator"));
            // Load fills Settings; if the file did not exist yet, IsNew is set and the defaults
            // are saved right away so a file exists afterwards.
            _settingsManager.Load();

            // Create defaults if applicable
            if (_settingsManager.IsNew)
                _settingsManager.Save();

            Rules = new ObservableCollection<SelectableGuidViewModel>();

            ActiveAlarms = new ObservableCollection<SecurityAlarmListItemViewModel>();

            ActiveTracks = new ObservableCollection<TrackListItemViewModel>();

            AutoAcknowledge = false;

            // Fresh Guids on every construction, so rule ids differ between runs; SendTracksList
            // uses the selected ones as broken-rule keys.
            Rules.Add(new SelectableGuidViewModel { Id = Guid.NewGuid(), Name = "Rule 1" });
            Rules.Add(new SelectableGuidViewModel { Id = Guid.NewGuid(), Name = "Rule 2" });
            Rules.Add(new SelectableGuidViewModel { Id = Guid.NewGuid(), Name = "Rule 3" });

            // Existing radar and camera entities are reused. Radars are generated from the
            // configured count only when the store holds none, while cameras are always generated
            // as three.
            GetRadars();
            GetCameras();

            if (Radars.Count == 0)
            {
                GenerateRadarData();
            }

            if (Cameras.Count == 0)
            {
                GenerateCameraData();
            }

            SetDefaults();

            // Writes the radar count actually in use back into the settings. For example, if the
            // store already held 5 radars while the file said 2, the in-memory setting becomes 5
            // and is written on the next save.
            SyncSettings();

            // Each command takes the injector, an execute action and a can-execute predicate;
            // several use a predicate that always returns true.
            ConfigureRadarsCommand = new CustomDelegateCommand(
                di,
                ConfigureRadars,
                () => { return true; })
            { Text = "Configure Radars", ToolTip = "Configure number of radars to simulate", IconKey = "RadarIcon" };

            AddAlarmsCommand = new CustomDelegateCommand(
                di,
                AddAlarms,
                CanSend)
            { Text = "Add Alarms", ToolTip = "Add selected alarms to alarm list", IconKey = "AddIcon" };

            SendAlarmsCommand = new CustomDelegateCommand(
                di,
                SendAlarmList,
                () => { return true; })
            { Text = "SendAlarms", ToolTip = "SendAlarmsToolTip", IconKey = "AlarmIcon" };

            // Clear is enabled only while some selected alarm has been sent but not yet cleared.
            ClearAlarmsCommand = new CustomDelegateCommand(
                di,
                ClearSelectedList,
                AnySentSelected)
            { Text = "ClearAlarms", ToolTip = "ClearAlarmsToolTip", IconKey = "ClearIcon" };

            // Acknowledge is enabled only for selected alarms that are cleared and still have no
            // acknowledgement time.
            AcknowledgeAlarmsCommand = new CustomDelegateCommand(
                di,
                AcknowledgeSelectedList,
                AnyClearedAlarmSelected)
            { Text = "AcknowledgeAlarms", ToolTip = "AcknowledgeAlarmsToolTip", IconKey = "OkIcon" };

            // Clear acknowledged alarms
            DeleteAlarmsCommand = new CustomDelegateCommand(
                di,
                DeleteSelectedList,
                AnyAcknowledgedAlarmsSelected)
            { Text = "DeleteAlarms", ToolTip = "DeleteSelectedAlarmsToolTip", IconKey = "DeleteIcon" };

            AddTracksCommand = new CustomDelegateCommand(
                di,
                AddTracks,
                CanSend)
            { Text = "AddTracks", ToolTip = "Add selected Tracks to Tracks list", IconKey = "TrackIcon" };

            SendTracksCommand = new CustomDelegateCommand(
                di,
                SendTracksList,
                () => { return true; })
            { Text = "SendTracks", ToolTip = "SendTracksToolTip", IconKey = "ReloadIcon" };

            ClearTracksCommand = new CustomDelegateCommand(
                di,
                ClearSelectedTracksList,
                AnyTrackSelected)
            { Text = "ClearTracks", ToolTip = "ClearTracksToolTip", IconKey = "ClearIcon" };

            SaveConfigurationCommand = new CustomDelegateCommand(
                di,
                SaveConfiguration,
                () => { return true; })
            { Text = "Save Configuration", ToolTip = "Save current configuration", IconKey = "SaveIcon" };

            // Labelled as a reset: it reloads the settings file and regenerates radars and cameras
            // from it.
            LoadConfigurationCommand = new CustomDelegateCommand(
                di,
                LoadConfiguration,
                () => { return true; })
            { Text = "ResetConfig", ToolTip = "ResetConfigToolTip", IconKey = "LoadIcon" };

            SendCameraCommand = new CustomDelegateCommand(
                di,
                SendCameraMoveCommand,
                () => { return true; })
            { Text = "Send Camera Command", ToolTip = "Send Camera Command", IconKey = "NextIcon" };

            // Removing the handler first keeps it from being registered twice for this instance.
            _pubsubManager.Unsubscribe<EntityUpdated>(EntityUpdatedHandler);
            _pubsubManager.Subscribe<EntityUpdated>(EntityUpdatedHandler);
            _pubsubManager.Subscribe<AlarmUpdate>(AlarmUpdateHandler);
            // Default camera target identity: a new Guid and display id "1000", both editable
            // through their properties.
            TrackUniqueId = Guid.NewGuid();
            TrackId = "1000";
        }

        /// <summary>
        /// Builds a camera command from the selected camera. Automatic maps to GoToTarget and
        /// Manual maps to CommandedRotation. The published target vector is always X=20, Y=15 with
        /// the current TrackId/TrackUniqueId as the camera target. Without a selected camera, or
        /// with an enum value outside the two members, it only logs an error and publishes nothing.
        /// </summary>
        private void SendCameraMoveCommand()
        {
            if (SelectedCamera == null)
            {
                _logger.Log("Ensure A Camera Is Selected Prior To Sending Camera Command", this, LoggingLevel.Error);
                return;
            }

            CoreMessageTypes commandType;
            switch (SelectedCameraMovementType)
            {
                case CameraMovementType.Automatic:
                    commandType = CoreMessageTypes.GoToTarget;
                    break;
                case CameraMovementType.Manual:
                    commandType = CoreMessageTypes.CommandedRotation;
                    break;
                default:
                    _logger.Log("Selected Camera Movement Type Not Expected", this, LoggingLevel.Error);
                    return;
            }

            _pubsubManager.Publish(new CameraPositionUpdatedCommand
            {
                CameraId = SelectedCamera.Id,
                CameraUserId = SelectedCamera.UserId,
                CameraExternalId = SelectedCamera.ExternalId,
                CommandType = commandType,
                Target = new Vector3() { X = 20, Y = 15 },
                CameraTarget = new CameraTarget() { DisplayId = TrackId, TargetId = TrackUniqueId }
            });
        }

        #endregion constructor

        #region private methods
        /// <summary>
        /// Only the radar count is synced; the change stays in memory until SaveConfiguration
        /// writes it.
        /// </summary>
        private void SyncSettings()
        {
            _settingsManager.Settings.Radars = Radars.Count;
        }

        private void SaveConfiguration()
        {
            _settingsManager.Save();
        }

        /// <summary>
        /// Reloading discards any unsaved radar count from ConfigureRadars. It then rebuilds radars
        /// from the file's count, rebuilds three cameras, and reselects the first camera, since the
        /// Cameras setter clears the selection.
        /// </summary>
        private void LoadConfiguration()
        {
            _settingsManager.Load();
            GenerateRadarData();
            GenerateCameraData();
            SetDefaults();
        }

        private void SetDefaults()
        {
            SelectedCamera = Cameras.FirstOrDefault();
        }

        /// <summary>
        /// Only radar entity updates trigger a reload; a reload also clears alarms and tracks
        /// through GetRadars.
        /// </summary>
        private void EntityUpdatedHandler(EntityUpdated obj)
        {
            if (obj.EntityTypeId == SPxSecurityRadar.EntityType)
                GetRadars();
        }

        /// <summary>
        /// Applies an acknowledgement coming from outside to an alarm shown here; updates for
        /// unknown ids are ignored. The time is stamped locally, while the notes and user come from
        /// the update. The values are copied onto the alarm entity and persisted, the whole list is
        /// republished, and command states are requeried so the buttons reflect the new
        /// acknowledged state.
        /// </summary>
        private void AlarmUpdateHandler(AlarmUpdate update)
        {
            var alarmInView = ActiveAlarms.FirstOrDefault(a => a.Alarm.Id == update.Alarm.Id);
            if (alarmInView == null)
                return;

            // Apply acknowledge updates
            alarmInView.Acknowledged = DateTime.Now;
            alarmInView.AcknowledgmentNotes = update.AcknowledgmentNotes;
            alarmInView.AcknowledgedByUser = update.Username;

            // Update underlying alarm and entity
            alarmInView.Alarm.Acknowledged = alarmInView.Acknowledged;
            alarmInView.Alarm.AcknowledgmentNotes = alarmInView.AcknowledgmentNotes;
            alarmInView.Alarm.AcknowledgedByUser = alarmInView.AcknowledgedByUser;
            _entityClient.UpdateEntity<SecurityAlarm>(alarmInView.Alarm, "Alarms");

            // Send to clients
            SendAlarmList();

            // Reset UI
            SelectAllForClear = false;
            SelectedAlarm = null;
            _di.Resolve<ICommandManager>().InvalidateRequerySuggested();
        }

        /// <summary>
        /// Always true, so Add Alarms and Add Tracks are always enabled.
        /// </summary>
        private bool CanSend()
        {
            return true;
        }

        /// <summary>
        /// For example, with Settings.Radars = 4, the existing radars are deleted and radars 1 to 4
        /// are inserted.
        /// </summary>
        private void GenerateRadarData()
        {
            CreateRadars(_settingsManager.Settings.Radars);
        }

        private void GenerateCameraData()
        {
            CreateCameras(3);
        }

        /// <summary>
        /// Publishes a snapshot of every alarm in view, cleared and acknowledged ones included, as
        /// clones, so later edits to the view items don't change the sent list. Marking each one
        /// Sent is what enables the Clear command. An empty view still publishes a list, and the
        /// log reports 0 alarms.
        /// </summary>
        private void SendAlarmList()
        {
            // Build alarm list
            var list = new AlarmList { AlarmTypeId = SecurityAlarm.EntityType };
            lock (_alarmsLock)
            {
                foreach (var alarm in ActiveAlarms)
                {
                    list.Alarms.Add((IAlarm)alarm.Alarm.Clone());
                    alarm.Sent = true;
                }
            }

            // Publish alarm list
            _pubsubManager.Publish(list);
            _logger.Log($"Security alarm list with {list.Alarms.Count} alarms sent.", this, LoggingLevel.Info);
        }

        /// <summary>
        /// Loads radar entities ordered by UserId. A missing client or a null result yields an
        /// empty collection and returns before anything is cleared. After a real load, every alarm
        /// is closed and every track removed, because those items were built with the previous
        /// radar collection. Replacing Radars also resets SelectedRadar.
        /// </summary>
        private void GetRadars()
        {
            var radars = _entityClient?.GetEntities<SPxSecurityRadar>(SPxSecurityRadar.EntityType);
            if (radars == null)
            {
                lock (_radarsLock)
                    Radars = new ObservableCollection<SPxSecurityRadar>();
                return;
            }

            // Apply actual radars
            lock (_radarsLock)
                Radars = new ObservableCollection<SPxSecurityRadar>(radars.OrderBy(r => r.UserId));

            ClearAlarmList();

            ClearTracksList();
        }

        /// <summary>
        /// Same loading as GetRadars, ordered by UserId, but alarms and tracks are left untouched.
        /// The Cameras setter clears SelectedCamera, so callers reselect afterwards.
        /// </summary>
        private void GetCameras()
        {
            var cameras = _entityClient?.GetEntities<Camera>(Camera.EntityType);
            if (cameras == null)
            {
                lock (_camerasLock)
                    Cameras = new ObservableCollection<Camera>();
                return;
            }

            // Apply actual cameras
            lock (_camerasLock)
                Cameras = new ObservableCollection<Camera>(cameras.OrderBy(r => r.UserId));
        }

        /// <summary>
        /// Closes every alarm: each one is marked inactive, persisted and the list republished. The
        /// items stay in ActiveAlarms, so n alarms produce n list publications.
        /// </summary>
        private void ClearAlarmList()
        {
            if (!(ActiveAlarms?.Count > 0))
                return;

            foreach (var alarm in ActiveAlarms.ToList())
            {
                alarm.SelectForClear = false;
                CloseAlarmHandler(alarm);
            }

            SelectAllForClear = false;
            SelectedAlarm = null;
        }

        /// <summary>
        /// Like ClearAlarmList but limited to alarms ticked for clearing; each flag is reset before
        /// the close.
        /// </summary>
        private void ClearSelectedList()
        {
            if (!(ActiveAlarms?.Count > 0))
                return;

            foreach (var alarm in ActiveAlarms.Where(a => a.SelectForClear).ToList())
            {
                alarm.SelectForClear = false;
                CloseAlarmHandler(alarm);
            }

            SelectAllForClear = false;
            SelectedAlarm = null;
        }

        /// <summary>
        /// Only alarms that are already inactive (cleared) and ticked are acknowledged; active
        /// alarms are skipped even when ticked.
        /// </summary>
        private void AcknowledgeSelectedList()
        {
            if (!(ActiveAlarms?.Count > 0))
                return;

            foreach (var alarm in ActiveAlarms.Where(a => !a.Alarm.Active && a.SelectForClear).ToList())
                AcknowledgeAlarmHandler(alarm);

            SelectAllForClear = false;
            SelectedAlarm = null;
        }

        /// <summary>
        /// Removes acknowledged, ticked alarms from the view only. It neither updates their
        /// entities nor republishes the list.
        /// </summary>
        private void DeleteSelectedList()
        {
            if (!(ActiveAlarms?.Count > 0))
                return;

            foreach (var alarm in ActiveAlarms.Where(a => a.Acknowledged > DateTime.MinValue && a.SelectForClear).ToList())
                ActiveAlarms.Remove(alarm);
        }

        /// <summary>
        /// The three predicates below define the button states: sent but not cleared, then cleared
        /// but unacknowledged, then acknowledged. A DateTime.MinValue acknowledgement means none
        /// yet.
        /// </summary>
        private bool AnySentSelected()
        {
            return ActiveAlarms.Any(a => a.SelectForClear && a.Sent && !a.Cleared);
        }

        private bool AnyClearedAlarmSelected()
        {
            return ActiveAlarms.Any(a => a.SelectForClear && a.Cleared && a.Acknowledged == DateTime.MinValue);
        }

        private bool AnyAcknowledgedAlarmsSelected()
        {
            return ActiveAlarms.Any(a => a.SelectForClear && a.Acknowledged != DateTime.MinValue);
        }

        private bool AnyTrackSelected()
        {
            return ActiveTracks.Any(a => a.SelectForClear);
        }

        /// <summary>
        /// Each removed track publishes its own closed sighting through RemoveTrackHandler.
        /// </summary>
        private void ClearSelectedTracksList()
        {
            if (!(ActiveTracks?.Count > 0))
                return;

            foreach (var track in ActiveTracks.Where(a => a.SelectForClear).ToList())
                RemoveTrackHandler(track);

            SelectAllTracksForClear = false;
            SelectedTrack = null;
        }

        /// <summary>
        /// Removes every track, publishing one closed sighting per track.
        /// </summary>
        private void ClearTracksList()
        {
            if (!(ActiveTracks?.Count > 0))
                return;

            foreach (var trackViewModel in ActiveTracks.ToList())
            {
                RemoveTrackHandler(trackViewModel);
            }

            SelectAllForClear = false;
            SelectedTrack = null;
        }

        /// <summary>
        /// Publishes one sighting list holding every track. A sighting that carries SecurityData
        /// has its rule-break entries replaced by one active entry per selected rule; for example,
        /// with Rule 1 and Rule 3 ticked, each such sighting gets two entries. The edit is made on
        /// the track's own sighting before cloning, so it persists into later sends and closures.
        /// </summary>
        private void SendTracksList()
        {
            // Build Track Sighting List
            var list = new TrackSightings();
            lock (_tracksLock)
            {
                foreach (var track in ActiveTracks)
                {
                    var ruleData = track.Sighting.GetData<SecurityData>();
                    if (ruleData != null)
                    {
                        ruleData.RuleBreakCountInfo.Clear();

                        // For simulator, assign all selected rules in "Rules" as break count active
                        Rules.Where(r => r.IsSelected).Select(r => new ValueTuple<Guid, BreakCountInfo>(r.Id, new BreakCountInfo { AlarmActive = true }))
                            .ForEach(brokenRule => ruleData.RuleBreakCountInfo.Add(brokenRule.Item1, brokenRule.Item2));
                    }

                    list.Items.Add((TrackSighting)track.Sighting.Clone());
                }
            }

            // Publish track sighting list
            _pubsubManager.Publish(list);
            _logger.Log($"Track sighting list with {list.Items.Count} tracks sent.", this, LoggingLevel.Info);
        }
        #endregion

        #region private methods
        /// <summary>
        /// The prompt is prefilled with the current count, or 1 when there are no radars.
        /// Cancelling changes nothing. On OK, the radars are rebuilt and the new count is stored in
        /// memory only; SaveConfiguration writes it to file.
        /// </summary>
        private void ConfigureRadars()
        {
            var radarCountInputModel = new RadarCountInputViewModel(_di) { RadarCount = Math.Max(Radars.Count, 1) };
            if (_core.Prompt(radarCountInputModel) != MessageBoxResult.OK)
                return;

            CreateRadars(radarCountInputModel.RadarCount);

            // Update config
            _settingsManager.Settings.Radars = radarCountInputModel.RadarCount;
        }

        /// <summary>
        /// The handler is detached for the rebuild, so entity update events arriving meanwhile
        /// don't re-run GetRadars partway through. Radars are numbered from 1: a count of 3
        /// generates radars 1, 2 and 3. The final GetRadars reloads from the store and so clears
        /// alarms and tracks. A count of 0 leaves no radars.
        /// </summary>
        private void CreateRadars(int radarsCount)
        {
            _pubsubManager.Unsubscribe<EntityUpdated>(EntityUpdatedHandler);

            // Delete existing radars
            lock (_radarsLock)
            {
                foreach (var radar in Radars)
                {
                    _entityClient.DeleteEntity(radar);
                }
            }

            // Generate new radars
            for (int i = 0; i < radarsCount; i++)
            {
                var radar = DefaultData.GenerateRadar(i + 1);
                _entityClient.InsertEntity(radar);
            }

            GetRadars();

            _pubsubManager.Subscribe<EntityUpdated>(EntityUpdatedHandler);
        }

        /// <summary>
        /// Same delete, insert and reload sequence as CreateRadars, numbered from 1, but the reload
        /// through GetCameras keeps alarms and tracks.
        /// </summary>
        private void CreateCameras(int cameraCount)
        {
            _pubsubManager.Unsubscribe<EntityUpdated>(EntityUpdatedHandler);

            // Delete existing cameras
            lock (_camerasLock)
            {
                foreach (var camera in Cameras)
                {
                    _entityClient.DeleteEntity(camera);
                }
            }

            // Generate new cameras
            for (int i = 0; i < cameraCount; i++)
            {
                var camera = DefaultData.GenerateCamera(i + 1);
                _entityClient.InsertEntity(camera);
            }

            GetCameras();

            _pubsubManager.Subscribe<EntityUpdated>(EntityUpdatedHandler);
        }

        /// <summary>
        /// Creates and persists a test alarm numbered from _nextId. Its sensor is the first radar's
        /// UserId, or 0 when there are no radars. The item view model is wired so its own close and
        /// acknowledge events reach the handlers below. Resetting SelectAllForClear also clears
        /// every item's tick, the new one included.
        /// </summary>
        private void AddAlarms()
        {
            var alarm = new SecurityAlarm
            {
                Key = _nextId.ToString(),
                UserId = _nextId,
                Updated = _clock.Now,
                Severity = ThreatTypes.Normal,
                Priority = AlarmPriority.Medium,
                Raised = _clock.Now,
                SensorUserId = Radars?.FirstOrDefault()?.UserId ?? 0,
                Description = $"Test Alarm - {_nextId}",
                AlarmType = AlarmType.Test,
                RelayId = 0,
                RuleConfigUserId = 1
            };

            _nextId++;
            if (_nextId >= 10000)
            {
                _nextId = 1;
            }

            _entityClient.InsertEntity(alarm, "Alarms");

            // Add to view
            var viewModel = new SecurityAlarmListItemViewModel(_di, alarm, Radars);
            ActiveAlarms.Add(viewModel);

            // Add add events
            viewModel.CloseAlarm += CloseAlarmHandler;
            viewModel.AcknowledgeAlarm += AcknowledgeAlarmHandler;
            SelectedAlarm = viewModel;
            SelectAllForClear = false;
        }

        /// <summary>
        /// Marks the alarm inactive and cleared, auto-acknowledges it once when AutoAcknowledge is
        /// on, persists it and republishes the full list. Detaching the handler means a second
        /// close event from the same item has no effect. A null sender is ignored.
        /// </summary>
        private void CloseAlarmHandler(SecurityAlarmListItemViewModel sender)
        {
            if (sender == null)
                return;

            lock (_alarmsLock)
            {
                sender.Alarm.Active = false;
                sender.Cleared = true;
                if (AutoAcknowledge && sender.Alarm.Acknowledged == DateTime.MinValue)
                {
                    sender.Alarm.Acknowledged = DateTime.Now;
                    sender.Acknowledged = sender.Alarm.Acknowledged;
                }
                _entityClient.UpdateEntity(sender.Alarm, "Alarms");
            }

            sender.CloseAlarm -= CloseAlarmHandler;

            if (SelectedAlarm == sender)
                SelectedAlarm = null;

            SendAlarmList();
        }

        /// <summary>
        /// The acknowledgement time is stamped only the first time; the entity is persisted and the
        /// list republished even when it was already acknowledged.
        /// </summary>
        private void AcknowledgeAlarmHandler(SecurityAlarmListItemViewModel sender)
        {
            if (sender == null)
                return;

            lock (_alarmsLock)
            {
                if (sender.Alarm.Acknowledged == DateTime.MinValue)
                {
                    sender.Alarm.Acknowledged = DateTime.Now;
                    sender.Acknowledged = sender.Alarm.Acknowledged;
                }
                _entityClient.UpdateEntity(sender.Alarm, "Alarms");
            }

            sender.AcknowledgeAlarm -= AcknowledgeAlarmHandler;

            if (SelectedAlarm == sender)
                SelectedAlarm = null;

            SendAlarmList();
        }

        /// <summary>
        /// For example, after track 3999 is created the counter reaches 4000 and is reset, so the
        /// next track is 1 again.
        /// </summary>
        private void AddTracks()
        {
            var item = new TrackListItemViewModel(_di, Radars, _nextTrackId);
            _nextTrackId++;
            if (_nextTrackId >= 4000)
            {
                _nextTrackId = 1;
            }

            ActiveTracks.Add(item);
            SelectedTrack = item;
            item.RemoveTrack += RemoveTrackHandler;
        }

        /// <summary>
        /// Removes the track from view and detaches its event. It then sets the item's own sighting
        /// to Closed and publishes a one-item list with a clone of it, so receivers learn that the
        /// track ended.
        /// </summary>
        private void RemoveTrackHandler(TrackListItemViewModel sender)
        {
            if (sender == null)
                return;

            lock (_tracksLock)
            {
                ActiveTracks.Remove(sender);
            }

            sender.RemoveTrack -= RemoveTrackHandler;

            // Close track sighting
            sender.Sighting.Status = SightingStatus.Closed;
            _pubsubManager.Publish(new TrackSightings { Items = { (TrackSighting)sender.Sighting.Clone() } });

            if (SelectedTrack == sender)
                SelectedTrack = null;
        }

        #endregion

        #region public properties

        /// <summary>
        /// No equality check here: assigning false again still pushes false to every alarm, which
        /// is how the reset code clears individual ticks.
        /// </summary>
        public bool SelectAllForClear
        {
            get => _selectAllForClear;
            set
            {
                _selectAllForClear = value;
                foreach (var alarm in ActiveAlarms)
                {
                    alarm.SelectForClear = _selectAllForClear;
                }
                NotifyPropertyChanged(nameof(SelectAllForClear));
            }
        }

        /// <summary>
        /// Guarded by an equality check, so assigning the same value doesn't touch the individual
        /// track ticks.
        /// </summary>
        public bool SelectAllTracksForClear
        {
            get => _selectAllTracksForClear;
            set
            {
                if (_selectAllTracksForClear == value)
                    return;

                _selectAllTracksForClear = value;
                foreach (var track in ActiveTracks)
                {
                    track.SelectForClear = _selectAllTracksForClear;
                }

                NotifyPropertyChanged(nameof(SelectAllTracksForClear));
            }
        }

        /// <summary>
        /// Ticks or unticks every rule; SendTracksList reads the ticks to build rule-break entries.
        /// </summary>
        public bool SelectAllRulesForClear
        {
            get => _selectAllRulesForClear;
            set
            {
                if (_selectAllRulesForClear == value)
                    return;

                _selectAllRulesForClear = value;
                foreach (var track in Rules)
                {
                    track.IsSelected = _selectAllRulesForClear;
                }

                NotifyPropertyChanged(nameof(SelectAllRulesForClear));
            }
        }

        public ObservableCollection<SecurityAlarmListItemViewModel> ActiveAlarms { get; }
        public ObservableCollection<TrackListItemViewModel> ActiveTracks { get; }

        public SecurityAlarmListItemViewModel SelectedAlarm
        {
            get => _selectedAlarm;
            set
            {
                if (_selectedAlarm == value)
                    return;
                _selectedAlarm = value;

                NotifyPropertyChanged(nameof(SelectedAlarm));
            }
        }

        public TrackListItemViewModel SelectedTrack
        {
            get => _selectedTrack;
            set
            {
                if (_selectedTrack == value)
                    return;
                _selectedTrack = value;

                NotifyPropertyChanged(nameof(SelectedTrack));
            }
        }

        /// <summary>
        /// Replacing the collection always drops SelectedRadar, even when the new collection holds
        /// the same radars.
        /// </summary>
        public ObservableCollection<SPxSecurityRadar> Radars
        {
            get => _radars;
            set
            {
                if (_radars == value)
                    return;
                _radars = value;

                NotifyPropertyChanged(nameof(Radars));
                SelectedRadar = null;
            }
        }

        /// <summary>
        /// Replacing the collection always drops SelectedCamera; SetDefaults then picks the first
        /// camera again.
        /// </summary>
        public ObservableCollection<Camera> Cameras
        {
            get => _cameras;
            set
            {
                if (_cameras == value)
                    return;
                _cameras = value;

                NotifyPropertyChanged(nameof(Cameras));
                SelectedCamera = null;
            }
        }

        public ObservableCollection<SelectableGuidViewModel> Rules { get; set; }
        
        public SPxSecurityRadar SelectedRadar
        {
            get => _selectedRadar;
            set
            {
                if (_selectedRadar == value)
                    return;
                _selectedRadar = value;

                NotifyPropertyChanged(nameof(SelectedRadar));
            }
        }

        public Camera SelectedCamera
        {
            get => _selectedCamera;
            set
            {
                if (_selectedCamera == value)
                    return;
                _selectedCamera = value;

                NotifyPropertyChanged(nameof(SelectedCamera));
            }
        }

        public int RelayId
        {
            get => _relayId;
            set
            {
                if (_relayId == value)
                    return;
                _relayId = value;

                NotifyPropertyChanged(nameof(RelayId));
            }
        }

        public CameraMovementType SelectedCameraMovementType
        {
            get => _selectedCameraMovementType;
            set
            {
                if (_selectedCameraMovementType == value)
                    return;
                _selectedCameraMovementType = value;

                NotifyPropertyChanged(nameof(SelectedCameraMovementType));
            }
        }

        /// <summary>
        /// Sent as the camera target's DisplayId; changes take effect on the next camera command.
        /// </summary>
        public string TrackId
        {
            get => _trackid;
            set
            {
                if (_trackid == value)
                    return;
                _trackid = value;

                NotifyPropertyChanged(nameof(TrackId));
            }
        }

        public Guid TrackUniqueId
        {
            get => _trackUniqueId;
            set
            {
                if (_trackUniqueId == value)
                    return;
                _trackUniqueId = value;

                NotifyPropertyChanged(nameof(TrackUniqueId));
            }
        }
        #endregion

        /// <summary>
        /// Maps to GoToTarget (Automatic) or CommandedRotation (Manual) in SendCameraMoveCommand.
        /// </summary>
        public enum CameraMovementType
        {
            Automatic,
            Manual
        }
    }
}
