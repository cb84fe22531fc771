/*
 * Editable pan, tilt and zoom minimum and maximum values for an OnvifPTZConfiguration model. Each
 * setter raises a change notification only when the value differs from the stored one.
 */
using System;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Attributes;
using Pelnetor.SDK.UI.WPF.Common.ViewModels;

namespace Pelnetor.CameraProvider.UI.Common.ViewModels
{
	public class OnvifPTZConfigurationViewModel : ViewModelBase<OnvifPTZConfiguration>
	{
		public OnvifPTZConfigurationViewModel(IDependencyInjector di)
			: base(di)
		{

		}

		/// <summary>
		/// Backing fields for the limits, all starting at 0 until set.
		/// </summary>
		private float _minPan;
		private float _maxPan;
		private float _minTilt;
		private float _maxTilt;
		private float _minZoom;
		private float _maxZoom;

		[UserProperty]
		public float MinPan
		{
			get { return _minPan; }
			set
			{
				// The float difference is widened to double for the comparison, and any nonzero
				// float difference is at least float.Epsilon, which is larger than double.Epsilon.
				// So only an exactly equal value is skipped, and NaN always notifies.
				if (Math.Abs(_minPan - value) < double.Epsilon)
					return;

				_minPan = value;
				NotifyPropertyChanged("MinPan");
			}
		}

		[UserProperty]
		public float MaxPan
		{
			get { return _maxPan; }
			set
			{
				if (Math.Abs(_maxPan - value) < double.Epsilon)
					return;

				_maxPan = value;
				NotifyPropertyChanged("MaxPan");
			}
		}

		[UserProperty]
		public float MinTilt
		{
			get { return _minTilt; }
			set
			{
				if (Math.Abs(_minTilt - value) < double.Epsilon)
					return;

				_minTilt = value;
				NotifyPropertyChanged("MinTilt");
			}
		}

		[UserProperty]
		public float MaxTilt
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
		public float MinZoom
		{
			get { return _minZoom; }
			set
			{
				if (Math.Abs(_minZoom - value) < double.Epsilon)
					return;

				_minZoom = value;
				NotifyPropertyChanged("MinZoom");
			}
		}

		[UserProperty]
		public float MaxZoom
		{
			get { return _maxZoom; }
			set
			{
				if (Math.Abs(_maxZoom - value) < double.Epsilon)
					return;

				_maxZoom = value;
				NotifyPropertyChanged("MaxZoom");
			}
		}
	}
}
