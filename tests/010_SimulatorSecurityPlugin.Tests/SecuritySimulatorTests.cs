using System;
using System.Linq;
using System.Windows;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Security.Common.Core;
using Pelnetor.Core.SPx.Common.Models;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Messaging.Messages;
using Simulator.Security.Plugin;
using Simulator.Security.Plugin.ViewModels;

namespace Simulator.Plugins.Tests;

public class SecuritySimulatorTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own folder, store and bus.
    /// </summary>
    private readonly PluginHost _host = new PluginHost();
    private readonly PluginViewModel _vm;

    public SecuritySimulatorTests()
    {
        _vm = _host.Simulator<PluginViewModel>(SystemModuleType.Simulation);
    }

    [Fact]
    public void Load_SeedsAnEmptyStoreWithRadarsAndCameras()
    {
        var plugin = _host.Di.Resolve<PluginCore>();
        Assert.Equal("Security Simulator", plugin.Name);
        Assert.Same(_vm, plugin.PluginUIViewModel);
        // Five radars are seeded into an empty store. Sorted by name because store order is not
        // part of the rule.
        Assert.Equal(new[] { "Radar 1", "Radar 2", "Radar 3", "Radar 4", "Radar 5" }, _host.Entities.GetEntities<SPxSecurityRadar>(SPxSecurityRadar.EntityType).Select(r => r.Name).OrderBy(n => n));
        Assert.Equal(500, _vm.Radars[1].Position.Y);
        Assert.Equal(3, _host.Entities.GetEntities<Camera>(Camera.EntityType).Count());
        Assert.Same(_vm.Cameras[0], _vm.SelectedCamera);
    }

    [Fact]
    public void Alarms_AreAddedSentClearedAcknowledgedAndDeleted()
    {
        // Recording starts before Add, so the empty list proves that adding publishes nothing
        // while the alarm is stored at once.
        var lists = _host.Record<AlarmList>();
        _vm.AddAlarmsCommand.Execute(null);
        Assert.Empty(lists);
        Assert.Single(_host.Documents("Alarms"));
        var row = Assert.Single(_vm.ActiveAlarms);
        // New alarms are raised against the first radar.
        Assert.Equal(_vm.Radars[0].UserId, row.Alarm.SensorUserId);

        _vm.SendAlarmsCommand.Execute(null);
        var sent = (SecurityAlarm)Assert.Single(Assert.Single(lists).Alarms);
        Assert.Equal(("Test Alarm - 1", AlarmType.Test, true), (sent.Description, sent.AlarmType, sent.Active));

        // Sent and still active: only Clear is open.
        row.SelectForClear = true;
        Assert.True(_vm.ClearAlarmsCommand.CanExecute(null));
        Assert.False(_vm.AcknowledgeAlarmsCommand.CanExecute(null));
        // Clear publishes a second list with the alarm inactive and writes Active false to the
        // store.
        _vm.ClearAlarmsCommand.Execute(null);
        Assert.False(lists[1].Alarms.Single().Active);
        Assert.False(_host.Documents("Alarms").Single()["Active"].AsBoolean);

        row.SelectForClear = true;
        // A cleared alarm cannot be cleared again; only Acknowledge is open.
        Assert.False(_vm.ClearAlarmsCommand.CanExecute(null));
        _vm.AcknowledgeAlarmsCommand.Execute(null);
        Assert.True(lists[2].Alarms.Single().IsAcknowledged);

        row.SelectForClear = true;
        // Delete only drops the row: nothing more is published, and the stored document stays.
        _vm.DeleteAlarmsCommand.Execute(null);
        Assert.Empty(_vm.ActiveAlarms);
        Assert.Equal(3, lists.Count);
        Assert.Single(_host.Documents("Alarms"));
    }

    [Fact]
    public void AlarmUpdate_FromAClientAcknowledgesTheListedAlarm()
    {
        var lists = _host.Record<AlarmList>();
        _vm.AddAlarmsCommand.Execute(null);
        _vm.SendAlarmsCommand.Execute(null);

        // An update for an alarm that is not listed publishes nothing.
        _host.Bus.Publish(new AlarmUpdate { Alarm = new SecurityAlarm(), Username = "nobody" });
        Assert.Single(lists);

        // An update for the sent alarm publishes an acknowledged list, stores the notes, and asks
        // for exactly one requery.
        _host.Bus.Publish(new AlarmUpdate { Alarm = lists[0].Alarms[0], AcknowledgmentNotes = "checked", Username = "operator" });
        Assert.Equal("operator", lists[1].Alarms.Single().AcknowledgedByUser);
        Assert.Equal("checked", _host.Documents("Alarms").Single()["AcknowledgmentNotes"].AsString);
        Assert.Equal(1, _host.Requeries);
    }

    [Fact]
    public void Tracks_AreSentWithTheSelectedRulesAndClosedWhenCleared()
    {
        var sightings = _host.Record<TrackSightings>();
        _vm.AddAlarmsCommand.Execute(null);
        // Selected only so the end of the test can show that clearing tracks leaves this selection
        // alone.
        _vm.ActiveAlarms[0].SelectForClear = true;
        _vm.AddTracksCommand.Execute(null);
        _vm.AddTracksCommand.Execute(null);
        // Adding tracks publishes nothing until they are sent.
        Assert.Empty(sightings);

        _vm.Rules[1].IsSelected = true;
        _vm.SendTracksCommand.Execute(null);
        var sent = Assert.Single(sightings).Items;
        // Two adds give track ids 1 and 2.
        Assert.Equal(new[] { 1, 2 }, sent.Select(s => s.TrackId));
        Assert.All(sent, s => Assert.Equal((ClassificationTypes.Bird, SightingStatus.Missed, _vm.Radars[0].Id), (s.ClassificationType, s.Status, s.SenderId)));
        var rule = Assert.Single(sent[0].GetData<SecurityData>().RuleBreakCountInfo);
        Assert.Equal(_vm.Rules[1].Id, rule.Key);
        Assert.True(rule.Value.AlarmActive);

        _vm.ActiveTracks[0].SelectForClear = true;
        _vm.ClearTracksCommand.Execute(null);
        // Clearing publishes only the cleared track, marked Closed, and the other track stays
        // active.
        var closed = Assert.Single(sightings[1].Items);
        Assert.Equal((1, SightingStatus.Closed), (closed.TrackId, closed.Status));
        Assert.Equal(2, Assert.Single(_vm.ActiveTracks).TrackId);
        // Clearing tracks leaves the alarm selection alone.
        Assert.True(_vm.ActiveAlarms[0].SelectForClear);
    }

    [Fact]
    public void ConfigureRadars_TakesTheCountFromThePromptAndReplacesTheRadars()
    {
        int? offered = null;
        // Records the count offered (the current 5) and answers 2.
        _host.Fill = dialog => { offered = ((RadarCountInputViewModel)dialog).RadarCount; ((RadarCountInputViewModel)dialog).RadarCount = 2; };
        // The alarm is added before recording, so only the reload's publication is captured.
        _vm.AddAlarmsCommand.Execute(null);
        var lists = _host.Record<AlarmList>();

        _vm.ConfigureRadarsCommand.Execute(null);
        Assert.Equal(5, offered);
        Assert.Equal(new[] { "Radar 1", "Radar 2" }, _vm.Radars.Select(r => r.Name));
        Assert.Equal(2, _host.Entities.GetEntities<SPxSecurityRadar>(SPxSecurityRadar.EntityType).Count());
        // The reload closes the alarms raised against the old radars, one list per alarm.
        Assert.True(_vm.ActiveAlarms[0].Cleared);
        Assert.Single(lists);

        // After Cancel the stored radars stay at two.
        _host.Button = MessageBoxResult.Cancel;
        _vm.ConfigureRadarsCommand.Execute(null);
        Assert.Equal(2, _host.Entities.GetEntities<SPxSecurityRadar>(SPxSecurityRadar.EntityType).Count());
    }

    [Fact]
    public void RadarUpdates_ReloadTheRadarsOnce()
    {
        _vm.AddAlarmsCommand.Execute(null);
        var lists = _host.Record<AlarmList>();

        // Inserting straight into the store, with no command, is enough to reload the view model:
        // six radars, the old alarm cleared, one list.
        _host.Entities.InsertEntity(DefaultData.GenerateRadar(6));
        Assert.Equal(6, _vm.Radars.Count);
        Assert.True(_vm.ActiveAlarms[0].Cleared);
        Assert.Single(lists);
    }

    [Fact]
    public void SendCamera_PublishesTheAimOfTheSelectedCamera()
    {
        var commands = _host.Record<CameraPositionUpdatedCommand>();
        _vm.SelectedCameraMovementType = PluginViewModel.CameraMovementType.Manual;
        _vm.TrackId = "7";
        _vm.SendCameraCommand.Execute(null);
        var command = Assert.Single(commands);
        var camera = _vm.Cameras[0];
        Assert.Equal((camera.Id, 1L, camera.ExternalId, CoreMessageTypes.CommandedRotation), (command.CameraId, command.CameraUserId, command.CameraExternalId, command.CommandType));
        Assert.Equal((20.0, 15.0), (command.Target.X, command.Target.Y));
        // The display id is the typed TrackId, and the target id is the view model's
        // TrackUniqueId.
        Assert.Equal(("7", _vm.TrackUniqueId), (command.CameraTarget.DisplayId, command.CameraTarget.TargetId));

        // Automatic movement sends GoToTarget where Manual sent CommandedRotation.
        _vm.SelectedCameraMovementType = PluginViewModel.CameraMovementType.Automatic;
        _vm.SendCameraCommand.Execute(null);
        Assert.Equal(CoreMessageTypes.GoToTarget, commands[1].CommandType);

        // With no camera selected nothing is published, so the count stays 2.
        _vm.SelectedCamera = null;
        _vm.SendCameraCommand.Execute(null);
        Assert.Equal(2, commands.Count);
    }

    public void Dispose() => _host.Dispose();
}
