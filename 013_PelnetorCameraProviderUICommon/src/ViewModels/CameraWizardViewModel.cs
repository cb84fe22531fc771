/*
 * Wizard for adding a camera. The constructor first checks the camera licence, then gathers camera
 * types, manufacturers and groups. Picking a manufacturer refills AvailableCameras, and picking a
 * camera switches Range and FieldOfView validation on or off. SaveNewEntity then builds creation
 * parameters from the chosen type, group and wizard values. When licences run out, the constructor
 * returns early, so the lists stay null and OkAvailable stays false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Core;
using Pelnetor.Core.UI.Common.Interfaces;
using Pelnetor.Core.UI.Common.ViewModels;
using Pelnetor.SDK.Common;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Licensing;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Messaging.WebSockets.Interfaces;
using Pelnetor.SDK.UI.Common.Attributes;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Pelnetor.CameraProvider.UI.Common.ViewModels
{
    public sealed class CameraWizardViewModel : WizardViewModelBase
    {
        /// <summary>
        /// The full list of camera entity types; AvailableCameras holds the subset that matches
        /// SelectedManufacturer.
        /// </summary>
        private readonly List<IEntityTypeDetails> _availableCameras;
        private IEntityTypeDetails _selectedCamera;
        private string _selectedManufacturer;
        private CameraGroupViewModel _selectedCameraGroup;
        private bool _cameraGroupSet;
        private bool _cameraLicencesAvailable;
        private double _range;
        private double _fieldOfView;

        public List<string> Manufacturers { get; }
        public ObservableRangeCollection<IEntityTypeDetails> AvailableCameras { get; set; }
        public List<CameraGroupViewModel> AvailableCameraGroups { get; set; }

        public IEntityTypeDetails SelectedCamera
        {
            get { return _selectedCamera; }
            set
            {
                if (_selectedCamera == value) return;

                _selectedCamera = value;

                // Range and FieldOfView get the type's defaults before their validations are
                // switched back on. For a null selection, or a type that doesn't need them, both
                // validations are disabled.
                if (_selectedCamera?.DefaultCreationParameters is CameraCreationParameters parameters && parameters.RequiresRangeFoV)
                {
                    Range = parameters.Range;
                    FieldOfView = parameters.FieldOfView;
                    DisabledValidations.Remove(nameof(Range));
                    DisabledValidations.Remove(nameof(FieldOfView));
                }
                else
                {
                    DisabledValidations.Add(nameof(Range));
                    DisabledValidations.Add(nameof(FieldOfView));
                }

                NotifyPropertyChanged();
            }
        }

        public string SelectedManufacturer
        {
            get { return _selectedManufacturer; }
            set
            {
                if (_selectedManufacturer == value) return;

                _selectedManufacturer = value;

                // The list is cleared and rebuilt, not patched, and ManufacturerFilter is passed
                // as both filter arguments. The matches are sorted by Name.
                AvailableCameras.Clear();
                AvailableCameras.AddRange(
                    _availableCameras.Where(t =>
                                                t.Filter.Filter(Pelnetor.CameraProvider.Common.CameraProvider.ManufacturerFilter,
                                                                Pelnetor.CameraProvider.Common.CameraProvider.ManufacturerFilter,
                                                                _selectedManufacturer))
                                     .OrderBy(t => t.Name));
                NotifyPropertyChanged();
            }
        }

        public CameraGroupViewModel SelectedCameraGroup
        {
            get { return _selectedCameraGroup; }
            set
            {
                if (_selectedCameraGroup == value) return;

                _selectedCameraGroup = value;
                NotifyPropertyChanged();
            }
        }

        public bool CameraGroupSet
        {
            get { return _cameraGroupSet; }
            set
            {
                if (_cameraGroupSet == value) return;

                _cameraGroupSet = value;
                NotifyPropertyChanged();
            }
        }

        public bool CameraLicencesAvailable
        {
            get { return _cameraLicencesAvailable; }
            set
            {
                if (_cameraLicencesAvailable == value) return;

                _cameraLicencesAvailable = value;
                NotifyPropertyChanged();
            }
        }

        [UserProperty(DoNotPopulate = true, DoNotSave = true), NumericValidation(2, 2000)]
        public double Range
        {
            get { return _range; }
            set
            {
                // double.Epsilon is the smallest positive double, so only an identical value skips
                // the notification.
                if (Math.Abs(_range - value) < double.Epsilon) return;

                _range = value;
                NotifyPropertyChanged();
            }
        }

        [UserProperty(DoNotPopulate = true, DoNotSave = true), NumericValidation(1, 180)]
        public double FieldOfView
        {
            get { return _fieldOfView; }
            set
            {
                if (Math.Abs(_fieldOfView - value) < double.Epsilon) return;

                _fieldOfView = value;
                NotifyPropertyChanged();
            }
        }

        public CameraWizardViewModel(IDependencyInjector di, uint pageCount = 0) : base(di, pageCount)
        {
            // This defaults to true, so creation stays allowed when no system client resolves or
            // the licence list has no Cameras entry. For example, a licence count of 10 with 10
            // unbound cameras sets it to false and ends construction.
            CameraLicencesAvailable = true;
            var licenceItems = Di.Resolve<IWsSystemServiceClient>()?.GetResponse<LicenceDetails>(CoreMessageTypes.QueryLicenceInformation);
            var current = EntityManager.GetUnboundEntities<ICameraViewModel>().Count();
            var licenceItem =
                licenceItems?.Items.FirstOrDefault(
                    l => l.Id == ApplicationTypes.Cameras);
            if (licenceItem != null &&
                current >= licenceItem.LicenceCount)
            {
                CameraLicencesAvailable = false;
                return;
            }

            // Only types in the camera category whose CanCreateNew is false are offered.
            _availableCameras = EntityManager.GetEntityTypes().Where(e => e.CategoryId == Camera.EntityType && !e.CanCreateNew).ToList();

            Manufacturers = _availableCameras.Select(t=>t.Filter.GetFilterKey(Pelnetor.CameraProvider.Common.CameraProvider.ManufacturerFilter, Pelnetor.CameraProvider.Common.CameraProvider.ManufacturerFilter)).Distinct().ToList();
            // Ordinal comparison is case-sensitive, so "Zeta" sorts before "axis".
            Manufacturers.Sort((s1, s2) => string.Compare(s1, s2, StringComparison.Ordinal));

            AvailableCameras = new ObservableRangeCollection<IEntityTypeDetails>();
            AvailableCameraGroups = EntityManager.GetUnboundEntities<CameraGroupViewModel>().ToList();

            // These properties were assigned directly rather than through their setters, so
            // bindings are told here.
            NotifyPropertyChanged(nameof(AvailableCameras));
            NotifyPropertyChanged(nameof(AvailableCameraGroups));

            // The backing field starts null, so assigning the empty string passes the equality
            // check and runs the setter, which fills AvailableCameras for the first time.
            SelectedManufacturer = string.Empty;

            ShowModeless = true;
        }

        protected override void EntityDetailsSet()
        {
            // The group whose Id matches the ParentId in the creation parameters is preselected.
            // CameraGroupSet is false when no group matches or the group list is null.
            SelectedCameraGroup = AvailableCameraGroups?.FirstOrDefault(g => g.Id == EntityType.CreationParameters.ParentId);
            CameraGroupSet = SelectedCameraGroup != null;

        }

        protected override void SaveNewEntity()
        {
            // Both parameter sets are cloned, so the shared type defaults are never changed.
            // SelectedCamera and SelectedCameraGroup must be non-null here.
            var parameters = (CameraCreationParameters)EntityType.CreationParameters.Clone();

            var selectedCameraParameters = (CameraCreationParameters)SelectedCamera.CreationParameters.Clone();
            selectedCameraParameters.ParentId = SelectedCameraGroup.Id; // add to the selected camera group
            // Without a position from the wizard's own parameters, the camera is placed at a new
            // default Vector3. Range and FieldOfView are copied even when the type doesn't use
            // them.
            selectedCameraParameters.Position = parameters.Position?.Clone() as SDK.Common.Core.Vector3 ?? new SDK.Common.Core.Vector3();
            selectedCameraParameters.Range = Range;
            selectedCameraParameters.FieldOfView = FieldOfView;

            var cameraViewModel = EntityManager.CreateNewEntityViewModel(SelectedCamera.Id, selectedCameraParameters);
            // The new view model is put into edit mode and selected at once.
            cameraViewModel.BeginEdit();
            cameraViewModel.Select();
            cameraViewModel.IsNew = true;//to stop "Save ALL" button from repeatedly adding new cameras

            // AllowViewerCreation is carried over only when the created view model is an
            // ICameraViewModel.
            if (cameraViewModel is ICameraViewModel cameraModel)
                cameraModel.AllowViewerCreation = parameters.AllowViewerCreation;
        }

        protected override bool OkAvailable()
        {
            // Also false when construction stopped early, because CameraLicencesAvailable was set
            // to false first.
            return CameraLicencesAvailable && SelectedCamera != null && base.OkAvailable();
        }

        public override string this[string propertyName]
        {
            get
            {
                // An empty string means no errors: it is returned when the whole object is valid
                // or there is no PropertyManager. Otherwise only this property's errors are
                // joined, which may also be empty.
                if (PropertyManager?.IsValid(this) ?? true) return string.Empty;

                var errors = PropertyManager.GetValidationErrors(this, propertyName);
                return string.Join(Environment.NewLine, errors);
            }
        }

        public override string Error
        {
            get
            {
                if (PropertyManager?.IsValid(this) ?? true) return string.Empty;

                // Every validation error across all properties is joined, one per line.
                var errors = PropertyManager.GetValidationErrors(this);
                return string.Join(Environment.NewLine, errors.ToArray());
            }
        }
    }
}
