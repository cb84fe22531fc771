/*
 * Base view model for cameras whose model implements IONVIFIO, holding connection, credential,
 * media-profile and tilt settings that raise change notifications only when a value really
 * changes. The stored tokens (MediaProfileToken, SlaveMediaProfileToken) are fed by Selected
 * properties that the UI binds to lists of available tokens. Those lists are refilled when a
 * CameraDetailsCommand for this camera arrives. Edit mode and the control target adjust which
 * slave-profile controls show and which fields are validated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.CameraProvider.UI.Common.Interfaces;
using Pelnetor.Core.UI.Common.ViewModels;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.SDK.UI.Common.Attributes;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Pelnetor.CameraProvider.UI.Common.ViewModels
{
    public abstract class ONVIFIOViewModel<T> : CameraDriverViewModel<T>, IONVIFIOViewModel
		where T : class, IONVIFIO
	{
		private string _iPAddress;
		private ushort _port;
		private bool _useTls;
		private int _connectionLimit;
		private string _userName;
		private string _password;
		private string _mediaProfileToken;
		private string _selectedMediaProfileToken;
		private string _slaveMediaProfileToken;
		private string _selectedSlaveMediaProfileToken;
		private OnvifSecurity _securityMode;
        private List<string> _mediaProfileTokens;
        private List<string> _slaveMediaProfileTokens;
		/// <summary>
		/// The tilt limits and offset exist only on this class, not on IONVIFIOViewModel.
		/// </summary>
		private double _minTilt;
		private double _maxTilt;
		private double _tiltOffset;
		private bool _hasSlaveMediaProfile;

		protected ONVIFIOViewModel(IDependencyInjector di)
			: base(di)
		{
		    // Only the master token list starts empty; SlaveMediaProfileTokens stays null until a
		    // details command carries tokens.
		    MediaProfileTokens = new List<string>();
            ShowPTZLimits = false;
		}

		[UserProperty]
		[IpAddressValidation("IPAddressValidation")]
		public string IPAddress
		{
			get { return _iPAddress; }
			set
			{
				if (_iPAddress == value)
					return;

				_iPAddress = value;
				NotifyPropertyChanged("IPAddress");
			}
		}

		[UserProperty]
		public ushort Port
		{
			get { return _port; }
			set
			{
				if (_port == value)
					return;

				_port = value;
				NotifyPropertyChanged("Port");
			}
		}

		[UserProperty]
		public bool UseTls
		{
			get { return _useTls; }
			set
			{
				if (_useTls == value)
					return;

				_useTls = value;
				NotifyPropertyChanged("UseTls");
			}
		}

		[UserProperty]
		public int ConnectionLimit
		{
			get { return _connectionLimit; }
			set
			{
				if (_connectionLimit == value)
					return;

				_connectionLimit = value;
				NotifyPropertyChanged("ConnectionLimit");
			}
		}

		[UserProperty]
		public string UserName
		{
			get { return _userName; }
			set
			{
				if (_userName == value)
					return;

				_userName = value;
				NotifyPropertyChanged("UserName");
			}
		}

		[UserProperty]
		public string Password
		{
			get { return _password; }
			set
			{
				if (_password == value)
					return;

				_password = value;
				NotifyPropertyChanged("Password");
			}
		}

		[UserProperty]
		public string MediaProfileToken
		{
			get { return _mediaProfileToken; }
			set
			{
				if (_mediaProfileToken == value)
					return;

				_mediaProfileToken = value;
				NotifyPropertyChanged("MediaProfileToken");
			}
		}

		public string SelectedMediaProfileToken
		{
			get { return _selectedMediaProfileToken; }
			set
			{
				if (_selectedMediaProfileToken == value)
					return;

				_selectedMediaProfileToken = value;
				// A null or empty selection leaves the stored token as it was, so clearing the
				// list selection never erases a saved profile.
				if (!string.IsNullOrEmpty(value))
				    MediaProfileToken = value;
				NotifyPropertyChanged("SelectedMediaProfileToken");
			}
		}

		[UserProperty]
		public string SlaveMediaProfileToken
		{
			get { return _slaveMediaProfileToken; }
			set
			{
				if (_slaveMediaProfileToken == value)
					return;

				_slaveMediaProfileToken = value;
				NotifyPropertyChanged("SlaveMediaProfileToken");
			}
		}

		public string SelectedSlaveMediaProfileToken
		{
			get { return _selectedSlaveMediaProfileToken; }
			set
			{
				if (_selectedSlaveMediaProfileToken == value)
					return;

				_selectedSlaveMediaProfileToken = value;
				// As with the master token, an empty selection keeps the previously saved slave
				// token.
				if (!string.IsNullOrEmpty(value))
					SlaveMediaProfileToken = value;
				NotifyPropertyChanged("SelectedSlaveMediaProfileToken");
			}
		}

		[UserProperty]
		public OnvifSecurity SecurityMode
		{
			get { return _securityMode; }
			set
			{
				if (_securityMode == value)
					return;

				_securityMode = value;
				NotifyPropertyChanged("SecurityMode");
			}
		}

        public List<string> MediaProfileTokens
        {
            get { return _mediaProfileTokens; }
            set
            {
                if (_mediaProfileTokens == value)
                    return;

                _mediaProfileTokens = value;
                NotifyPropertyChanged("MediaProfileTokens");
            }
        }

        public List<string> SlaveMediaProfileTokens
        {
            get { return _slaveMediaProfileTokens; }
            set
            {
                if (_slaveMediaProfileTokens == value)
                    return;

                _slaveMediaProfileTokens = value;
                NotifyPropertyChanged("SlaveMediaProfileTokens");
            }
        }

		[UserProperty]
		public double MinTilt
		{
			get { return _minTilt; }
			set
			{
				// Two distinct doubles never differ by less than double.Epsilon, so only an
				// exactly equal value is skipped; a NaN always gets stored and notified because
				// its comparison is false.
				if (Math.Abs(_minTilt - value) < double.Epsilon)
					return;

				_minTilt = value;
				NotifyPropertyChanged("MinTilt");
			}
		}

		[UserProperty]
		public double MaxTilt
		{
			get { return _maxTilt; }
			set
			{
				if (Math.Abs(_maxTilt - value) < double.Epsilon)
					return;

				_maxTilt = value;
				NotifyPropertyChanged("MaxTilt");
			}
		}

		[UserProperty]
		public double TiltOffset
		{
			get { return _tiltOffset; }
			set
			{
				if (Math.Abs(_tiltOffset - value) < double.Epsilon)
					return;

				_tiltOffset = value;
				NotifyPropertyChanged("TiltOffset");
			}
		}

		[UserProperty]
		public bool HasSlaveMediaProfile
		{
			get { return _hasSlaveMediaProfile; }
			set
			{
				if (_hasSlaveMediaProfile == value)
					return;

				_hasSlaveMediaProfile = value;
				NotifyPropertyChanged("HasSlaveMediaProfile");
				// ShowSlaveMediaProfiles is computed from this flag, so bound views must also be
				// told it changed.
				NotifyPropertyChanged("ShowSlaveMediaProfiles");
			}
		}

		[UserProperty]
		public OnvifPTZConfigurationViewModel ONVIFPTZConfiguration { get; set; }
        public bool ShowPTZLimits { get; set; }

        /// <summary>
        /// True only while editing and when the camera has a slave profile.
        /// </summary>
        public bool ShowSlaveMediaProfiles => HasSlaveMediaProfile && EditMode;

		protected override void EditModeChanged()
		{
            base.EditModeChanged();
            // Edit mode is the other input of ShowSlaveMediaProfiles, so its visibility is
            // refreshed here as well.
            NotifyPropertyChanged("ShowSlaveMediaProfiles");
		}

		protected override void CameraDetailsCommandHandler(CameraDetailsCommand command)
		{
			// Details for other cameras are ignored, and the base handler runs only for this one.
			if (command.CameraId != Id)
				return;

            base.CameraDetailsCommandHandler(command);
			// Invoke runs the list and selection updates synchronously on the dispatcher thread
			// before the handler returns.
			Dispatcher.Invoke((Action)(() =>
			{
                // With no tokens reported, both selections are cleared but the old lists are kept
                // and only re-announced; the stored tokens survive because empty selections do not
                // overwrite them.
                if (command.MediaProfileTokens == null)
                {
                    SelectedMediaProfileToken = null;
                    SelectedSlaveMediaProfileToken = null;
                    NotifyPropertyChanged("MediaProfileTokens");
                    NotifyPropertyChanged("SlaveMediaProfileTokens");
                }
                else
                {
                    // Each list is a fresh copy, so the setters' reference check always passes and
                    // both lists notify, even when the contents are unchanged.
                    MediaProfileTokens = new List<string>(command.MediaProfileTokens);
                    SlaveMediaProfileTokens = new List<string>(command.MediaProfileTokens);
				    // A previous selection survives only if it is still in the new list. For
				    // example, with "A" selected and new tokens "B" and "C", the selection becomes
				    // null while MediaProfileToken stays "A".
				    SelectedMediaProfileToken = MediaProfileTokens.FirstOrDefault(t => t == SelectedMediaProfileToken);
				    // The slave selection is matched against MediaProfileTokens, which holds the
				    // same tokens as SlaveMediaProfileTokens at this point.
				    SelectedSlaveMediaProfileToken = MediaProfileTokens.FirstOrDefault(t => t == SelectedSlaveMediaProfileToken);
                }
			}));
		}

        public override void PopulateVideoViewerDetails(VideoViewerViewModel viewer)
        {
            // The credentials are set before the base call, so if the base assigns these fields
            // too, its values take effect.
            viewer.UserName = UserName;
            viewer.Password = Password;

            base.PopulateVideoViewerDetails(viewer);
        }

        protected override void ControlTargetChanged()
        {
            base.ControlTargetChanged();

            // A missing control target counts as direct: the IP address is then validated and
            // ExternalId is not, and the reverse holds otherwise.
            if (SelectedControlTarget?.IsDirect ?? true)
            {
                DisabledValidations.Add(nameof(ExternalId));
                DisabledValidations.Remove(nameof(IPAddress));
            }
            else
            {
                DisabledValidations.Remove(nameof(ExternalId));
                DisabledValidations.Add(nameof(IPAddress));
            }
        }
	}
}
