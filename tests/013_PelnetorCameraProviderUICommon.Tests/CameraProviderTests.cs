/*
 * Runs the camera entity provider inside the Shell test double and checks what it hands back:
 * creation requests that it turns into wizard prompts, type details that build camera models from
 * creation parameters, and the camera wizard when the system service grants no camera licences.
 * Each test builds its own Shell, so its Prompted and Created lists start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.UI.Common.ViewModels;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Core;
using Pelnetor.Core.UI.Common.ViewModels;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Licensing;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Pelnetor.CameraProvider.UI.Common.Tests;

/// <summary>The entity provider's creation request and camera factory, and the camera wizard behind its licence gate.</summary>
public class CameraProviderTests
{
    [Fact]
    public void RequestEntityCreation_PromptsAWizardForRegisteredTypesOnly()
    {
        var shell = new Shell();
        var category = shell.Type(Camera.EntityType);

        shell.Provider.RequestEntityCreation(category);
        shell.Provider.RequestEntityCreation(shell.Type(GenericONVIF.EntityType));
        // A fresh id the provider never registered; it yields no prompt, which is why three
        // requests give two prompts below.
        shell.Provider.RequestEntityCreation(new EntityTypeDetails(Guid.NewGuid(), "CameraIcon", null, "Other", null, null, null,
            new CameraCreationParameters(), true, "Other", null, null, DocumentLinks.None, true, Camera.EntityType, false));

        Assert.Equal(2, shell.Prompted.Count);
        // The category request gets the CameraWizardViewModel that Shell registers under the
        // category id's string, holding the very details object that was passed in.
        Assert.Same(category, Assert.IsType<CameraWizardViewModel>(shell.Prompted[0]).EntityType);
        Assert.Equal(GenericONVIF.EntityType, Assert.IsType<WizardViewModelBase>(shell.Prompted[1]).EntityType.Id);
    }

    [Fact]
    public void CreateTypeDetails_CreatesTheCameraAtItsPositionWithAHomePosition()
    {
        var details = new Shell().Type(GenericONVIF.EntityType);
        var parent = Guid.NewGuid();
        var position = new Vector3 { X = 100, Y = 200, Z = 5 };

        var camera = Assert.IsType<GenericONVIF>(details.GetNewItem(new CameraCreationParameters { Name = "Gate", ParentId = parent, Position = position }));

        // Only the category details have CanCreateNew set true; model details keep false and carry
        // the category as their CategoryId.
        Assert.Equal(("Generic ONVIF", Camera.EntityType, false), (details.Name, details.CategoryId, details.CanCreateNew));
        Assert.Equal(("Gate", parent), (camera.Name, camera.ParentId));
        // The camera holds its own Vector3 with equal coordinates, not the instance from the
        // parameters.
        Assert.NotSame(position, camera.Position);
        Assert.Equal((100d, 200d, 5d), (camera.Position.X, camera.Position.Y, camera.Position.Z));
        // The expected home point is the position moved 20 along heading 45, worked out with the
        // same extension method.
        var home = position.FromHeadingAndDistance(45, 20);
        Assert.Equal((home.X, home.Y, home.Z), (camera.HomePosition.X, camera.HomePosition.Y, camera.HomePosition.Z));
        // Null parameters are not guarded: the model details throw NullReferenceException.
        Assert.Throws<NullReferenceException>(() => details.GetNewItem(null));
    }

    [Fact]
    public void Wizard_WithNoValidLicence_AddsNoCamera()
    {
        // An unsigned licence that lists cameras: the system service reports no camera licences.
        var licence = new Licence { LicensableItems = new List<LicensableItem> { new LicensableItem { Id = ApplicationTypes.Cameras, LicenceCount = 10 } } };
        var shell = new Shell(licence);
        // The shell's GetUnboundEntities returns this group to any caller asking for
        // CameraGroupViewModel.
        shell.Unbound.Add(new CameraGroupViewModel { Id = Guid.NewGuid() });

        shell.Provider.RequestEntityCreation(shell.Type(Camera.EntityType));
        var wizard = Assert.IsType<CameraWizardViewModel>(Assert.Single(shell.Prompted));
        wizard.SelectedCamera = shell.Type(GenericONVIF.EntityType);

        // With no licence granted, the wizard has no manufacturer list and its OK command is
        // disabled; executing it regardless creates no entity.
        Assert.False(wizard.CameraLicencesAvailable);
        Assert.Null(wizard.Manufacturers);
        Assert.False(wizard.OkCommand.CanExecute(null));
        wizard.OkCommand.Execute(null);
        Assert.Empty(shell.Created);
    }
}
