/*
 * Plays the host's entity manager and core operations for the camera provider tests. The
 * constructor registers the shell itself, a resource manager, a system-service client holding the
 * given licence and the camera wizard in one container, builds it, then creates TestCameraProvider
 * from it and copies the provider's type details. Prompt and CreateNewEntityViewModel record what
 * they receive in Prompted and Created, so tests read back what the provider asked for. New entity
 * models come from the matching type details' GetNewItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.HIKVision;
using Pelnetor.CameraProvider.Common.Honeywell;
using Pelnetor.CameraProvider.UI.Common.ViewModels;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Core;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Licensing;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Messaging.WebSockets;
using Pelnetor.SDK.Messaging.WebSockets.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;
using Providers = Pelnetor.CameraProvider.Common.CameraProvider;

namespace Pelnetor.CameraProvider.UI.Common.Tests;

/// <summary>
/// Test double of the client shell, which is not in the repo: its entity manager and its prompt.
/// The shell's types are the provider's; a new entity is the type's own GetNewItem.
/// </summary>
public sealed class Shell : IEntityManager, ICoreOperations
{
    /// <summary>
    /// Filled once in the constructor; types the provider adds later are not seen here.
    /// </summary>
    public readonly List<IEntityTypeDetails> Types = new();
    public readonly List<object> Unbound = new();
    public readonly List<object> Prompted = new();
    public readonly List<NewEntity> Created = new();
    public readonly DependencyInjectorImmutable Di;
    public readonly TestCameraProvider Provider;

    /// <param name="licence">The licence the system service holds (none by default): the wizard runs behind its gate.</param>
    public Shell(Licence licence = null)
    {
        Di = new DependencyInjectorImmutable(typeof(Shell), new ConsoleLogger(), new PubSubManager());
        Di.RegisterInstance<IEntityManager>(this);
        Di.RegisterInstance<ICoreOperations>(this);
        Di.RegisterInstance<IResourceManager>(new ResourceManager());
        // Null unless a test passes a licence.
        Di.RegisterInstance<IWsSystemServiceClient>(new WsSystemServiceClient(licence, ApplicationTypes.Cameras));
        // Keyed by the camera category id as a string; CameraProviderTests shows a category
        // creation request coming back as this view model.
        Di.RegisterType<IWizardDialogViewModel, CameraWizardViewModel>(Camera.EntityType.ToString());
        Di.Build();
        Provider = new TestCameraProvider(Di);
        Types.AddRange(Provider.Types);
    }

    /// <summary>
    /// Single throws unless exactly one type has the id, so an unknown id fails the calling test.
    /// </summary>
    public IEntityTypeDetails Type(Guid id) => Types.Single(t => t.Id == id);

    public T GetEntityModel<T>(Guid id) => default;
    public IEnumerable<T> GetEntityModels<T>(Guid entityTypeId) => Enumerable.Empty<T>();
    public IEnumerable<T> GetUnboundEntities<T>() => Unbound.OfType<T>();
    public IEnumerable<IEntityTypeDetails> GetEntityTypes() => Types;

    public IEntityViewModel CreateNewEntityViewModel(Guid entityTypeId, IEntityCreationParameters parameters)
    {
        // The new model is built by the type details themselves, so the parameters reach
        // GetNewItem as given.
        var entity = new NewEntity { Model = Type(entityTypeId).GetNewItem(parameters) };
        Created.Add(entity);
        return entity;
    }

    public MessageBoxResult Prompt(object viewModel)
    {
        Prompted.Add(viewModel);
        // Always OK, as if the user accepted every dialog.
        return MessageBoxResult.OK;
    }

    public sealed class NewEntity : IEntityViewModel
    {
        public object Model;
        public bool IsNew { get; set; }
        public void BeginEdit() { }
        public void Select() { }
    }
}

/// <summary>A camera provider as a plug-in writes one: the camera category and three manufacturers' models.</summary>
public sealed class TestCameraProvider : CameraEntityProvider
{
    public TestCameraProvider(IDependencyInjector di) : base(di)
    {
        // Only this category entry is marked CanCreateNew.
        EntityTypes[Camera.EntityType] = new EntityTypeDetails(Camera.EntityType, "CameraIcon", null, "Camera", null, null, null,
            new CameraCreationParameters(), true, "Camera", null, null, DocumentLinks.None, true, Camera.EntityType, false) { CanCreateNew = true };
        Add<GenericONVIF>(GenericONVIF.EntityType, "Generic ONVIF");
        Add<FakeONVIF>(FakeONVIF.EntityType, "Fake ONVIF");
        Add<HIKDS2DF883615XAELWONVIF>(HIKDS2DF883615XAELWONVIF.EntityType, "DS-2DF8836");
        Add<HDZ302LIKONVIF>(HDZ302LIKONVIF.EntityType, "HDZ302LIK");
    }

    public IEnumerable<IEntityTypeDetails> Types => EntityTypes.Values;

    /// <summary>
    /// The new() constraint lets Add build a throwaway model just to read its Manufacturer, which
    /// the filter then compares against with ==. The indexer overwrites any earlier entry with the
    /// same id.
    /// </summary>
    private void Add<T>(Guid id, string name) where T : class, ICamera, new()
    {
        var details = CreateTypeDetails<T>(id, name);
        var manufacturer = new T().Manufacturer;
        details.Filter.AddFilter<string>(Providers.ManufacturerFilter, Providers.ManufacturerFilter, m => m == manufacturer, manufacturer);
        EntityTypes[id] = details;
    }
}
