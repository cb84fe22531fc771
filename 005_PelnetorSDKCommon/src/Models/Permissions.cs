/*
 * Sets each permission flag from a role at construction and otherwise acts as a plain settable set
 * of flags and limits. The flags fall into three groups: always true, true for every role except
 * User, and true only for Administrator. The two site limits start at 0. Clone yields a full copy
 * because every member is a value type.
 */
using System;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Models
{
  public class Permissions : ICloneable
  {
    /// <summary>
    /// The default argument makes a parameterless call build the most restricted set, the one for
    /// User.
    /// </summary>
    public Permissions(UserRole defaultRole = UserRole.User)
    {
      // For every role other than User (the operator) this is true.
      AllowRadarData = defaultRole!=UserRole.User;
      // Flags set to true here hold for every role, User included.
      AllowResize = true;
      AllowPPIOpacity = true;
      AllowPasswordChange = defaultRole != UserRole.User;
      AllowAreaArmDisarm = defaultRole != UserRole.User;
      AllowLivePanelToggle = true;
      AllowLayerVisibilityToggle = defaultRole != UserRole.User;
      AllowSettingHomePosition = defaultRole != UserRole.User;
      AllowPlaybackTab = true;
      AllowAlarmAcknowledge = true;
      AllowAlarmClear = defaultRole != UserRole.User;
      AllowSystemProfileChange = defaultRole != UserRole.User;
      AllowBreachLineArmDisarm = defaultRole != UserRole.User;
      AllowUserToEditSettings=true;
      AllowManualCameraMove=true;
      AllowPPIUserPresets=true;
      AllowViewerPinning=true;
      SitePanLimit=0;
      SiteMinZoomLimit=0;
      // Only Administrator gets these three. A User gets none of them and none of the non-User
      // flags above, but keeps resize, opacity, playback, alarm acknowledge and relay toggle,
      // among others.
      AllowUIPause=defaultRole==UserRole.Administrator;
      AllowCameraModeChange=defaultRole==UserRole.Administrator;
      AllowCameraZoomModeChange=defaultRole==UserRole.Administrator;
      AllowRelayToggle=true;
    }

    public bool AllowRadarData { get; set; }
    public bool AllowResize { get; set; }
    public bool AllowPPIOpacity { get; set; }
    public bool AllowPasswordChange { get; set; }
    public bool AllowAreaArmDisarm { get; set; }
    public bool AllowLivePanelToggle { get; set; }
    public bool AllowLayerVisibilityToggle { get; set; }
    public bool AllowSettingHomePosition { get; set; }
    public bool AllowPlaybackTab { get; set; }
    public bool AllowAlarmAcknowledge { get; set; }
    public bool AllowAlarmClear { get; set; }
    public bool AllowSystemProfileChange { get; set; }
    public bool AllowBreachLineArmDisarm { get; set; }
    public bool AllowUserToEditSettings { get; set; }
    public bool AllowManualCameraMove { get; set; }
    public bool AllowPPIUserPresets { get; set; }
    public double SitePanLimit { get; set; }
    public double SiteMinZoomLimit { get; set; }
    public bool AllowViewerPinning { get; set; }
    public bool AllowUIPause { get; set; }
    public bool AllowCameraModeChange { get; set; }
    public bool AllowCameraZoomModeChange { get; set; }
    public bool AllowRelayToggle { get; set; }
    public object Clone() => (Permissions)this.MemberwiseClone();
  }
}
