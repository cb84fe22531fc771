/*
 * Wraps one SecurityAlarm as an editable list row. Most bound properties read and write straight
 * through to the wrapped alarm, and they raise change notification only when the value really
 * differs. Picking a radar or an area copies that choice into the alarm's sensor fields or its
 * contributing entities. The Clear and Acknowledge commands do no work of their own: they raise
 * CloseAlarm or AcknowledgeAlarm with this row, so whoever subscribes decides what happens. The
 * radar list is the caller's shared collection, while the area list is loaded once here from the
 * entity client.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Pelnetor.Core.Security.Common.Core;
using Pelnetor.Core.SPx.Common.Models;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.UI.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Simulator.Security.Plugin.ViewModels
{
    public class SecurityAlarmListItemViewModel : NotifyPropertyChangedBase
    {
        #region Constructor

        public IResourceManager ResourceManager { get; set; }

        /// <summary>
        /// Order matters here. Alarm and Radars must be assigned before SelectedRadar is set,
        /// because that lookup reads Alarm.SensorUserId and searches Radars. SelectedArea is left
        /// unset, so the alarm's ContributingEntities stay as they arrived until someone picks an
        /// area.
        /// </summary>
        public SecurityAlarmListItemViewModel(IDependencyInjector di, SecurityAlarm alarm, ObservableCollection<SPxSecurityRadar> radars)
        {
            AlarmId = alarm.UserId;
            AlarmKey = alarm.Key;

            Alarm = alarm;
            // Only the starting value comes from the alarm: an inactive alarm shows as cleared.
            // Later changes to Cleared are never written back to Alarm.Active.
            Cleared = !alarm.Active;

            // The can-execute check always returns true, so the button is always enabled. The Text
            // and ToolTip values shown are the literal strings set here.
            ClearCommand = new CustomDelegateCommand(di, CloseThisAlarm, () => true)
            {
                Text = "Clear",
                ToolTip = "ClearThis"
            };

            AcknowledgeCommand = new CustomDelegateCommand(di, AcknowledgeThisAlarm, () => true)
            {
                Text = "Acknowledge",
                ToolTip = "AcknowledgeThis"
            };

            ResourceManager = di.Resolve<IResourceManager>();
            Radars = radars;

            // Only enabled areas are kept, sorted by name. This is a snapshot taken at
            // construction and is not refreshed when entities change later.
            Areas = new ObservableCollection<IArea>((di.Resolve<IEntityClient>().GetEntities<Area>(Area.EntityType).Where(a => a.Enabled).OrderBy(a => a.Name)));
            // This goes through the setter, so a match writes back to the alarm. For example, if
            // SensorUserId is 7 and a radar has UserId 7, Alarm.SensorId is overwritten with that
            // radar's Id. If no radar matches, the result is null and the alarm is left untouched.
            SelectedRadar = Radars.FirstOrDefault(r => r.UserId == Alarm.SensorUserId);
        }

        #endregion Constructor

        #region Delegates

        /// <summary>
        /// One delegate type serves both CloseAlarm and AcknowledgeAlarm, and each passes the row
        /// itself as sender.
        /// </summary>
        public delegate void CloseAlarmEventHandler(SecurityAlarmListItemViewModel sender);

        public ObservableCollection<SPxSecurityRadar> Radars { get; set; }

        private void CloseThisAlarm()
        {
            // With no subscriber, the null-conditional call makes the command a no-op.
            CloseAlarm?.Invoke(this);
        }

        private void AcknowledgeThisAlarm()
        {
            AcknowledgeAlarm?.Invoke(this);
        }

        #endregion Delegates

        #region Public EventHandlers

        public event CloseAlarmEventHandler CloseAlarm;

        public event CloseAlarmEventHandler AcknowledgeAlarm;

        #endregion Public EventHandlers

        #region Commands

        public CustomDelegateCommand ClearCommand { get; }

        public CustomDelegateCommand AcknowledgeCommand { get; }

        #endregion Commands

        #region UI Display Bound Properties

        /// <summary>
        /// AlarmKey and AlarmId are copied once in the constructor and never follow later changes
        /// to the alarm.
        /// </summary>
        public string AlarmKey { get; }

        public long AlarmId { get; }

        public string Description
        {
            get => Alarm.Description;
            set
            {
                // Skipping equal values stops redundant PropertyChanged events. Severity,
                // Priority, AlarmType, RelayId and RuleConfigUserId below follow the same pattern
                // on the wrapped alarm.
                if (Alarm.Description == value)
                {
                    return;
                }

                Alarm.Description = value;

                NotifyPropertyChanged(nameof(Description));
            }
        }

        public ThreatTypes Severity
        {
            get => Alarm.Severity;
            set
            {
                if (Alarm.Severity == value)
                {
                    return;
                }

                Alarm.Severity = value;

                NotifyPropertyChanged(nameof(Severity));
            }
        }

        public AlarmPriority Priority
        {
            get => Alarm.Priority;
            set
            {
                if (Alarm.Priority == value)
                {
                    return;
                }

                Alarm.Priority = value;

                NotifyPropertyChanged(nameof(Priority));
            }
        }

        public AlarmType AlarmType
        {
            get => Alarm.AlarmType;
            set
            {
                if (Alarm.AlarmType == value)
                {
                    return;
                }

                Alarm.AlarmType = value;

                NotifyPropertyChanged(nameof(AlarmType));
            }
        }

        public int RelayId
        {
            get => Alarm.RelayId;
            set
            {
                if (Alarm.RelayId == value)
                {
                    return;
                }

                Alarm.RelayId = value;

                NotifyPropertyChanged(nameof(RelayId));
            }
        }

        public long RuleConfigUserId
        {
            get => Alarm.RuleConfigUserId;
            set
            {
                if (Alarm.RuleConfigUserId == value)
                {
                    return;
                }

                Alarm.RuleConfigUserId = value;

                NotifyPropertyChanged(nameof(RuleConfigUserId));
            }
        }

        private SPxSecurityRadar _selectedRadar;

        public SPxSecurityRadar SelectedRadar
        {
            get => _selectedRadar;
            set
            {
                if (_selectedRadar == value)
                {
                    return;
                }

                // The field changes and the view is notified before the alarm is updated. A null
                // selection returns early, so the alarm keeps the SensorId and SensorUserId of the
                // last radar chosen.
                _selectedRadar = value;

                NotifyPropertyChanged(nameof(SelectedRadar));

                if (_selectedRadar == null)
                {
                    return;
                }

                // Both the Id and the UserId are copied so that the alarm's two sensor references
                // stay consistent with each other.
                Alarm.SensorId = _selectedRadar.Id;
                Alarm.SensorUserId = _selectedRadar.UserId;
            }
        }

        /// <summary>
        /// Acknowledged, AcknowledgedByUser and AcknowledgmentNotes live only on this row and are
        /// never copied into Alarm.
        /// </summary>
        private DateTime _acknowledged;

        public DateTime Acknowledged
        {
            get => _acknowledged;
            set
            {
                if (_acknowledged == value)
                {
                    return;
                }

                _acknowledged = value;

                NotifyPropertyChanged(nameof(Acknowledged));
            }
        }

        private string _acknowledgedByUser;

        public string AcknowledgedByUser
        {
            get => _acknowledgedByUser;
            set
            {
                if (_acknowledgedByUser == value)
                {
                    return;
                }

                _acknowledgedByUser = value;

                NotifyPropertyChanged(nameof(AcknowledgedByUser));
            }
        }

        private string _acknowledgmentNotes;

        public string AcknowledgmentNotes
        {
            get => _acknowledgmentNotes;
            set
            {
                if (_acknowledgmentNotes == value)
                {
                    return;
                }

                _acknowledgmentNotes = value;

                NotifyPropertyChanged(nameof(AcknowledgmentNotes));
            }
        }

        private ObservableCollection<IArea> _areas;

        public ObservableCollection<IArea> Areas
        {
            get => _areas;
            set
            {
                if (_areas == value)
                {
                    return;
                }

                _areas = value;

                NotifyPropertyChanged(nameof(Areas));
            }
        }

        private IArea _selectedArea;

        public IArea SelectedArea
        {
            get => _selectedArea;
            set
            {
                if (_selectedArea == value)
                {
                    return;
                }

                _selectedArea = value;

                NotifyPropertyChanged(nameof(SelectedArea));

                // Clearing before the add means the alarm holds at most one contributing entity:
                // the chosen area's Id. Choosing null leaves the list empty.
                Alarm.ContributingEntities.Clear();

                if (_selectedArea != null)
                {
                    Alarm.ContributingEntities.Add(SelectedArea.Id);
                }
            }
        }

        /// <summary>
        /// This is the same instance passed to the constructor. The setters above change it in
        /// place, so anyone else holding that alarm sees the edits.
        /// </summary>
        public SecurityAlarm Alarm { get; }

        /// <summary>
        /// Sent, SelectForClear and Cleared are row-only flags; none of them is written to the
        /// alarm.
        /// </summary>
        private bool _sent;
        public bool Sent
        {
            get => _sent;
            set
            {
                if (_sent == value)
                {
                    return;
                }

                _sent = value;

                NotifyPropertyChanged(nameof(Sent));
            }
        }

        private bool _selectForClear;

        public bool SelectForClear
        {
            get => _selectForClear;
            set
            {
                if (_selectForClear == value)
                {
                    return;
                }

                _selectForClear = value;

                NotifyPropertyChanged(nameof(SelectForClear));
            }
        }

        private bool _cleared;

        public bool Cleared
        {
            get => _cleared;
            set
            {
                if (_cleared == value)
                {
                    return;
                }

                _cleared = value;

                NotifyPropertyChanged(nameof(Cleared));
            }
        }

        #endregion UI Display Bound Properties
    }
}
