/*
 * Checks the publish/subscribe bus, which delivers each published object to the subscribers of its
 * type, and LocalSettingsManager, which saves and loads a settings class as a file in a folder and
 * falls back to the class defaults when the file is missing or unreadable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J3 the pub/sub bus, J20 local settings files.</summary>
public class BusAndSettingsTests
{
    public class Settings
    {
        public string Server { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 6317;
    }

    [Fact]
    public void Bus_DeliversByPayloadType_UntilUnsubscribed()
    {
        var bus = new PubSubManager();
        var strings = new List<string>();
        var lists = new List<List<int>>();
        // Kept in a variable so Unsubscribe gets the same delegate instance that was subscribed.
        Action<string> onString = strings.Add;
        bus.Subscribe(onString, true);
        bus.Subscribe<List<int>>(lists.Add, true);

        bus.Publish("one");
        bus.Publish(new List<int> { 1 });
        // The null string must not reach the subscriber, since strings ends up holding only "one".
        bus.Publish<string>(null);
        bus.Unsubscribe(onString);
        bus.Publish("two");

        Assert.Equal(new[] { "one" }, strings);
        Assert.Single(lists);
    }

    [Fact]
    public void LocalSettings_SaveAndLoad_AndFallBackToDefaults()
    {
        var dir = Directory.CreateTempSubdirectory("settings").FullName;
        var logger = new TestLogger();
        var manager = new LocalSettingsManager<Settings>(logger, typeof(Settings), "test.xml", dir);
        // With no file yet, Load still succeeds and marks the settings as new.
        Assert.True(manager.Load());
        Assert.True(manager.IsNew);

        manager.Settings.Port = 7000;
        Assert.True(manager.Save());
        var reloaded = new LocalSettingsManager<Settings>(logger, typeof(Settings), "test.xml", dir);
        Assert.True(reloaded.Load());
        Assert.False(reloaded.IsNew);
        Assert.Equal(7000, reloaded.Settings.Port);

        // The XML is cut off and Port is not a number, so Load still returns true but falls back
        // to the defaults (Port 6317) with IsNew set.
        File.WriteAllText(Path.Combine(dir, "broken.xml"), "<Settings><Port>x</Port>");
        Assert.True(reloaded.Load("broken.xml"));
        Assert.True(reloaded.IsNew);
        Assert.Equal(6317, reloaded.Settings.Port);
        Directory.Delete(dir, true);
    }
}
