/*
 * Checks that Clone gives UserSettings separate collections: changing the clone's ActiveLayers,
 * TrackThreatFilter and DefaultSortOrders must leave the original's defaults as they were.
 */
using System;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Tests;

public class UserSettingsTests
{
    [Fact]
    public void EditingAClone_LeavesTheOriginalUnchanged()
    {
        var original = new UserSettings();
        var clone = (UserSettings)original.Clone();
        clone.ActiveLayers.Add(Guid.NewGuid());
        clone.TrackThreatFilter.Clear();
        clone.DefaultSortOrders["Tracks"] = "Id";

        // The defaults relied on here are one active layer, a non-empty threat filter and no sort
        // orders.
        Assert.Single(original.ActiveLayers);
        Assert.NotEmpty(original.TrackThreatFilter);
        Assert.Empty(original.DefaultSortOrders);
    }
}
