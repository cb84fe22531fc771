using System;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Core.Models;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Messaging.Messages;
using Simulator.System.Plugin;

namespace Simulator.Plugins.Tests;

public class SystemSimulatorTests : IDisposable
{
    private readonly PluginHost _host = new PluginHost();
    private readonly SystemSettings _settings = new SystemSettings { Id = SystemSettings.DefaultSettingsId };
    private readonly PluginViewModel _vm;

    public SystemSimulatorTests()
    {
        _settings.SystemProfiles.Add(new SystemProfile { UserId = 1, Name = "Day" });
        _settings.SystemProfiles.Add(new SystemProfile { UserId = 2, Name = "Night" });
        _settings.CurrentProfileId = _settings.SystemProfiles[0].Id;
        // The settings are stored before the plug-in loads, so the load finds the profiles and the
        // current one, Day.
        _host.Entities.InsertEntity(_settings);
        _vm = _host.Simulator<PluginViewModel>(SystemModuleType.XSeries);
    }

    [Fact]
    public void Load_ListsTheProfilesAndSeedsTheAreas()
    {
        Assert.Equal(new[] { "Day", "Night" }, _vm.Profiles.AllItems.Select(p => p.Value.Name));
        Assert.Equal("Day", _vm.SelectedSystemProfile.Value.Name);
        // Ordered by UserId to pair each area with its seeded type and disarm mode.
        var stored = _host.Entities.GetEntities<Area>(Area.EntityType).OrderBy(a => a.UserId).ToList();
        Assert.Equal(new[] { AreaTypes.Home, AreaTypes.SecondFloor, AreaTypes.Floor, AreaTypes.Vault }, stored.Select(a => a.Type));
        Assert.Equal(new[] { DisarmModes.Convenient, DisarmModes.Silent, DisarmModes.Proximity, DisarmModes.Convenient }, stored.Select(a => a.DisarmMode));
        Assert.Equal(new[] { "Area 0", "Area 1", "Area 2", "Area 3" }, _vm.Areas.Select(a => a.Name));
    }

    [Fact]
    public void SetSystemProfile_SendsThePickedProfile()
    {
        var changes = _host.Record<ChangeSystemProfile>();
        // With no profile picked, the command is closed.
        Assert.False(_vm.SetSystemProfile.CanExecute(null));

        // Selection is single: picking Night unselects Day.
        _vm.Profiles[1].IsSelected = true;
        Assert.False(_vm.Profiles[0].IsSelected);
        _vm.SetSystemProfile.Execute(null);
        Assert.Equal(_settings.SystemProfiles[1].Id, Assert.Single(changes).SystemProfileId);
        Assert.Equal("Night", _vm.SelectedSystemProfile.Value.Name);
    }

    [Fact]
    public void SetEnabledState_TogglesTheSelectedArea()
    {
        var area = (Area)_vm.Areas[2];
        _vm.SelectedArea = area;
        // Area 2 starts enabled, so one toggle disables it both in the store and in the list.
        _vm.SetEnabledState.Execute(null);
        Assert.False(_host.Entities.GetEntity<Area>(area.Id).Enabled);
        Assert.False(_vm.Areas.Single(a => a.Id == area.Id).Enabled);
    }

    [Fact]
    public void EntityUpdates_ReloadTheAreasAndProfiles()
    {
        _host.Entities.InsertEntity(DefaultData.GenereateArea(10, AreaTypes.Alarm, DisarmModes.Auto));
        // The names are ordered as strings, so "Area 10" falls between "Area 1" and "Area 2".
        Assert.Equal(new[] { "Area 0", "Area 1", "Area 10", "Area 2", "Area 3" }, _vm.Areas.Select(a => a.Name));

        _settings.SystemProfiles.Add(new SystemProfile { UserId = 3, Name = "Holiday" });
        _settings.CurrentProfileId = _settings.SystemProfiles[2].Id;
        // Updating the settings reloads the profiles, and the selection follows CurrentProfileId.
        _host.Entities.UpdateEntity(_settings);
        Assert.Equal(3, _vm.Profiles.Count);
        Assert.Equal("Holiday", _vm.SelectedSystemProfile.Value.Name);
    }

    public void Dispose() => _host.Dispose();
}
