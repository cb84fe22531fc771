using System;
using System.Globalization;

namespace VALVOBEX.Nexus.SDK
{
  //! WideEye Device.
  public class WideEye : Device
  {
    /*! Name of the property that is raised when the value of the Server property is changed. */
    public const string PROPERTY_NAME_SERVER = "Server";
    /*!
     * Name of the property that is raised when the value of the GeneralXOffset property is changed.
     * \deprecated This property is deprecated and is not used anymore.
     */
    public const string PROPERTY_NAME_GENERAL_X_OFFSET = "GeneralXOffset";
    /*!
     * Name of the property that is raised when the value of the GeneralYOffset property is changed.
     * \deprecated This property is deprecated and is not used anymore.
     */
    public const string PROPERTY_NAME_GENERAL_Y_OFFSET = "GeneralYOffset";
    /*! Name of the property that is raised when the value of the HardwareAGC property is changed. */
    public const string PROPERTY_NAME_HARDWARE_AGC = "HardwareAGC";
    /*!
     * Name of the property that is raised when the value of the AssociatedLeftIRId property is changed.
     * \deprecated This property is deprecated since version 1.11.34. Use the Links/LinkedDevicesByType property method instead.
     */
    public const string PROPERTY_NAME_ASSOCIATED_LEFT_IR_ID = "AssociatedLeftIRId";
    /*!
     * Name of the property that is raised when the value of the AssociatedRightIRId property is changed.
     * \deprecated This property is deprecated since version 1.11.34. Use the Links/LinkedDevicesByType property method instead.
     */
    public const string PROPERTY_NAME_ASSOCIATED_RIGHT_IR_ID = "AssociatedRightIRId";
    /*!
     * Name of the property that is raised when the value of the ColocatedSensorEnabled property is changed.
     * \deprecated This property is deprecated and is not used anymore.
     */
    public const string PROPERTY_NAME_COLOCATED_SENSOR_ENABLED = "ColocatedSensorEnabled";
    /*!
     * Name of the property that is raised when the value of the ColocatedSensorId property is changed.
     * \deprecated This property is deprecated and is not used anymore.
     */
    public const string PROPERTY_NAME_COLOCATED_SENSOR_ID = "ColocatedSensorId";
    /*!
     * Name of the property that is raised when the value of the Range property is changed.
     * \deprecated This property is deprecated and is not used anymore.
     */
    public const string PROPERTY_NAME_RANGE = "Range";
    /// <summary>
    /// A notification must have at least 13 comma-separated fields. Field 0 must be the "$WIDEEYE"
    /// tag. Fields 1-3 and 5-12 are read and field 4 is not. Extra trailing fields are accepted and
    /// ignored.
    /// </summary>
    private const short EXPECTED_FIELDS = 13;
    private Server server;
    private int generalXOffset;
    private int generalYOffset;
    private int hardwareAGC;
    private byte associatedLeftIRId;
    private byte associatedRightIRId;
    private int colocatedSensorEnabled;
    private string colocatedSensorId;
    private int range;
    //! WideEye constructor.
    /*!
     * \param associatedServer The associated Nexus server.
     */
    public WideEye(Server associatedServer)
    {
      // The server supplies the TCP socket and the base timeout that every command below uses, so
      // it has to be set before any command is sent.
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
        // Reference comparison, so PropertyChanged is raised only when a different Server instance
        // is assigned.
        if (this.server == value)
          return;
        this.server = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_SERVER);
      }
    }
    //! Gets or sets \a GeneralXOffset.
    /*!
     * Get and set accessors of the property are mapped to the GetGeneralXOffset and SetGeneralXOffset methods (not implemented since this is a read-only property).
     * \deprecated This property is deprecated and is not used anymore.
     * \sa PropertyChanged
     */
    public int GeneralXOffset
    {
      get
      {
        return this.generalXOffset;
      }
      set
      {
        if (this.generalXOffset == value)
          return;
        this.generalXOffset = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_GENERAL_X_OFFSET);
      }
    }
    //! Gets or sets \a GeneralYOffset.
    /*!
     * Get and set accessors of the property are mapped to the GetGeneralYOffset and SetGeneralYOffset methods (not implemented since this is a read-only property).
     * \deprecated This property is deprecated and is not used anymore.
     * \sa PropertyChanged
     */
    public int GeneralYOffset
    {
      get
      {
        return this.generalYOffset;
      }
      set
      {
        if (this.generalYOffset == value)
          return;
        this.generalYOffset = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_GENERAL_Y_OFFSET);
      }
    }
    //! Gets or sets the device automatic gain control (AGC) between its internal calibration and histogram models.
    /*!
     * Get and set accessors of the property are mapped to the GetHardwareAGC and SetHardwareAGC methods.
     * \sa PropertyChanged
     */
    public int HardwareAGC
    {
      get
      {
        return this.hardwareAGC;
      }
      set
      {
        if (this.hardwareAGC == value)
          return;
        this.hardwareAGC = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_HARDWARE_AGC);
      }
    }
    //! Gets or sets the ID of the associated left (low thermal bandwidth) IR device.
    /*!
     * Get and set accessors of the property are mapped to the GetAssociatedLeftIRId and SetAssociatedLeftIRId methods (not implemented since this is a read-only property).
     * \deprecated This property is deprecated since version 1.11.34. Use the Links/LinkedDevicesByType property method instead.
     * \sa PropertyChanged
     */
    public byte AssociatedLeftIRId
    {
      get
      {
        return this.associatedLeftIRId;
      }
      set
      {
        if (this.associatedLeftIRId == value)
          return;
        this.associatedLeftIRId = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_ASSOCIATED_LEFT_IR_ID);
      }
    }
    //! Gets or sets the ID of the associated right (high thermal bandwidth) IR device.
    /*!
     * Get and set accessors of the property are mapped to the GetAssociatedRightIRId and SetAssociatedRightIRId methods (not implemented since this is a read-only property).
     * \deprecated This property is deprecated since version 1.11.34. Use the Links/LinkedDevicesByType property method instead.
     * \sa PropertyChanged
     */
    public byte AssociatedRightIRId
    {
      get
      {
        return this.associatedRightIRId;
      }
      set
      {
        if (this.associatedRightIRId == value)
          return;
        this.associatedRightIRId = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_ASSOCIATED_RIGHT_IR_ID);
      }
    }
    //! Gets the device's co-located sensor enabled indication.
    /*!
     * Get and set accessors of the property are mapped to the GetColocatedSensorEnabled and SetColocatedSensorEnabled methods.
     * \deprecated This property is deprecated and is not used anymore.
     * \sa PropertyChanged
     */
    public int ColocatedSensorEnabled
    {
      get
      {
        return this.colocatedSensorEnabled;
      }
      set
      {
        if (this.colocatedSensorEnabled == value)
          return;
        this.colocatedSensorEnabled = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_COLOCATED_SENSOR_ENABLED);
      }
    }
    //! Gets the device's co-located sensor host ID.
    /*!
     * Get and set accessors of the property are mapped to the GetColocatedSensorHostId and SetColocatedSensorHostId methods.
     * \deprecated This property is deprecated and is not used anymore.
     * \sa PropertyChanged
     */
    public string ColocatedSensorId
    {
      get
      {
        return this.colocatedSensorId;
      }
      set
      {
        // String equality: assigning an equal string raises nothing, and going from null to an
        // empty string counts as a change.
        if (!(this.colocatedSensorId != value))
          return;
        this.colocatedSensorId = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_COLOCATED_SENSOR_ID);
      }
    }
    //! Gets \a Range.
    /*!
     * Get and set accessors of the property are mapped to the GetRange and SetRange methods (not implemented since this is a read-only property).
     * \deprecated This property is deprecated and is not used anymore.
     * \sa PropertyChanged
     */
    public int Range
    {
      get
      {
        return this.range;
      }
      set
      {
        if (this.range == value)
          return;
        this.range = value;
        this.OnPropertyChanged(WideEye.PROPERTY_NAME_RANGE);
      }
    }
    //! Initializes a WideEye device from its UDP notification.
    /*!
     * \param udpNotification The UDP notification message.
     * \throw SDKException When a non-existent function, subfunction, device type or device is requested (\a Result properties 31, 32, 37 and 39, respectively), or if the resulting message has wrong length (101 \a Result property).
     */
    protected override void InitializeFromUDPNotification(string udpNotification)
    {
      // A locked device ignores notifications completely; neither Active nor any property is
      // touched.
      if (this.Locked)
        return;
      // Active stays false for the whole update. If parsing throws, the device is left inactive
      // until a later notification completes.
      this.Active = false;
      string[] strArray = udpNotification.Split(new char[1]
      {
        ','
      });
      if (strArray == null)
        throw new SDKException(101);
      // A message that is too short or has the wrong tag is rejected with result 101 before any
      // property is changed.
      if (strArray.Length < (int) WideEye.EXPECTED_FIELDS || !(strArray[0] == "$WIDEEYE"))
        throw new SDKException(101);
      // None of the TryParse results are checked. A field that is empty, not numeric or out of
      // range leaves its value at 0. For example, "300" in a byte field such as the Id becomes 0.
      byte result1;
      // NumberStyles.Any with SDK.Culture allows signs, separators and currency symbols in the
      // number, according to that culture.
      byte.TryParse(strArray[1], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result1);
      short result2;
      short.TryParse(strArray[2], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result2);
      short result3;
      short.TryParse(strArray[3], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result3);
      int result4;
      int.TryParse(strArray[5], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result4);
      int result5;
      int.TryParse(strArray[6], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result5);
      int result6;
      int.TryParse(strArray[7], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result6);
      byte result7;
      byte.TryParse(strArray[8], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result7);
      byte result8;
      byte.TryParse(strArray[9], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result8);
      int result9;
      int.TryParse(strArray[10], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result9);
      int result10;
      int.TryParse(strArray[12], NumberStyles.Any, (IFormatProvider) SDK.Culture, out result10);
      // The change flag has to be computed before the assignments below, because each setter
      // overwrites the value it would be compared against.
      bool flag = this.Id != (int) result1 || this.Health != result2 || ((int) this.LastBITResult != (int) result3 || this.GeneralXOffset != result4) || (this.GeneralYOffset != result5 || this.HardwareAGC != result6 || ((int) this.AssociatedLeftIRId != (int) result7 || (int) this.AssociatedRightIRId != (int) result8)) || (this.ColocatedSensorEnabled != result9 || this.ColocatedSensorId != strArray[11] || this.Range != result10);
      // Each setter raises its own PropertyChanged only when its value differs. DeviceChanged
      // below is raised at most once per notification.
      this.Id = (byte) result1;
      this.Health = result2;
      this.LastBITResult = result3;
      this.GeneralXOffset = result4;
      this.GeneralYOffset = result5;
      this.HardwareAGC = result6;
      this.AssociatedLeftIRId = result7;
      this.AssociatedRightIRId = result8;
      this.ColocatedSensorEnabled = result9;
      // Field 11 is stored as raw text without parsing; an empty field gives an empty string, not
      // null.
      this.ColocatedSensorId = strArray[11];
      this.Range = result10;
      // DeviceChanged fires only when at least one of the parsed fields differs from the value
      // held before this notification.
      if (flag)
        this.OnDeviceChanged();
      // Active becomes true only after every field has been applied.
      this.Active = true;
    }
    //! Corrects position and distance measurement.
    /*!
     * \param index Index of the calibration.
     * \param offset_correction_x Offset correction in pixels along the x axis.
     * \param offset_correction_y Offset correction in pixels along the y axis.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void VideoCorrectionSet(short index, short offset_correction_x, short offset_correction_y)
    {
      // Each command is addressed by Function, SubFunction, device type 14 and this device's Id.
      // The Id is cast to byte, so an Id above 255 keeps only its low 8 bits.
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // Parameters are sent in the order they are added: index, then x, then y.
      commandMessage.AddParameter((object) index);
      commandMessage.AddParameter((object) offset_correction_x);
      commandMessage.AddParameter((object) offset_correction_y);
      // This waits for the reply for the server timeout plus 400 and throws if the communication
      // fails.
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }

    /*!
     * \brief Gets the values ​​of position and distance measurement correction.
     * @param index Index of the value to get.
     * @param offset_correction_x Offset correction in pixels along the x axis.
     * @param offset_correction_y Offset correction in pixels along the y axis.
     * @throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void VideoCorrectionGet(short index, ref short offset_correction_x, ref short offset_correction_y)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 2;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      commandMessage.AddParameter((object) index);
      // The reply is filled in advance with one value per expected field, in the same order they
      // are read back by index below.
      replyMessage.AddParameter((object) offset_correction_x);
      replyMessage.AddParameter((object) offset_correction_y);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      // The ref outputs are written before the return code is checked. If an exception follows,
      // the caller's variables already hold whatever the reply carried.
      offset_correction_x = (short) replyMessage.Parameters[0];
      offset_correction_y = (short) replyMessage.Parameters[1];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Sets video Field Of View (FOV).
    /*!
     * \param fov Field Of View (FOV) in degrees.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void VideoFOVSet(float fov)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 3;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      commandMessage.AddParameter((object) fov);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets video Field Of View (FOV).
    /*!
     * \param fov Field Of View (FOV) in degrees.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void VideoFOVGet(ref float fov)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 4;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // The reply is filled in advance with a float, matching the cast to float when it is read
      // back.
      replyMessage.AddParameter((object) fov);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      fov = (float) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the video parameters of the channels that are being streamed by the WideEye device.
    /*!
     * \param index Index of the channel to request the video parameters from.
     * \param cols Stream columns.
     * \param rows Stream rows.
     * \param ipaddress IP address of the video streamer.
     * \param port UDP port of the video stream.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void VideoParamsGet(short index, ref short cols, ref short rows, ref string ipaddress, ref short port)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 5;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      commandMessage.AddParameter((object) index);
      replyMessage.AddParameter((object) cols);
      replyMessage.AddParameter((object) rows);
      // The address slot is filled in advance with the caller's string, which may be null, in the
      // third position, so the order here must match indexes 0-3 below.
      replyMessage.AddParameter(ipaddress);
      replyMessage.AddParameter((object) port);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      cols = (short) replyMessage.Parameters[0];
      rows = (short) replyMessage.Parameters[1];
      ipaddress = (string) replyMessage.Parameters[2];
      port = (short) replyMessage.Parameters[3];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the status of the WideEye device.
    /*!
     * \param status WideEye device status.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void StatusGet(ref short status)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 6;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // The reply is filled in advance with a single short, matching Parameters[0] below.
      replyMessage.AddParameter((object) status);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      status = (short) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the orientation of the WideEye device.
    /*!
     * \param azimuth Azimuth angle [degrees].
     * \param elevation Elevation angle [degrees].
     * \param status Latest reading status.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void OrientationGet(ref float azimuth, ref float elevation, ref short status)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 7;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // Three values are filled in advance in the order azimuth, elevation, status, and are read
      // back at indexes 0, 1 and 2.
      replyMessage.AddParameter((object) azimuth);
      replyMessage.AddParameter((object) elevation);
      replyMessage.AddParameter((object) status);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      azimuth = (float) replyMessage.Parameters[0];
      elevation = (float) replyMessage.Parameters[1];
      status = (short) replyMessage.Parameters[2];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the geographic position of the WideEye device.
    /*!
     * \param utm_zone_number Zone number of the geographic position [UTM].
     * \param utm_zone_letter Zone letter of the geographic position [UTM].
     * \param x_utm_coordinate X UTM coordinate [meters].
     * \param y_utm_coordinate Y UTM coordinate [meters].
     * \param height Height [meters].
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void PositionGet(ref short utm_zone_number, ref short utm_zone_letter, ref float x_utm_coordinate, ref float y_utm_coordinate, ref float height)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 1;
      commandMessage.SubFunction = (byte) 8;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // Five values are filled in advance, and the reads at indexes 0-4 below depend on this exact
      // order and these types.
      replyMessage.AddParameter((object) utm_zone_number);
      replyMessage.AddParameter((object) utm_zone_letter);
      replyMessage.AddParameter((object) x_utm_coordinate);
      replyMessage.AddParameter((object) y_utm_coordinate);
      replyMessage.AddParameter((object) height);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      utm_zone_number = (short) replyMessage.Parameters[0];
      // The zone letter travels as a short, not a char.
      utm_zone_letter = (short) replyMessage.Parameters[1];
      x_utm_coordinate = (float) replyMessage.Parameters[2];
      y_utm_coordinate = (float) replyMessage.Parameters[3];
      height = (float) replyMessage.Parameters[4];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Sets the device automatic gain control (AGC) operation mode between its internal calibration and histogram models.
    /*!
     * \param agc Automatic gain control (AGC) operation mode: 0 = internal calibration table, 1 = internal histogram, 2 = hybrid.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void AGCSet(short agc)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      // Function 2 groups the gain-control commands; subfunction 1 sets the value and subfunction
      // 2 reads it.
      commandMessage.Function = (byte) 2;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // The allowed values are listed above (0, 1 or 2). The value is sent as given, with no range
      // check on this side.
      commandMessage.AddParameter((object) agc);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the device automatic gain control (AGC) operation mode between its internal calibration and histogram models.
    /*!
     * \param agc Automatic gain control (AGC) operation mode: 0 = internal calibration table, 1 = internal histogram, 2 = hybrid.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void AGCGet(ref short agc)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 2;
      commandMessage.SubFunction = (byte) 2;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter((object) agc);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      agc = (short) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Sets the device's co-located sensor enabled indication.
    /*!
     * \param enabled Co-located sensor enabled indication.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     * \deprecated This function is deprecated and must not be used anymore.
     */
    public void ColocatedSensorEnabledSet(short enabled)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      // Function 3 groups the co-located sensor commands, subfunctions 1 to 4.
      commandMessage.Function = (byte) 3;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      commandMessage.AddParameter((object) enabled);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the device's co-located sensor enabled indication.
    /*!
     * \param enabled Co-located sensor enabled indication.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     * \deprecated This function is deprecated and must not be used anymore.
     */
    public void ColocatedSensorEnabledGet(ref short enabled)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 3;
      commandMessage.SubFunction = (byte) 2;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter((object) enabled);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      enabled = (short) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Sets the device's co-located sensor host ID.
    /*!
     * \param hostid Co-located sensor host ID.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     * \deprecated This function is deprecated and must not be used anymore.
     */
    public void ColocatedSensorHostIdSet(string hostid)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 3;
      commandMessage.SubFunction = (byte) 3;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // The host ID is sent as a string parameter exactly as given.
      commandMessage.AddParameter(hostid);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the device's co-located sensor host ID.
    /*!
     * \param hostid Co-located sensor host ID.
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     * \deprecated This function is deprecated and must not be used anymore.
     */
    public void ColocatedSensorHostIdGet(ref string hostid)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 3;
      commandMessage.SubFunction = (byte) 4;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter(hostid);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      hostid = (string) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Saves the WideEye device settings and done calibrations.
    /*!
     * \throw SDKException When a wrong parameter is requested or a server communication error occurs (\a Result property between 800 and 899).
     */
    public void SaveSettings()
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      // Function 9, subfunction 1 asks the device to store its current settings and calibrations.
      commandMessage.Function = (byte) 9;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the WideEye device health.
    /*!
     * \param health WideEye device health.
     * \throw SDKException When a comunication error occurs (800 \a Result property).
     */
    public void HealthGet(ref short health)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      // Function 20 is the health query. It uses the same subfunction and device type scheme as
      // the other commands.
      commandMessage.Function = (byte) 20;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter((object) health);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      health = (short) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Executes the short Built-In Test (BIT) routine in the WideEye device.
    /*!
     * During the short BIT routine, the monitored subsystems operate normally.
     * \throw SDKException When a comunication error occurs (800 \a Result property).
     */
    public void BITExecute()
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      // Function 21 groups the BIT commands: 1 runs, 2 aborts, 3 gets the result, 4 gets the last
      // NMEA string, 5 gets the long result.
      commandMessage.Function = (byte) 21;
      commandMessage.SubFunction = (byte) 1;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Aborts the executing Built-In Test (BIT) routine in the WideEye device.
    /*!
     * \throw SDKException When a comunication error occurs (800 \a Result property).
     */
    public void BITAbort()
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 21;
      commandMessage.SubFunction = (byte) 2;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the WideEye device Built-In Test (BIT) result.
    /*!
     * If device is either executing or not executing the Built-In Test (BIT), the BITResult() function returns the latest executed BIT routine result,
     * or zero in case of never had any BIT routine executed (not the latest triggered BIT).
     * \param bit_result BIT result [\ref LastBITResultBits_t "Last BIT result bits"].
     * \throw SDKException When a comunication error occurs (800 \a Result property).
     */
    public void BITResult(ref short bit_result)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 21;
      commandMessage.SubFunction = (byte) 3;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      // The reply is filled in advance with a short that carries the BIT result bits.
      replyMessage.AddParameter((object) bit_result);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      bit_result = (short) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the WideEye device last NMEA string sent.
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
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter(lastnmea);
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 400);
      lastnmea = (string) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
    //! Gets the long Built-In Test (BIT) result of the WideEye device.
    /*!
     * \param bitresult Long BIT result.
     * \throw SDKException When a comunication error occurs (800 \a Result property).
     */
    public void LongBITResult(ref string bitresult)
    {
      Message commandMessage = new Message();
      Message replyMessage = new Message();
      commandMessage.Function = (byte) 21;
      commandMessage.SubFunction = (byte) 5;
      commandMessage.DeviceType = (byte) 14;
      commandMessage.DeviceId = (byte) this.Id;
      replyMessage.AddParameter(bitresult);
      // The long BIT result uses a wider margin, server timeout plus 3000 instead of plus 400, to
      // give the device more time to reply.
      SDK.SendCommand(this.server.TCPSocket, commandMessage, ref replyMessage, this.server.Timeout + (short) 3000);
      bitresult = (string) replyMessage.Parameters[0];
      if ((int) replyMessage.ReturnCode != 0)
        throw new SDKException((short) ((uint) replyMessage.ReturnCode + 600U));
    }
  }
}
