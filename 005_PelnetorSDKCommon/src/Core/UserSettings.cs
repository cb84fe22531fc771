/*
 * Holds one user's display and behaviour preferences as a persisted entity, and the constructor
 * gives every field a default. A few of those defaults depend on the current product mode. Clone
 * produces a copy whose collections are new instances, so editing the copy's lists, sets or
 * dictionaries leaves the original untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
	public class UserSettings : Entity, IUserSettings
	{
		/// <summary>
		/// Properties not assigned here keep their type defaults; these include TrackFilter,
		/// LabelVisibility, MapTidy and ClearTracksOnAcknowledge, so TrackFilter starts null.
		/// </summary>
		public UserSettings()
		{
			// Stamps every instance with the class's static type id.
			EntityTypeId = EntityType;

			ZoomStep = 0.1;

			// Seeds a single display location under PrimaryPpiGuid, so the primary view has a
			// zoom, position and opacities before any are saved.
			DisplayLocations = new Dictionary<Guid, PPIDisplayLocation>
			{
				{
					PrimaryPpiGuid, new PPIDisplayLocation
					{
						DisplayZoom = 5,
						DisplayPosition = new Vector3 {X = 0, Y = 0},
						DisplayRotationAngle = 0,
						MapOpacity = 0.7,
						BackgroundImageOpacity = 0.7
					}
				}
			};

			CameraViewers = new HashSet<Guid>();

			StrokeThickness = 1;
			AreaPointSize = 15;
			CameraSize = 15;
			CameraTargetSize = 30;
			CameraBeamOpacity = 0.15;

			RadarCentreSize = 15;
			SnapToProximity = 15;
			PositionMoveDelta = 1;
			SpeedDisplayUnit = SpeedUnits.MetresPerSecond;
			// In OperatorPosition mode tracks default to size 15 and are shown from zoom 1; in any
			// other mode they default to size 35 and are shown from zoom 0.1.
			TrackSize = (ProductAttributesUtility.ProductMode == ProductModes.OperatorPosition) ? 15 : 35;
			TrackHistorySize = 12;

			PPIMaxZoom = 10;
			PPIMinZoom = 0.01;

			RadarDataBrightness = 128;
			UiUpdateInterval = 1000;
			HealthHistoryGraphLength = 12;
			RotationDelta = 1;
			// Starts with only the default UI layer active.
			ActiveLayers = new List<Guid> { UiLayer.DefaultId };
			TrackMinDisplayZoom = (ProductAttributesUtility.ProductMode == ProductModes.OperatorPosition) ? 1 : 0.1;
			ShowTrackStatistics = false;
			TrackDisplayLimit = 500;
			TrackOpacity = 0.7;
			HighlightCoastingTracks = false;
			ShowTrackReclassification = false;
			CarriagewayStatisticsGraphLength = 10;
			NotificationHistoryLength = 30;
			// Animations, the clock and track sender ids default to on in every mode except
			// OperatorPosition.
			EnableAnimations = ProductAttributesUtility.ProductMode != ProductModes.OperatorPosition;
			ShowAlertOverview = false;
			ShowVirtualAreas = true;
			TrackColourMode = TrackColourMode.FullPalette;
			// unchecked lets the 0xffffffff literal, which exceeds int.MaxValue, be stored as an
			// int, where its bits read as -1; likewise 0xffffff00 for RulerColour becomes -256.
			TrackColour = unchecked((int)0xffffffff);
			RulerColour = unchecked((int)0xffffff00);

			ShowScaleBar = true;

			BackgroundImageEnabled = false;

			HoldTime = 500;
			CameraPriority = 0;

			TrackTrails = TrackTrailStates.TrackTrailsOff;
			TrackTrailCleanupPeriod = 20000;

			StreamEnabled = false;
			StreamProtocol = StreamProtocol.RTSP;
			ServerPort = 8090;
			StreamDisplayId = Guid.Empty;
			ShowClock = ProductAttributesUtility.ProductMode != ProductModes.OperatorPosition;

			TrackRetentionEnabled = false;
			TrackRetentionLimit = 10;
			TrackRetentionTime = 300;
			ShowTrackSenderId = ProductAttributesUtility.ProductMode != ProductModes.OperatorPosition;
			PiPSettings = new List<PiPSettings>();
			AlarmDashBoardFilter = new List<int>();
			ShowLatLng = false;
			UseTrackPrediction = false;
			GoogleMapTileType = GoogleMapTileType.Default;
			BackgroundMapType = BackgroundMapType.None;
			Layouts = new List<LayoutInfo>();
			// Enum.GetValues yields every ThreatTypes member, so the default list holds every
			// threat type.
			TrackThreatFilter = Enum.GetValues(typeof(ThreatTypes)).OfType<ThreatTypes>().ToList();
			ShowHistoryWhenTrackSelected = ShowTrackHistoryMode.Selected;
			TrackQuickToggleCameraLatch = false;
			DefaultSortOrders = new Dictionary<string, string>();
		}

        public int SnapToProximity { get; set; }
		public double ZoomStep { get; set; }
		public double StrokeThickness { get; set; }
		public double AreaPointSize { get; set; }
		public double PositionMoveDelta { get; set; }
		public double RadarCentreSize { get; set; }
		public SpeedUnits SpeedDisplayUnit { get; set; }
		public LabelVisibilityType LabelVisibility { get; set; }
		public List<ThreatTypes> TrackThreatFilter { get; set; }
		public double TrackSize { get; set; }
		public double TrackHistorySize { get; set; }
		public TrackFilter TrackFilter { get; set; }
        public TrackTrailStates TrackTrails { get; set; }
		public int TrackTrailCleanupPeriod { get; set; }
		public bool TrackRetentionEnabled { get; set; }
		public int TrackRetentionLimit { get; set; }
		public int TrackRetentionTime { get; set; }
        public bool ShowTrackSenderId { get; set; }
        public int UiUpdateInterval { get; set; }
		public bool DisableAlarmAudio { get; set; }

		public List<Guid> ActiveLayers { get; set; }

		public double TrackMinDisplayZoom { get; set; }
		public bool ShowTrackStatistics { get; set; }
		public int TrackDisplayLimit { get; set; }
	    public double TrackOpacity { get; set; }
		public bool EnableAnimations { get; set; }
		public bool ShowAlertOverview { get; set; }
		public bool ShowVirtualAreas { get; set; }
		public TrackColourMode TrackColourMode { get; set; }
		public int TrackColour { get; set; }
		public bool ShowScaleBar { get; set; }
        public int MapTidy { get; set; }
        public GoogleMapTileType GoogleMapTileType { get; set; }
        public BackgroundMapType BackgroundMapType { get; set; }
        public bool BackgroundImageEnabled { get; set; }

		/// <summary>
		/// These are process-wide ids: the constructor copies EntityType into EntityTypeId, and
		/// PrimaryPpiGuid keys the default display location.
		/// </summary>
		public static Guid EntityType = new Guid("DA3771E2-0CF7-4FEE-9167-0A1A52983D6E");
		public static Guid PrimaryPpiGuid = new Guid("{6AED062E-AF53-4EF7-94AE-13C631C8C92A}");

		/// <summary>
		/// Stored as an array of key/value documents, one per entry, rather than as a document
		/// whose field names are the Guid keys.
		/// </summary>
		[BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
		public Dictionary<Guid, PPIDisplayLocation> DisplayLocations { get; set; }
		
		public HashSet<Guid> CameraViewers { get; set; }
		public int HoldTime { get; set; }
		public double CameraSize { get; set; }
		public double CameraTargetSize { get; set; }
		public double CameraBeamOpacity { get; set; }
		public bool ShowAllCameraAreas { get; set; }
		public double PPIMaxZoom { get; set; }
		public double PPIMinZoom { get; set; }
		/// <summary>
		/// A byte, so brightness ranges from 0 to 255; the default is 128.
		/// </summary>
		public byte RadarDataBrightness { get; set; }
		public int HealthHistoryGraphLength { get; set; }
		public double RotationDelta { get; set; }
		public bool HighlightCoastingTracks { get; set; }
		public bool ShowTrackReclassification { get; set; }
		public int CarriagewayStatisticsGraphLength { get; set; }
		public int NotificationHistoryLength { get; set; }
		public int RulerColour { get; set; }
        public uint CameraPriority { get; set; }
    	public bool StreamEnabled { get; set; }
        public StreamProtocol StreamProtocol { get; set; }
        /// <summary>
        /// A ushort limits the port to 0 to 65535; the default is 8090.
        /// </summary>
        public ushort ServerPort { get; set; }
        public Guid StreamDisplayId { get; set; }
		public bool HideSourceWindow { get; set; }
		public bool ShowClock { get; set; }
        public List<int> AlarmDashBoardFilter { get; set; }
		public List<PiPSettings> PiPSettings { get; set; }
		public LabelVisibilityType TrackLabelsVisible { get; set; }
		public bool TrackSpeedDisplayEnabled { get; set; }
		public bool ShowLatLng { get; set; }
		public bool UseTrackPrediction { get; set; }
		public ShowTrackHistoryMode ShowHistoryWhenTrackSelected { get; set; }

		public List<LayoutInfo> Layouts { get; set; }
		public bool TrackQuickToggleCameraLatch { get; set; }
	    
        /// <summary>
        /// Each entry is stored as a two-element array of key and value.
        /// </summary>
        [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfArrays)]
        public Dictionary<string, string> DefaultSortOrders { get; set; }
        
        public bool ClearTracksOnAcknowledge { get; set; }

        public override object Clone()
		{
		    // Starts from the base clone, then replaces each reference-typed collection so that
		    // none is shared with the original.
		    var clone = (UserSettings)base.Clone();
            // PiPSettings, Layouts and DisplayLocations are read without a null check, so they
            // must be non-null when Clone is called. Elements are cloned and converted with as, so
            // an element whose Clone returns another type becomes null in the list.
            clone.PiPSettings = this.PiPSettings.Select(p => p.Clone() as PiPSettings ).ToList();
		    clone.Layouts = Layouts.Select(p => p.Clone() as LayoutInfo).ToList();
		    // Built from the clone's field, which gives the clone its own HashSet holding the same
		    // ids.
		    clone.CameraViewers = new HashSet<Guid>(clone.CameraViewers);

		    clone.DisplayLocations = new Dictionary<Guid, PPIDisplayLocation>();
		    // Null-conditional copies keep null lists null. The items are ints, Guids and enum
		    // values, so copying the list is enough.
		    clone.AlarmDashBoardFilter = AlarmDashBoardFilter?.ToList();
		    clone.ActiveLayers = ActiveLayers?.ToList();
		    clone.TrackThreatFilter = TrackThreatFilter?.ToList();
		    // Strings are immutable, so a new dictionary with the same pairs fully separates the
		    // copy.
		    clone.DefaultSortOrders = DefaultSortOrders == null ? null : new Dictionary<string, string>(DefaultSortOrders);
            // Each value is cloned and cast directly, so a value whose Clone returns another type
            // throws InvalidCastException.
            clone.DisplayLocations = DisplayLocations.ToDictionary(e => e.Key, e => (PPIDisplayLocation) e.Value.Clone());
            return clone;
		}
	}
}
