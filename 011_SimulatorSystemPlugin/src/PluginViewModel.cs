/*
 * View model for the simulator UI. It loads the system profiles from the default SystemSettings
 * entity and the areas from the entity client, and seeds four areas when none exist. Picking a
 * profile arms SetSystemProfile, which publishes ChangeSystemProfile; received ChangeSystemProfile
 * messages update SelectedSystemProfile. SetEnabledState toggles and saves the selected area's
 * Enabled flag. EntityUpdated messages for the default settings or for areas trigger reloads,
 * moved onto the dispatcher thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Core.Models;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.SDK.UI.Common.Interfaces;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Simulator.System.Plugin
{
    public class PluginViewModel : SimulationUIViewModel 
    {
        private readonly ILogger _logger;
        private readonly IEntityClient _entityClient;
        private readonly IPubSubManager _pubsub;
        private readonly IDispatcher _dispatcher;

        /// <summary>
        /// Set only by ProfileSelectedHandler; while null, SetSystemProfile cannot execute.
        /// </summary>
        private SystemProfile _profileToSet;

        public CustomDelegateCommand SetSystemProfile { get; }
        public CustomDelegateCommand SetEnabledState { get; }

        public PluginViewModel(IDependencyInjector di)
        {
            _logger = di.Resolve<ILogger>();
            _entityClient = di.Resolve<IEntityClient>();
            _dispatcher = di.Resolve<IDispatcher>();
            _pubsub = di.Resolve<IPubSubManager>();
            _pubsub.Subscribe<ChangeSystemProfile>(ChangeSystemProfile);
            _profileToSet = null;
           

            Profiles = new SelectableListViewModel<SimpleValueViewModel<SystemProfile>>();

            // Initial load runs before the commands exist, and GetAreas may insert default areas
            // into storage here.
            GetSystemProfiles();
            GetAreas();

            // Each command's CanExecute checks its input: a picked profile, or a selected area.
            SetSystemProfile = new CustomDelegateCommand(di, SendSelectedProfile, () => _profileToSet != null) {Text = "SendProfile", ToolTip = "SendSelectedProfileToolTip", IconKey = "NextIcon"};
            SetEnabledState = new CustomDelegateCommand(di, UpdateArea, () => SelectedArea != null){Text = "SetState", ToolTip = "SetEnabledStateOfEntityToolTip", IconKey = "NextIcon"};
            // Entity change notifications are subscribed last, after the initial load.
            _pubsub.Subscribe<EntityUpdated>(EntityUpdatedHandler);
        }

        public SelectableListViewModel<SimpleValueViewModel<SystemProfile>> Profiles { get; set; }
        
        private ObservableCollection<IArea> _areas;

        public ObservableCollection<IArea> Areas
        {
            get => _areas;
            set
            {
                if (_areas == value) return;
                _areas = value;
                NotifyPropertyChanged(nameof(Areas));
            }
        }
        
        private ObservableCollection<ISensor> _radars;

        public ObservableCollection<ISensor> Radars
        {
            get => _radars;
            set
            {
                if (_radars == value) return;
                _radars = value;
                NotifyPropertyChanged(nameof(Radars));
            }
        }

        private SimpleValueViewModel<SystemProfile> _selectedSystemProfile;

        public SimpleValueViewModel<SystemProfile> SelectedSystemProfile
        {
            get => _selectedSystemProfile;
            set
            {
                if (_selectedSystemProfile == value) return;
                _selectedSystemProfile = value;
                NotifyPropertyChanged(nameof(SelectedSystemProfile));
                // Profiles is notified too, so bindings on the list refresh with the new
                // selection.
                NotifyPropertyChanged(nameof(Profiles));
            }
        }

        public Area SelectedArea { get; set; }
        public ISensor SelectedRadar { get; set; }

        private void GetSystemProfiles()
        {
            // Handlers are detached before Clear, so the discarded items stop calling
            // ProfileSelectedHandler.
            foreach (var profile in Profiles)
            {
                profile.Selected -= ProfileSelectedHandler;
            }
            
            Profiles.Clear();

            // Only the settings entity with DefaultSettingsId is used; if it is missing, Profiles
            // stays empty and SelectedSystemProfile is left unchanged.
            var systemSettings = _entityClient.GetEntities<SystemSettings>(SystemSettings.EntityType).FirstOrDefault(u => u.Id == SystemSettings.DefaultSettingsId);

            if (systemSettings == null) return;

            foreach (var systemProfile in systemSettings.SystemProfiles)
            {
                var profile = new SelectableViewModel<SimpleValueViewModel<SystemProfile>>(new SimpleValueViewModel<SystemProfile>(systemProfile));

                // The handlers are not attached yet, so this preselection never runs
                // ProfileSelectedHandler and leaves _profileToSet as it was.
                if (systemProfile.Id == systemSettings.CurrentProfileId) profile.IsSelected = true;
                
                Profiles.Add(profile);
            }

            foreach (var profile in Profiles)
            {
                profile.Selected += ProfileSelectedHandler;
            }

            // Becomes null when no profile matches CurrentProfileId.
            SelectedSystemProfile = Profiles.AllItems.FirstOrDefault(p => p.Value.Id == systemSettings.CurrentProfileId);
        }

        private void GetAreas()
        {
            // A null entity client yields an empty list here.
            var areas = _entityClient?.GetEntities<Area>(Area.EntityType).ToList() ?? new List<Area>();

            if (!areas.Any())
            {
                // Each seeded area is also inserted through the entity client, so the next load
                // finds them instead of seeding again.
                areas = new List<Area>
                {
                    CreateArea(0, AreaTypes.Home, DisarmModes.Convenient),
                    CreateArea(1, AreaTypes.SecondFloor, DisarmModes.Silent),
                    CreateArea(2, AreaTypes.Floor, DisarmModes.Proximity),
                    CreateArea(3, AreaTypes.Vault, DisarmModes.Convenient)
                };
            }

            // Names are sorted as strings, so "Area 10" would come before "Area 2"; the new
            // collection raises Areas through its setter.
            Areas = new ObservableCollection<IArea>(areas.OrderBy(a => a.Name));
        }

        private Area CreateArea(int id, AreaTypes type, DisarmModes disarmMode)
        {
            var area = DefaultData.GenereateArea(id, type, disarmMode);
            _entityClient.InsertEntity(area);
            return area;
        }

        private void SendSelectedProfile()
        {
            // No selection is changed here; the constructor's ChangeSystemProfile subscription
            // listens for this message type.
            _pubsub.Publish(new ChangeSystemProfile(_profileToSet.Id));
            _logger.Log($"Setting system profile to {_profileToSet.UserId} {_profileToSet.Name}", this);
        }

        private void UpdateArea()
        {
            // Toggles and persists, then reloads; the reload creates a new collection, so
            // SelectedArea still refers to the instance that was updated.
            SelectedArea.Enabled = !SelectedArea.Enabled;
            _entityClient.UpdateEntity(SelectedArea);
            GetAreas();
        }

        private void ChangeSystemProfile(ChangeSystemProfile systemProfile)
        {
            _logger.Log($"Received ChangeSystemProfile command to set System Profile to {systemProfile.SystemProfileId}", this);

            // Becomes null when the id is not in the loaded list.
            SelectedSystemProfile = Profiles.AllItems.FirstOrDefault(p => p.Value.Id == systemProfile.SystemProfileId);
        }

        private void EntityUpdatedHandler(EntityUpdated update)
        {
            // The two checks are independent, so one update may reload profiles, areas or both.
            if (update == null) return;
            
            if (update.Id == SystemSettings.DefaultSettingsId)
            {
                // Reloads replace collections bound to the UI, so they run on the dispatcher
                // thread when called from elsewhere.
                if (_dispatcher.IsInvokeRequired())
                {
                    _dispatcher.Invoke(GetSystemProfiles);
                }
                else
                {
                    GetSystemProfiles();
                }
            }
            
            // Updates for any other entity type stop here.
            if (update.EntityTypeId != Area.EntityType) return;

            if (_dispatcher.IsInvokeRequired())
            {
                _dispatcher.Invoke(GetAreas);
            }
            else
            {
                GetAreas();
            }
        }

        private void ProfileSelectedHandler(object sender, EventArgs e)
        {
            // Only the selectable wrapper is handled; any other sender is ignored.
            var selectedProfile = sender as SelectableViewModel<SimpleValueViewModel<SystemProfile>>;
            if (selectedProfile == null) return;

            // Detaching first keeps the IsSelected changes below from re-entering this handler.
            foreach (var profile in Profiles)
            {
                profile.Selected -= ProfileSelectedHandler;
            }

            foreach (var profile in Profiles)
            {
                // Matching is by UserId, not Id: if two profiles share UserId 3, both are marked
                // selected and _profileToSet ends as the later one.
                if (profile.Item.Value.UserId == selectedProfile.Item.Value.UserId)
                {
                    profile.IsSelected = true;
                    _profileToSet = profile.Item.Value;
                }
                else
                {
                    profile.IsSelected = false;
                }
            }

            // Handlers are reattached so the next user pick is handled.
            foreach (var profile in Profiles)
            {
                profile.Selected += ProfileSelectedHandler;
            }
        }
    }
}
