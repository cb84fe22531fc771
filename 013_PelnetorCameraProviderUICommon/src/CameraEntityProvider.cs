/*
 * Base for plugins that expose camera types: the constructor registers the UI layer dependency,
 * theme, icon and language resources, and subclasses describe each camera type with
 * CreateTypeDetails. The returned details route entity lookup to EntityManager and new-entity
 * creation to CreateCamera, while RequestEntityCreation opens a wizard dialog for a known type.
 */
using System;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.UI.Common.ViewModels;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Pelnetor.CameraProvider.UI.Common
{
    public abstract class CameraEntityProvider : EntityProviderCore
    {
        protected CameraEntityProvider(IDependencyInjector di) : base(di)
        {
            // The UI layer is added as a dependant type before any resources are loaded.
            DependantTypes.Add(typeof(SDK.Common.Core.UiLayer));

            ResourceManager.LoadResourceFromAssembly("/Pelnetor.CameraProvider.UI.Common;component/Resources/Themes/PluginTheme.xaml");
            ResourceManager.LoadResourceFromAssembly("/Pelnetor.CameraProvider.UI.Common;component/Resources/Icons/Icons.xaml");

            // "Default" maps to the English file; each file is looked up in the assembly that
            // holds CameraEntityProvider, not in the subclass's assembly.
            ResourceManager.RegisterLanguageResource("Default", "Resources.Languages.English.xml", typeof(CameraEntityProvider));
            ResourceManager.RegisterLanguageResource("Chinese", "Resources.Languages.Chinese.xml", typeof(CameraEntityProvider));
            ResourceManager.RegisterLanguageResource("Dutch", "Resources.Languages.Dutch.xml", typeof(CameraEntityProvider));
            ResourceManager.RegisterLanguageResource("French", "Resources.Languages.French.xml", typeof(CameraEntityProvider));
        }

        public override void RequestEntityCreation(IEntityTypeDetails entityDetails)
        {
            // Ids that are not in EntityTypes are ignored silently, and no dialog opens.
            if (!EntityTypes.ContainsKey(entityDetails.Id))
                return;

            // A dialog view model registered under the type id's string takes priority; otherwise
            // the generic WizardViewModelBase is used, and EntityType must be set before it is
            // prompted.
            var model = Di.Resolve<IWizardDialogViewModel>(entityDetails.Id.ToString()) ??
                        new WizardViewModelBase(Di);
            model.EntityType = entityDetails;
            CoreOperations.Prompt(model);
        }

        protected virtual T CreateCamera<T>(CameraCreationParameters parameters) where T : class, ICamera, new()
        {
            // Position and HomePosition each take their own clone of parameters.Position, so the
            // camera never shares a Vector3 with the parameters or between its two properties.
            // Parameters and Position must be non-null.
            var cam = new T
            {
                ParentId = parameters.ParentId,
                Name = parameters.Name,
                Position = parameters.Position.Clone() as SDK.Common.Core.Vector3,
                HomePosition = (parameters.Position.Clone() as SDK.Common.Core.Vector3).FromHeadingAndDistance(45, 20)
            };
            return cam;
        }

        protected EntityTypeDetails CreateTypeDetails<T>(Guid entityType, string cameraName, string viewUrl = "/GenericONVIFView") where T : class, ICamera, new()
        {
            // The lambdas defer work to call time: lookups go through EntityManager for T, and
            // createNew casts its input to CameraCreationParameters before calling CreateCamera.
            // The default creation parameters carry only the camera name.
            return new EntityTypeDetails(
                entityType,
                "CameraIcon",
                new Uri(viewUrl, UriKind.Relative),
                cameraName,
                createEntity: id => EntityManager.GetEntityModel<T>(id),
                createCollection: () => EntityManager.GetEntityModels<T>(entityType),
                createNew: parameters => CreateCamera<T>(parameters as CameraCreationParameters),
                creationParameters: new CameraCreationParameters { Name = cameraName },
                true,
                cameraName,
                null,
                null,
                DocumentLinks.None,
                true,
                Camera.EntityType,
                true);
        }
    }
}
