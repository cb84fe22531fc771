/*
 * Extends the PelcoDIO view model with URL, video channel, program id, COM port and timeout
 * settings for models implementing IVIPXIO. Each setter stores the value and raises a change
 * notification only when it differs from the current one. The URL and video channel carry
 * validation attributes; the other settings have none.
 */
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.UI.Common.Interfaces;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Attributes;

namespace Pelnetor.CameraProvider.UI.Common.ViewModels
{
	public abstract class VIPXIOViewModel<T> : PelcoDIOViewModel<T>, IVIPXIOViewModel
		where T : class, IVIPXIO
	{
		private string _url;
		/// <summary>
		/// VideoChannel is exposed only on this class, not through IVIPXIOViewModel.
		/// </summary>
		private int _videoChannel;
		private int _progId;
		private int _cOMPort;
		private int _defaultTimeout;
		private int _retryTimeout;

		protected VIPXIOViewModel(IDependencyInjector di)
			: base(di)
		{
		}

		/// <summary>
		/// The URL is marked required, so a null or unset value is flagged by validation.
		/// </summary>
		[UserProperty]
		[RequiredValidation]
		public string URL
		{
			get { return _url; }
			set
			{
				if (_url == value)
					return;

				_url = value;
				NotifyPropertyChanged("URL");
			}
		}

		/// <summary>
		/// The allowed range is 1 to 64, so the default of 0 fails validation until a channel is
		/// chosen.
		/// </summary>
		[UserProperty]
		[NumericValidation(1, 64, "RangeValidation")]
		public int VideoChannel
		{
			get { return _videoChannel; }
			set
			{
				if (_videoChannel == value)
					return;

				_videoChannel = value;
				NotifyPropertyChanged("VideoChannel");
			}
		}

		/// <summary>
		/// ProgId, COMPort and both timeouts have no validation attributes, so any int, including 0
		/// or negatives, is accepted here.
		/// </summary>
		[UserProperty]
		public int ProgId
		{
			get { return _progId; }
			set
			{
				if (_progId == value)
					return;

				_progId = value;
				NotifyPropertyChanged("ProgId");
			}
		}

		[UserProperty]
		public int COMPort
		{
			get { return _cOMPort; }
			set
			{
				if (_cOMPort == value)
					return;

				_cOMPort = value;
				NotifyPropertyChanged("COMPort");
			}
		}

		[UserProperty]
		public int DefaultTimeout
		{
			get { return _defaultTimeout; }
			set
			{
				if (_defaultTimeout == value)
					return;

				_defaultTimeout = value;
				NotifyPropertyChanged("DefaultTimeout");
			}
		}

		[UserProperty]
		public int RetryTimeout
		{
			get { return _retryTimeout; }
			set
			{
				if (_retryTimeout == value)
					return;

				_retryTimeout = value;
				NotifyPropertyChanged("RetryTimeout");
			}
		}
	}
}
