using System;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Interfaces.Tests;

public class ProductAttributesUtilityTests
{
    [Fact]
    public void ProductIdentity_IsTheSecurityProduct()
    {
        Assert.Equal(ProductModes.Security, ProductAttributesUtility.ProductMode);
        // The mode's name is printed (e.g. the simulator's settings folder), so its aliases must not show.
        Assert.Equal("Security", ProductAttributesUtility.ProductMode.ToString());
        Assert.Equal("AdvanceGuard®", ProductAttributesUtility.ProductName);
        // The interfaces assembly carries no TrackerVersion attribute.
        Assert.Equal(new Version(0, 0, 0, 0), ProductAttributesUtility.TrackerVersion);
        Assert.False(ProductAttributesUtility.IsOem);
    }
}
