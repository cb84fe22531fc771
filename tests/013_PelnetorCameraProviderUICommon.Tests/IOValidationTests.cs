/*
 * Gives two generic camera I/O settings view models concrete closed types so they can be built
 * from the Shell container. It then reads their validation errors through a PropertyManager that
 * leaves out each view model's DisabledValidations.
 */
using System.Collections.Generic;
using System.Linq;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.UI.Common.ViewModels;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Core;

namespace Pelnetor.CameraProvider.UI.Common.Tests;

public sealed class AxisSettings : AxisIOViewModel<IAxisIO>
{
    public AxisSettings(IDependencyInjector di) : base(di) { }
}

public sealed class VipxSettings : VIPXIOViewModel<IVIPXIO>
{
    public VipxSettings(IDependencyInjector di) : base(di) { }
}

/// <summary>The Pelco-D based settings screens validate their fields through their attributes.</summary>
public class IOValidationTests
{
    /// <summary>
    /// With no property name, the errors of the whole view model are returned; as the assertions
    /// show, each entry is a property or validation name.
    /// </summary>
    private static string[] Errors(ICollection<string> disabled, object viewModel, string property = null) =>
        new PropertyManager(disabled).GetValidationErrors(viewModel, property).ToArray();

    [Fact]
    public void AxisAndVipx_RefuseEmptyAddressOrUrlAndNumbersOutOfRange()
    {
        var di = new Shell().Di;
        var axis = new AxisSettings(di) { IPAddress = "", Port = 80, ExternalId = "cam-1" };
        // An empty address fails two separate checks, both reported as IPAddress; an unset
        // CameraId fails its range.
        Assert.Equal(new[] { "IPAddress", "IPAddress" }, Errors(axis.DisabledValidations, axis, nameof(axis.IPAddress)));
        Assert.Equal(new[] { "Port" }, Errors(axis.DisabledValidations, axis, nameof(axis.Port)));
        Assert.Equal(new[] { "RangeValidation" }, Errors(axis.DisabledValidations, axis, nameof(axis.CameraId)));
        axis.IPAddress = "127.0.0.1";
        axis.Port = 8080;
        axis.CameraId = 1;
        Assert.Empty(Errors(axis.DisabledValidations, axis));

        var vipx = new VipxSettings(di) { ExternalId = "cam-2", CameraId = 2 };
        // Sorted, because the order of errors across properties is not what is being checked.
        Assert.Equal(new[] { "RangeValidation", "URL" }, Errors(vipx.DisabledValidations, vipx).OrderBy(e => e, System.StringComparer.Ordinal));
        vipx.URL = "http://127.0.0.1/";
        vipx.VideoChannel = 64;
        Assert.Empty(Errors(vipx.DisabledValidations, vipx));
    }
}
