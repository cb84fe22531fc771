/*
 * Represents one simulated track as an editable row. The constructor builds a new TrackSighting
 * with fixed starting values, a fresh Guid and the caller's track id. The row's bound properties
 * then read and write through to that sighting. Choosing a radar sets the sighting's SenderId. The
 * Remove command raises RemoveTrack with this row so the owning list can drop it. The
 * double-valued properties count only an exactly equal value as "no change".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Pelnetor.Core.SPx.Common.Models;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.UI.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Core;
using Pelnetor.SDK.UI.WPF.Common.Interfaces;

namespace Simulator.Security.Plugin.ViewModels
{
    public class TrackListItemViewModel : NotifyPropertyChangedBase
    {
        #region Constructor

        public IResourceManager ResourceManager { get; set; }

        public delegate void RemoveTrackEventHandler(TrackListItemViewModel sender);

        public event RemoveTrackEventHandler RemoveTrack;

        public CustomDelegateCommand RemoveCommand { get; }

        /// <summary>
        /// This is the caller's collection, so radars added or removed elsewhere appear here as
        /// well.
        /// </summary>
        public ObservableCollection<SPxSecurityRadar> Radars { get; set; }

        public TrackSighting Sighting { get; }

        /// <summary>
        /// The caller supplies nextTrackId; uniqueness is not checked here or in the TrackId
        /// setter.
        /// </summary>
        public TrackListItemViewModel(IDependencyInjector di, ObservableCollection<SPxSecurityRadar> radars, int nextTrackId)
        {
            RemoveCommand = new CustomDelegateCommand(di, RemoveThisTrack, () => true)
            {
                Text = "Remove",
            };

            ResourceManager = di.Resolve<IResourceManager>();
            Radars = radars;
            // The values set here are editable starting defaults. SenderId takes the first radar's
            // Id, or Guid.Empty when the list is empty. RuleBreakCountInfo starts as an empty
            // dictionary rather than null.
            Sighting = new TrackSighting
            {
                Id = Guid.NewGuid(),
                TrackId = nextTrackId,
                Position = new Vector3
                {
                    X = 1.000000, 
                    Y = 2.000000, 
                    Z = 0
                },
                Speed = 1.2,
                BearingDegrees = 69,
                ClassificationType = ClassificationTypes.Bird,
                Status = SightingStatus.Missed,
                SizeRangeMetres = 2,
                SizeAzimuthMetres = 3,
                ClassificationProbability = 0.8,
                GeographicalPosition = new GeoCoordinate(56.2312312, -1.2312323),
                SenderId = Radars.FirstOrDefault()?.Id ?? Guid.Empty,
                Data = new SecurityData
                {
                    RuleBreakCountInfo = new Dictionary<Guid, BreakCountInfo>()
                }
            };

            // The lookup matches on SenderId. With radars present it finds the first radar, and
            // the setter writes the same Id back. With no radars it yields null, and SenderId
            // stays Guid.Empty.
            SelectedRadar = Radars.FirstOrDefault(r => r.Id == Sighting.SenderId);
        }

        #endregion Constructor

        #region Commands

        private void RemoveThisTrack()
        {
            // With no subscriber, pressing Remove does nothing.
            RemoveTrack?.Invoke(this);
        }

        #endregion Commands

        #region UI Display Bound Properties

        /// <summary>
        /// This flag is held only on this row and does not touch the sighting.
        /// </summary>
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

                // The view is notified before the write-back. Setting null returns early, so the
                // sighting keeps the SenderId of the last radar chosen.
                _selectedRadar = value;

                NotifyPropertyChanged(nameof(SelectedRadar));

                if (_selectedRadar == null)
                {
                    return;
                }

                Sighting.SenderId = _selectedRadar.Id;
            }
        }

        public ThreatTypes Severity
        {
            get => Sighting.Severity;
            set
            {
                if (Sighting.Severity == value)
                {
                    return;
                }

                Sighting.Severity = value;

                NotifyPropertyChanged(nameof(Severity));
            }
        }

        /// <summary>
        /// Changing TrackId edits the sighting in place and does no duplicate check against other
        /// rows.
        /// </summary>
        public int TrackId
        {
            get => Sighting.TrackId;
            set
            {
                if (Sighting.TrackId == value)
                {
                    return;
                }

                Sighting.TrackId = value;

                NotifyPropertyChanged(nameof(TrackId));
            }
        }

        /// <summary>
        /// Only assigning a whole new Position raises notification from this row; editing X, Y or Z
        /// on the value read here does not.
        /// </summary>
        public Vector3 Position
        {
            get => Sighting.Position;
            set
            {
                if (Sighting.Position == value)
                {
                    return;
                }

                Sighting.Position = value;

                NotifyPropertyChanged(nameof(Position));
            }
        }

        public double Speed
        {
            get => Sighting.Speed;
            set
            {
                // double.Epsilon is the smallest positive double, so in practice only exactly
                // equal values are skipped. For example, going from 1.2 to 1.2000001 still counts
                // as a change and notifies.
                if (Math.Abs(Sighting.Speed - value) < double.Epsilon)
                {
                    return;
                }

                Sighting.Speed = value;

                NotifyPropertyChanged(nameof(Speed));
            }
        }

        /// <summary>
        /// Direction is stored as the sighting's BearingDegrees with no wrapping or range check, so
        /// 370 is kept as 370.
        /// </summary>
        public double Direction
        {
            get => Sighting.BearingDegrees;
            set
            {
                if (Math.Abs(Sighting.BearingDegrees - value) < double.Epsilon)
                {
                    return;
                }

                Sighting.BearingDegrees = value;

                NotifyPropertyChanged(nameof(Direction));
            }
        }

        /// <summary>
        /// The view's SizeInRange and SizeInAzimuth map to SizeRangeMetres and SizeAzimuthMetres,
        /// so values are in metres (2 and 3 by default).
        /// </summary>
        public double SizeInRange
        {
            get => Sighting.SizeRangeMetres;
            set
            {
                if (Math.Abs(Sighting.SizeRangeMetres - value) < double.Epsilon)
                {
                    return;
                }

                Sighting.SizeRangeMetres = value;

                NotifyPropertyChanged(nameof(SizeInRange));
            }
        }

        public double SizeInAzimuth
        {
            get => Sighting.SizeAzimuthMetres;
            set
            {
                if (Math.Abs(Sighting.SizeAzimuthMetres - value) < double.Epsilon)
                {
                    return;
                }

                Sighting.SizeAzimuthMetres = value;

                NotifyPropertyChanged(nameof(SizeInAzimuth));
            }
        }

        /// <summary>
        /// The default is Bird, from the constructor; the view can change it to any
        /// ClassificationTypes value.
        /// </summary>
        public ClassificationTypes Classification
        {
            get => Sighting.ClassificationType;
            set
            {
                if (Sighting.ClassificationType == value)
                {
                    return;
                }

                Sighting.ClassificationType = value;

                NotifyPropertyChanged(nameof(Classification));
            }
        }

        /// <summary>
        /// The value is stored as given and is not clamped to 0–1; the default is 0.8.
        /// </summary>
        public double Probability
        {
            get => Sighting.ClassificationProbability;
            set
            {
                if (Math.Abs(Sighting.ClassificationProbability - value) < double.Epsilon)
                {
                    return;
                }

                Sighting.ClassificationProbability = value;

                NotifyPropertyChanged(nameof(Probability));
            }
        }

        #endregion UI Display Bound Properties
    }
}
