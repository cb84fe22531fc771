/*
 * Declares the connection, credential, media-profile and PTZ settings that an editable camera
 * driver view model exposes for binding. Each stored profile token has a Selected counterpart
 * picked from the matching token list. ShowSlaveMediaProfiles has only a getter because
 * implementations derive it from other state.
 */
using System.Collections.Generic;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.CameraProvider.UI.Common.ViewModels;
using Pelnetor.Core.UI.Common.Interfaces;

namespace Pelnetor.CameraProvider.UI.Common.Interfaces
{
	public interface IONVIFIOViewModel : ICameraDriverViewModel
	{
		string IPAddress { get; set; }
		ushort Port { get; set; }
		bool UseTls { get; set; }
		int ConnectionLimit { get; set; }
		string UserName { get; set; }
		string Password { get; set; }
		OnvifSecurity SecurityMode { get; set; }
		string MediaProfileToken { get; set; }
		string SlaveMediaProfileToken { get; set; }
		string SelectedMediaProfileToken { get; set; }
		string SelectedSlaveMediaProfileToken { get; set; }
        List<string> MediaProfileTokens { get; set; }
        List<string> SlaveMediaProfileTokens { get; set; }
	    bool HasSlaveMediaProfile { get; set; }
		bool ShowSlaveMediaProfiles { get; }
		OnvifPTZConfigurationViewModel ONVIFPTZConfiguration { get; set; }
        bool ShowPTZLimits { get; set; }
    }
}
