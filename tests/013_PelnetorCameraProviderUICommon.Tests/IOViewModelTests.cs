/*
 * Builds an ONVIF settings view model from the Shell container and drives it through the shared
 * message bus and its control target. It checks the token lists and which validations stay active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.UI.Common.ViewModels;
using Pelnetor.Core.UI.Common.ViewModels;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.SDK.UI.Common.Core;

namespace Pelnetor.CameraProvider.UI.Common.Tests;

public sealed class OnvifSettings : ONVIFIOViewModel<IONVIFIO>
{
    public OnvifSettings(IDependencyInjector di) : base(di) { }
}

/// <summary>The camera driver settings screens: the ONVIF token lists and control target, and field validation.</summary>
public class IOViewModelTests
{
    /// <summary>
    /// Same helper as in the validation tests, with the view model first; no property name means
    /// every property is checked.
    /// </summary>
    private static string[] Errors(object viewModel, ICollection<string> disabled, string property = null) =>
        new PropertyManager(disabled).GetValidationErrors(viewModel, property).ToArray();

    [Fact]
    public void Onvif_RefillsTokensFromCameraDetailsAndKeepsOfferedSelections()
    {
        var di = new Shell().Di;
        var bus = di.Resolve<IPubSubManager>();
        var settings = new OnvifSettings(di) { Id = Guid.NewGuid(), SelectedMediaProfileToken = "main", SelectedSlaveMediaProfileToken = "sub" };

        // The lists are asserted straight after Publish, so the view model has handled the command
        // by then; both lists are filled from the one token list.
        bus.Publish(new CameraDetailsCommand { CameraId = settings.Id, MediaProfileTokens = new List<string> { "main", "sub", "third" } });
        Assert.Equal(new[] { "main", "sub", "third" }, settings.MediaProfileTokens);
        Assert.Equal(new[] { "main", "sub", "third" }, settings.SlaveMediaProfileTokens);
        Assert.Equal(("main", "sub"), (settings.SelectedMediaProfileToken, settings.SelectedSlaveMediaProfileToken));

        // A command for another camera id is ignored, so its 'other' token never appears.
        bus.Publish(new CameraDetailsCommand { CameraId = Guid.NewGuid(), MediaProfileTokens = new List<string> { "other" } });
        bus.Publish(new CameraDetailsCommand { CameraId = settings.Id, MediaProfileTokens = new List<string> { "main" } });
        Assert.Equal(new[] { "main" }, settings.MediaProfileTokens);
        // When the refill no longer offers 'sub', the slave selection is cleared to null, while
        // the stored MediaProfileToken and SlaveMediaProfileToken keep 'main' and 'sub'.
        Assert.Equal(("main", null), (settings.SelectedMediaProfileToken, settings.SelectedSlaveMediaProfileToken));
        Assert.Equal(("main", "sub"), (settings.MediaProfileToken, settings.SlaveMediaProfileToken));
    }

    [Fact]
    public void Onvif_ControlTargetSwitchesBetweenAddressAndExternalIdValidation()
    {
        var settings = new OnvifSettings(new Shell().Di);

        settings.SelectedControlTarget = new ControlTargetViewModel { IsDirect = true };
        // A direct target needs the address, left empty here; an indirect one needs ExternalId
        // instead; with no target and an address set, nothing is reported.
        Assert.Equal(new[] { "IPAddressValidation" }, Errors(settings, settings.DisabledValidations));

        settings.SelectedControlTarget = new ControlTargetViewModel { IsDirect = false };
        Assert.Equal(new[] { "ExternalId" }, Errors(settings, settings.DisabledValidations));

        settings.SelectedControlTarget = null;
        settings.IPAddress = "127.0.0.1";
        Assert.Empty(Errors(settings, settings.DisabledValidations));
    }
}
