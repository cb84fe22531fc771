using System;
using System.Collections.Generic;
using System.Globalization;
using VALVOBEX.Nexus.SDK.Utils;

namespace VALVOBEX.Nexus.SDK
{
  //! WSGUI device.
  public class WSGUI : Device
  {
    /*! Name of the property that is raised when the value of the Server property is changed. */
    public const string PROPERTY_NAME_SERVER = "Server";
    /*! Name of the property that is raised when the value of the LatestChangeTimestamp property is changed. */
    public const string PROPERTY_NAME_LATEST_CHANGE_TIMESTAMP = "LatestChangeTimestamp";
    /*! Name of the property that is raised when the value of the WatchdogInterval property is changed. */
    public const string PROPERTY_NAME_WATCHDOG_INTERVAL = "WatchdogInterval";
    /*! Name of the property that is raised when the value of the UserName property is changed. */
    public const string PROPERTY_NAME_USER_NAME = "UserName";
    /*! Name of the property that is raised when the value of the UserGroups property is changed. */
    public const string PROPERTY_NAME_USER_GROUPS = "UserGroups";
    /*! Name of the property that is raised when the value of the Licenses property is changed. */
    public const string PROPERTY_NAME_LICENSES = "Licenses";
    /*! Name of the property that is raised when the value of the ScreensResolutions property is changed. */
    public const string PROPERTY_NAME_SCREENS_RESOLUTIONS = "ScreensResolutions";
    /// <summary>
    /// A notification must have at least 12 comma-separated fields and start with "$WSGUI". Fields
    /// 1-3 and 5-10 are read, and fields 4 and 11 are not.
    /// </summary>
    private const short EXPECTED_FIELDS = 12;
    /// <summary>
    /// User groups and licenses are both separated by '|', so neither a group name nor a license
    /// name can contain '|'.
    /// </summary>
    private const char SEPARATOR_USER_GROUPS_CHR = '|';
    private const char SEPARATOR_LICENSES_CHR = '|';
    /// <summary>
    /// Screen resolutions come as flat width|height pairs, so a valid list always has an even
    /// number of entries.
    /// </summary>
    private const short EXPECTED_SCREEN_RESOLUTION_FIELDS = 2;
    private const short SCREEN_RESOLUTION_WIDTH_INDEX = 0;
    private const short SCREEN_RESOLUTION_HEIGHT_INDEX = 1;
    private Server server;
    private string latestChangeTimestamp;
    private int watchdogInterval;
    private string userName;
    private string[] userGroups;
    private Dictionary<string, int> licenses;
    private List<Size> screensResolutions;
    /// <summary>
    /// These keep the raw text of the last notification, so changes are detected by comparing text
    /// rather than the parsed collections.
    /// </summary>
    private string userGroupsString;
    private string licensesString;
    private string screensResolutionsString;
    //! WSGUI constructor.
    /*!
     * \param associatedServer The associated Nexus server.
     */
    public WSGUI(Server associatedServer)
    {
      this.server = associatedServer;
    }
    //! Gets or sets the Nexus server to which the device belongs to.
    /*!
     * Get and set accessors of the property are mapped to the GetServer and SetServer methods (not implemented since this is a read-only property).
     * \sa PropertyChanged
     */
    public Server Server
    {
      get
      {
        return this.server;
      }
      private set
      {
        if (this.server == value)
          return;
        this.server = value;
        this.OnPropertyChanged(WSGUI.PROPERTY_NAME_SERVER);
      }
    }
    //! Gets or sets the timestamp of the latest change that has been done in WSGUI (the application).
    /*!
     * Get and set accessors of the property are mapped to the GetLatestChangeTimestamp and SetLatestChangeTimestamp methods (not implemented since this is a read-only property).
     * \sa PropertyChanged
     */
    public string LatestChangeTimestamp
    {
      get
      {
        return this.latestChangeTimestamp;
      }
      set
      {
        // String comparison: an equal timestamp string raises nothing.
        if (!(this.latestChangeTimestamp != value))
          return;
        this.latestChangeTimestamp = value;
        this.OnPropertyChanged(WSGUI.PROPERTY_NAME_LATEST_CHANGE_TIMESTAMP);
      }
    }
    //! Gets or sets the watchdog interval (in seconds).
    /*!
     * Get and set accessors of the property are mapped to the GetWatchdogInterval and SetWatchdogInterval methods (not implemented since this is a read-only property).
     * \sa PropertyChanged
     */
    public int WatchdogInterval
    {
      get
      {
        return this.watchdogInterval;
      }
      set
      {
        if (this.watchdogInterval == value)
          return;
        this.watchdogInterval = value;
        this.OnPropertyChanged(WSGUI.PROPERTY_NAME_WATCHDOG_INTERVAL);
      }
    }
    //! Gets or sets the name of the User logged in.
    public string UserName
    {
      get { return userName; }
      set
      {
        if (userName != value)
        {
          userName = value;
          OnPropertyChanged(PROPERTY_NAME_USER_NAME);
        }
      }
    }
    //! Gets or sets the groups to which the User logged in belongs to.
    public string[] UserGroups
    {
      get { return userGroups; }
      set
      {
        // Reference comparison: assigning a new array with the same contents still raises
        // PropertyChanged.
        if (userGroups != value)
        {
          userGroups = value;
          OnPropertyChanged(PROPERTY_NAME_USER_GROUPS);
        }
      }
    }
    //! Gets the active feature licenses.
    public Dictionary<string, int> Licenses
    {
      get { return licenses; }
      set
      {
        // Reference comparison only; changes made inside the same dictionary instance raise
        // nothing here.
        if (licenses != value)
        {
          licenses = value;
          OnPropertyChanged(PROPERTY_NAME_LICENSES);
        }
      }
    }
    //! Gets the resolutions of all screens attached to the graphics device.
    public List<Size> ScreensResolutions
    {
      get { return screensResolutions; }
      set
      {
        if (screensResolutions != value)
        {
          screensResolutions = value;
          OnPropertyChanged(PROPERTY_NAME_SCREENS_RESOLUTIONS);
        }
      }
    }
    //! Initializes a WSGUI device from its UDP notification.
    /*!
     * \param udpNotification The UDP notification message.
     * \throw SDKException When a non-existent function, subfunction, device type or device is requested (\a Result properties 31, 32, 37 and 39, respectively), or if the resulting message has wrong length (101 \a Result property).
     */
    protected override void InitializeFromUDPNotification(string udpNotification)
    {
      if (this.Locked)
        return;
      // Active is false while fields are applied and becomes true again only at the end; an
      // exception leaves it false.
      this.Active = false;
      string[] strArray = udpNotification.Split(new char[1]
      {
        ','
      });
      // Input that is too short or has the wrong tag throws 101 before any state is touched.
      if (strArray == null)
        throw new SDKException(101);
      if (strArray.Length < (int) WSGUI.EXPECTED_FIELDS || !(strArray[0] == "$WSGUI"))
        throw new SDKException(101);
      // Fields that fail to parse are left as 0, just like in the WideEye parser.
      byte result1;
      byte.TryParse(strArray[1], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result1);
      short result2;
      short.TryParse(strArray[2], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result2);
      short result3;
      short.TryParse(strArray[3], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result3);
      int result4;
      int.TryParse(strArray[6], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result4);
      // The flag is computed before any assignment. Groups, licenses and resolutions are compared
      // as raw text against the strings from the previous notification.
      bool flag = this.Id != (int) result1 || this.Health != result2 || ((int) this.LastBITResult != (int) result3 || this.LatestChangeTimestamp != strArray[5]) || (this.WatchdogInterval != result4 || this.UserName != strArray[7] || userGroupsString != strArray[8] || licensesString != strArray[9] || screensResolutionsString != strArray[10]);
      this.Id = (byte) result1;
      this.Health = result2;
      this.LastBITResult = result3;
      this.LatestChangeTimestamp = strArray[5];
      this.WatchdogInterval = result4;
      // This goes through the property setter, so UserName raises its own PropertyChanged.
      UserName = strArray[7];
      // The Process methods write the backing fields directly. UserGroups, Licenses and
      // ScreensResolutions therefore raise no PropertyChanged from notifications, only the
      // DeviceChanged below.
      ProcessUserGroupsString(strArray[8]);
      ProcessLicensesString(strArray[9]);
      ProcessScreensResolutionsString(strArray[10]);
      if (flag)
        this.OnDeviceChanged();
      this.Active = true;
    }
    //! Sends to the GUI the overall statuses of the system.
    /*!
     * \param status Last STAGS message.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void Status(string status)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 48;
      commandMessage.DeviceId = (byte) this.Id;
      commandMessage.AddParameter(status);
      // Console commands wait for the server timeout plus 500.
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 500);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Sends user actions to the Nexus Server.
    /*!
     * \param action Action performed by the user.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void UserAction(string action)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 2;
      commandMessage.DeviceType = (byte) 48;
      commandMessage.DeviceId = (byte) this.Id;
      commandMessage.AddParameter(action);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 500);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the WSGUI device health.
    /*!
     * \param health WSGUI device health.
     * \throw SDKException When a comunication error occurs (800 \a Result property).
     */
    public void HealthGet(ref short health)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 20;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 48;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter((object) health);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 500);
      health = (short) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the WSGUI device last NMEA string sent.
    /*!
     * \param lastnmea Last NMEA string sent.
     * \throw SDKException When a comunication error occurs (800 \a Result property).
     */
    public void LastNMEAGet(ref string lastnmea)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 21;
      commandMessage.SubFunction = (byte) 4;
      commandMessage.DeviceType = (byte) 48;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter(lastnmea);
      // Unlike the other console commands, this one waits for the server timeout plus 400.
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      lastnmea = (string) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }

    private void ProcessUserGroupsString(string value)
    {
      // The raw text is stored first, so the next notification compares against it even when
      // parsing produced nothing useful.
      userGroupsString = value;
      if (value != null)
        userGroups = value.Split(SEPARATOR_USER_GROUPS_CHR);
      else
        userGroups = null;
    }

    private void ProcessLicensesString(string value)
    {
      int result;

      licensesString = value;

      // The same dictionary instance is reused and cleared, so callers holding the Licenses
      // reference see it change in place.
      if (licenses == null)
        licenses = new Dictionary<string, int>();
      licenses.Clear();
      if (value != null)
      {
        // The format is alternating name|count entries; for example "A|3|B|5" gives {A:3, B:5}.
        string[] licensesParts = value.Split(SEPARATOR_LICENSES_CHR);
        // The bound Length-1 skips a trailing name that has no count, so "A|3|C" gives only {A:3}.
        // A pair whose count is not an integer is dropped.
        for (int i = 0; i < licensesParts.Length - 1; i += 2)
          if (int.TryParse(licensesParts[i + 1], out result))
            licenses.Add(licensesParts[i], result);
      }
      else
        licenses = null;
    }

    private void ProcessScreensResolutionsString(string value)
    {
      int width;
      int height;
      string[] screenResolutions;

      // The list instance is created once and reused; it is never set to null.
      if (screensResolutions == null)
        screensResolutions = new List<Size>();

      // The raw text is recorded before validation, so a rejected value still counts as already
      // seen on the next comparison.
      screensResolutionsString = value;
      if (value != null)
      {
        screenResolutions = value.Split(SEPARATOR_LICENSES_CHR);
        // With an odd number of entries the previous resolutions are kept unchanged; for example
        // "1920|1080|1280" keeps the old list.
        if ((screenResolutions == null) || (screenResolutions.Length % 2 != 0))
          return;
        // For example, "1920|1080|1280|1024" gives two sizes. A pair with a non-integer width or
        // height is skipped, so the list can end up shorter than half the entry count.
        screensResolutions.Clear();
        for (int i = 0; i < screenResolutions.Length; i += 2)
          if (int.TryParse(screenResolutions[i], out width) && int.TryParse(screenResolutions[i + 1], out height))
            screensResolutions.Add(new Size(width, height));
      }
      else
        screensResolutions.Clear();
    }
  }
}
