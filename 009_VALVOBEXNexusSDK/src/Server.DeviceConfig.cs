/*
 * Turns a server's device configuration into device objects held by the Server, and answers
 * whether a given type and id, or type, id and driver, appear in such a configuration. The
 * configuration is a flat byte array of 4-byte records: type, id, driver id and enabled flag.
 * QueryDeviceConfig fetches the bytes through DeviceConfigGet and hands them to
 * ImportDeviceConfig. ImportDeviceConfig first calls ClearDevices with the new bytes, stores them
 * as the current configuration and raises its property change, then walks the records under a lock
 * on the Server. Each recognized type byte selects one per-type collection, indexed by the id
 * byte. An empty slot gets a new device owned by this Server, with its change events routed to the
 * Server's handlers, and for some types its alarms too; the two lookup helpers scan the same
 * record layout but change no state.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// C# class representing a Nexus Server (Server).
    /// 
    /// This class provides API access to the Server defined in  the specified 
    /// Nexus system and to all of the Devices defined within that 
    /// Server.
    /// 
    /// There are client-side Server properties and server-side Server 
    /// properties.
    ///   
    /// Client-side Server properties define client-side copies of Server
    /// properties existing within a Nexus server system.  Server-side device
    /// properties, by contrast, define various properties for Servers within
    /// a Nexus server system.     
    /// </summary>
    public partial class Server : Device
    {
        #region Private Methods

        /// <summary>
        /// Applies a configuration byte array to the device collections. The steps run in a fixed
        /// order: ClearDevices receives the new array first, then the array replaces deviceConfig
        /// and a property change is raised, even for null or a badly sized array. Only after that
        /// are the records applied. Nothing is returned; callers see the result through the
        /// per-type collections, the property notifications and OnServerDeviceAdded.
        /// </summary>
        private void ImportDeviceConfig(byte[] devices)
        {
            // Set for every record whose type byte has a case, whether its slot was new or reused.
            // So OnServerDeviceAdded fires once for any import holding at least one known type,
            // not once per newly created device.
            bool deviceAdded = false;

            // Byte offset of the current record; it advances by 4, so devices[i] is always read as
            // a type byte.
            int i = 0;

            // ClearDevices runs before deviceConfig is overwritten, so during that call the field
            // still holds the previous configuration while the argument holds the new one.
            ClearDevices(devices);
            // Array assignment in C# stores the caller's reference, not a copy, so later changes
            // the caller makes to this array show through deviceConfig.
            deviceConfig = devices;
            // Raised before any record is processed, so listeners of this notification see the new
            // bytes while the device collections still hold their pre-import contents.
            OnPropertyChanged(PROPERTY_NAME_DEVICE_CONFIG);

            // For null input, ClearDevices, the stored field and the notification have already
            // happened; no records are read and deviceAdded stays false.
            if (devices != null)
            {
                // Record processing holds the monitor of this Server instance. The steps above run
                // before the lock is taken, and OnServerDeviceAdded below runs after it is
                // released.
                lock (this)
                {
                    // Records are exactly 4 bytes, so any length that is not a multiple of 4
                    // rejects the whole array instead of reading a partial tail. For example, 6
                    // bytes gives 6 % 4 = 2 and nothing is imported. An empty array passes this
                    // check and the loop simply runs zero times.
                    if ((devices.Length % 4) == 0)
                    {
                        // Each pass reads one record: devices[i] is the type, devices[i + 1] the
                        // id and index, devices[i + 2] the driver id, and devices[i + 3] the
                        // enabled flag. For {1, 0, 2, 0, 12, 3, 7, 1}, the first pass handles a PT
                        // at index 0 and the second a VideoSource at index 3.
                        for (i = 0; i < devices.Length; i += 4)
                        {
                            // Type bytes without a case fall through the switch untouched and do
                            // not set deviceAdded: a record with type 99 is skipped while the
                            // records around it are still applied. A repeated type and id in one
                            // array reuse the same slot, so the last such record decides DriverId
                            // and Enabled.
                            switch (devices[i]) //Based on the device type
                            {
                                #region PT
                                // Type 1 goes to pt. Every case below follows the same pattern:
                                // create the object only when the slot is null, then overwrite the
                                // four fields on every record. A re-import therefore updates
                                // existing objects in place and keeps the subscriptions they got
                                // at creation.
                                case 1:
                                    if (pt[devices[i + 1]] == null)
                                    {
                                        // The new device is constructed with this Server as its
                                        // argument, tying each object created here to the Server
                                        // that imported it.
                                        pt[devices[i + 1]] = new PT(this);
                                        // Active is set only at creation; a reused slot keeps
                                        // whatever Active value it already has, because no later
                                        // line in this method assigns it.
                                        pt[devices[i + 1]].Active = true;
                                        // Removing a delegate that is not subscribed does nothing,
                                        // so the -= is harmless on a fresh object. It also keeps
                                        // this -= / += pair from adding a second copy if the
                                        // handler were already attached once.
                                        pt[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        pt[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        // The collection-level notification is raised only when a
                                        // slot goes from null to a new object; updating the fields
                                        // of an existing device raises nothing at this level.
                                        OnPropertyChanged(PROPERTY_NAME_PT);
                                    }
                                    // DeviceType and Id are copied from the record, so they always
                                    // equal the type byte that chose this case and the slot index;
                                    // here DeviceType is 1.
                                    pt[devices[i + 1]].DeviceType = devices[i];
                                    pt[devices[i + 1]].Id = devices[i + 1];
                                    pt[devices[i + 1]].DriverId = devices[i + 2];
                                    // Any nonzero enabled byte counts as enabled: 0 gives false,
                                    // while 1 or 255 give true.
                                    pt[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region VideoTracker
                                // Type 2 goes to videoTracker. For the record {2, 5, 1, 0}, slot 5
                                // gets DriverId 1 and Enabled false.
                                case 2:
                                    if (videoTracker[devices[i + 1]] == null)
                                    {
                                        videoTracker[devices[i + 1]] = new VideoTracker(this);
                                        videoTracker[devices[i + 1]].Active = true;
                                        videoTracker[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        videoTracker[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_VIDEO_TRACKER);
                                    }
                                    videoTracker[devices[i + 1]].DeviceType = devices[i];
                                    videoTracker[devices[i + 1]].Id = devices[i + 1];
                                    videoTracker[devices[i + 1]].DriverId = devices[i + 2];
                                    videoTracker[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region DLTV
                                // Type 4 goes to dltv; type 3 has no case and is ignored.
                                case 4:
                                    if (dltv[devices[i + 1]] == null)
                                    {
                                        dltv[devices[i + 1]] = new DLTV(this);
                                        dltv[devices[i + 1]].Active = true;
                                        dltv[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        dltv[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_DLTV);
                                    }
                                    dltv[devices[i + 1]].DeviceType = devices[i];
                                    dltv[devices[i + 1]].Id = devices[i + 1];
                                    dltv[devices[i + 1]].DriverId = devices[i + 2];
                                    dltv[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region IR
                                // Type 5 goes to ir. Along with types 12, 25, 28, 31, 35, 50 and
                                // 71, its AlarmReceived event is also routed to
                                // Server_AlarmReceived. In this case both handlers are removed
                                // before either is added.
                                case 5:
                                    if (ir[devices[i + 1]] == null)
                                    {
                                        ir[devices[i + 1]] = new IR(this);
                                        ir[devices[i + 1]].Active = true;
                                        ir[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        ir[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        ir[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        // Alarms this device raises after creation reach
                                        // Server_AlarmReceived; a reused slot keeps the
                                        // subscriptions made when it was created.
                                        ir[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_IR);
                                    }
                                    ir[devices[i + 1]].DeviceType = devices[i];
                                    ir[devices[i + 1]].Id = devices[i + 1];
                                    ir[devices[i + 1]].DriverId = devices[i + 2];
                                    ir[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region OSD
                                // Type 7 goes to osd; type 6 has no case.
                                case 7:
                                    if (osd[devices[i + 1]] == null)
                                    {
                                        osd[devices[i + 1]] = new OSD(this);
                                        osd[devices[i + 1]].Active = true;
                                        osd[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        osd[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_OSD);
                                    }
                                    osd[devices[i + 1]].DeviceType = devices[i];
                                    osd[devices[i + 1]].Id = devices[i + 1];
                                    osd[devices[i + 1]].DriverId = devices[i + 2];
                                    osd[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region GEO
                                // Type 8 goes to geo.
                                case 8:
                                    if (geo[devices[i + 1]] == null)
                                    {
                                        geo[devices[i + 1]] = new GEO(this);
                                        geo[devices[i + 1]].Active = true;
                                        geo[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        geo[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_GEO);
                                    }
                                    geo[devices[i + 1]].DeviceType = devices[i];
                                    geo[devices[i + 1]].Id = devices[i + 1];
                                    geo[devices[i + 1]].DriverId = devices[i + 2];
                                    geo[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region GPS
                                // Type 10 is stored through GPS, indexed by the id byte like every
                                // other case; type 9 has no case.
                                case 10:
                                    if (GPS[devices[i + 1]] == null)
                                    {
                                        GPS[devices[i + 1]] = new GPS(this);
                                        GPS[devices[i + 1]].Active = true;
                                        GPS[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        GPS[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_GPS);
                                    }
                                    GPS[devices[i + 1]].DeviceType = devices[i];
                                    GPS[devices[i + 1]].Id = devices[i + 1];
                                    GPS[devices[i + 1]].DriverId = devices[i + 2];
                                    GPS[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region GYRO
                                // Type 11 is stored through GYRO.
                                case 11:
                                    if (GYRO[devices[i + 1]] == null)
                                    {
                                        GYRO[devices[i + 1]] = new GYRO(this);
                                        GYRO[devices[i + 1]].Active = true;
                                        GYRO[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        GYRO[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_GYRO);
                                    }
                                    GYRO[devices[i + 1]].DeviceType = devices[i];
                                    GYRO[devices[i + 1]].Id = devices[i + 1];
                                    GYRO[devices[i + 1]].DriverId = devices[i + 2];
                                    GYRO[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region VideoSource
                                // Type 12 goes to videoSource with alarm routing. Here the
                                // DeviceChanged pair comes before the AlarmReceived pair;
                                // subscriptions to separate events do not affect each other, so
                                // the result matches the ir case.
                                case 12:
                                    if (videoSource[devices[i + 1]] == null)
                                    {
                                        videoSource[devices[i + 1]] = new VideoSource(this);
                                        videoSource[devices[i + 1]].Active = true;
                                        videoSource[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        videoSource[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        videoSource[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        videoSource[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_VIDEO_SOURCE);
                                    }
                                    videoSource[devices[i + 1]].DeviceType = devices[i];
                                    videoSource[devices[i + 1]].Id = devices[i + 1];
                                    videoSource[devices[i + 1]].DriverId = devices[i + 2];
                                    videoSource[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region WideEye
                                // Type 14 goes to wideEye; type 13 has no case.
                                case 14:
                                    if (wideEye[devices[i + 1]] == null)
                                    {
                                        wideEye[devices[i + 1]] = new WideEye(this);
                                        wideEye[devices[i + 1]].Active = true;
                                        wideEye[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        wideEye[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_WIDE_EYE);
                                    }
                                    wideEye[devices[i + 1]].DeviceType = devices[i];
                                    wideEye[devices[i + 1]].Id = devices[i + 1];
                                    wideEye[devices[i + 1]].DriverId = devices[i + 2];
                                    wideEye[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Foveus
                                // Type 15 goes to foveus. The next case is 22, so types 16 through
                                // 21 are ignored.
                                case 15:
                                    if (foveus[devices[i + 1]] == null)
                                    {
                                        foveus[devices[i + 1]] = new Foveus(this);
                                        foveus[devices[i + 1]].Active = true;
                                        foveus[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        foveus[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_FOVEUS);
                                    }
                                    foveus[devices[i + 1]].DeviceType = devices[i];
                                    foveus[devices[i + 1]].Id = devices[i + 1];
                                    foveus[devices[i + 1]].DriverId = devices[i + 2];
                                    foveus[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region LRF
                                // Type 22 goes to lrf.
                                case 22:
                                    if (lrf[devices[i + 1]] == null)
                                    {
                                        lrf[devices[i + 1]] = new LRF(this);
                                        lrf[devices[i + 1]].Active = true;
                                        lrf[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        lrf[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_LRF);
                                    }
                                    lrf[devices[i + 1]].DeviceType = devices[i];
                                    lrf[devices[i + 1]].Id = devices[i + 1];
                                    lrf[devices[i + 1]].DriverId = devices[i + 2];
                                    lrf[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region DVR
                                // Type 23 goes to dvr.
                                case 23:
                                    if (dvr[devices[i + 1]] == null)
                                    {
                                        dvr[devices[i + 1]] = new DVR(this);
                                        dvr[devices[i + 1]].Active = true;
                                        dvr[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        dvr[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_DVR);
                                    }
                                    dvr[devices[i + 1]].DeviceType = devices[i];
                                    dvr[devices[i + 1]].Id = devices[i + 1];
                                    dvr[devices[i + 1]].DriverId = devices[i + 2];
                                    dvr[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region VPU
                                // Type 25 goes to vpu with alarm routing; type 24 has no case.
                                case 25:
                                    if (vpu[devices[i + 1]] == null)
                                    {
                                        vpu[devices[i + 1]] = new VPU(this);
                                        vpu[devices[i + 1]].Active = true;
                                        vpu[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        vpu[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        vpu[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        vpu[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_VPU);
                                    }
                                    vpu[devices[i + 1]].DeviceType = devices[i];
                                    vpu[devices[i + 1]].Id = devices[i + 1];
                                    vpu[devices[i + 1]].DriverId = devices[i + 2];
                                    vpu[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region IOSensor
                                // Type 28 goes to ioSensor with alarm routing; types 26 and 27
                                // have no case.
                                case 28:
                                    if (ioSensor[devices[i + 1]] == null)
                                    {
                                        ioSensor[devices[i + 1]] = new IOSensor(this);
                                        ioSensor[devices[i + 1]].Active = true;
                                        ioSensor[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        ioSensor[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        ioSensor[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        ioSensor[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_IO_SENSOR);
                                    }
                                    ioSensor[devices[i + 1]].DeviceType = devices[i];
                                    ioSensor[devices[i + 1]].Id = devices[i + 1];
                                    ioSensor[devices[i + 1]].DriverId = devices[i + 2];
                                    ioSensor[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region AlarmManager
                                // Type 30 goes to alarmManager. Only DeviceChanged is attached for
                                // this type; this method makes no AlarmReceived subscription for
                                // it.
                                case 30:
                                    if (alarmManager[devices[i + 1]] == null)
                                    {
                                        alarmManager[devices[i + 1]] = new AlarmManager(this);
                                        alarmManager[devices[i + 1]].Active = true;
                                        alarmManager[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        alarmManager[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_ALARM_MANAGER);
                                    }
                                    alarmManager[devices[i + 1]].DeviceType = devices[i];
                                    alarmManager[devices[i + 1]].Id = devices[i + 1];
                                    alarmManager[devices[i + 1]].DriverId = devices[i + 2];
                                    alarmManager[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Radar
                                // Type 31 goes to radar with alarm routing.
                                case 31:
                                    if (radar[devices[i + 1]] == null)
                                    {
                                        radar[devices[i + 1]] = new Radar(this);
                                        radar[devices[i + 1]].Active = true;
                                        radar[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        radar[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        radar[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        radar[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_RADAR);
                                    }
                                    radar[devices[i + 1]].DeviceType = devices[i];
                                    radar[devices[i + 1]].Id = devices[i + 1];
                                    radar[devices[i + 1]].DriverId = devices[i + 2];
                                    radar[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region GroundSensor
                                // Type 35 goes to groundSensor with alarm routing; types 32 to 34
                                // have no case.
                                case 35:
                                    if (groundSensor[devices[i + 1]] == null)
                                    {
                                        groundSensor[devices[i + 1]] = new GroundSensor(this);
                                        groundSensor[devices[i + 1]].Active = true;
                                        groundSensor[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        groundSensor[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        groundSensor[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        groundSensor[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_GROUND_SENSOR);
                                    }
                                    groundSensor[devices[i + 1]].DeviceType = devices[i];
                                    groundSensor[devices[i + 1]].Id = devices[i + 1];
                                    groundSensor[devices[i + 1]].DriverId = devices[i + 2];
                                    groundSensor[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Interface
                                // Type 37 is stored through interface_.
                                case 37:
                                    if (interface_[devices[i + 1]] == null)
                                    {
                                        interface_[devices[i + 1]] = new Interface(this);
                                        interface_[devices[i + 1]].Active = true;
                                        interface_[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        interface_[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_INTERFACE);
                                    }
                                    interface_[devices[i + 1]].DeviceType = devices[i];
                                    interface_[devices[i + 1]].Id = devices[i + 1];
                                    interface_[devices[i + 1]].DriverId = devices[i + 2];
                                    interface_[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region OnBoard
                                // Type 40 goes to onBoard.
                                case 40:
                                    if (onBoard[devices[i + 1]] == null)
                                    {
                                        onBoard[devices[i + 1]] = new OnBoard(this);
                                        onBoard[devices[i + 1]].Active = true;
                                        onBoard[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        onBoard[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_ON_BOARD);
                                    }
                                    onBoard[devices[i + 1]].DeviceType = devices[i];
                                    onBoard[devices[i + 1]].Id = devices[i + 1];
                                    onBoard[devices[i + 1]].DriverId = devices[i + 2];
                                    onBoard[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Light
                                // Type 44 goes to light.
                                case 44:
                                    if (light[devices[i + 1]] == null)
                                    {
                                        light[devices[i + 1]] = new Light(this);
                                        light[devices[i + 1]].Active = true;
                                        light[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        light[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_LIGHT);
                                    }
                                    light[devices[i + 1]].DeviceType = devices[i];
                                    light[devices[i + 1]].Id = devices[i + 1];
                                    light[devices[i + 1]].DriverId = devices[i + 2];
                                    light[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region SerialRemote
                                // Type 47 goes to serialRemote.
                                case 47:
                                    if (serialRemote[devices[i + 1]] == null)
                                    {
                                        serialRemote[devices[i + 1]] = new SerialRemote(this);
                                        serialRemote[devices[i + 1]].Active = true;
                                        serialRemote[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        serialRemote[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_SERIALREMOTE);
                                    }
                                    serialRemote[devices[i + 1]].DeviceType = devices[i];
                                    serialRemote[devices[i + 1]].Id = devices[i + 1];
                                    serialRemote[devices[i + 1]].DriverId = devices[i + 2];
                                    serialRemote[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region WSGUI
                                // Types 48, 49 and 50 are consecutive cases: wsGUI here, then
                                // wsVideoWall and wsMap.
                                case 48:
                                    if (wsGUI[devices[i + 1]] == null)
                                    {
                                        wsGUI[devices[i + 1]] = new WSGUI(this);
                                        wsGUI[devices[i + 1]].Active = true;
                                        wsGUI[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        wsGUI[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_WS_GUI);
                                    }
                                    wsGUI[devices[i + 1]].DeviceType = devices[i];
                                    wsGUI[devices[i + 1]].Id = devices[i + 1];
                                    wsGUI[devices[i + 1]].DriverId = devices[i + 2];
                                    wsGUI[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region WSVideoWall
                                case 49:
                                    if (wsVideoWall[devices[i + 1]] == null)
                                    {
                                        wsVideoWall[devices[i + 1]] = new WSVideoWall(this);
                                        wsVideoWall[devices[i + 1]].Active = true;
                                        wsVideoWall[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        wsVideoWall[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_WS_VIDEO_WALL);
                                    }
                                    wsVideoWall[devices[i + 1]].DeviceType = devices[i];
                                    wsVideoWall[devices[i + 1]].Id = devices[i + 1];
                                    wsVideoWall[devices[i + 1]].DriverId = devices[i + 2];
                                    wsVideoWall[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region WSMap
                                // Type 50 goes to wsMap, the only one of those three with alarm
                                // routing.
                                case 50:
                                    if (wsMap[devices[i + 1]] == null)
                                    {
                                        wsMap[devices[i + 1]] = new WSMap(this);
                                        wsMap[devices[i + 1]].Active = true;
                                        wsMap[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        wsMap[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        wsMap[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        wsMap[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_WS_MAP);
                                    }
                                    wsMap[devices[i + 1]].DeviceType = devices[i];
                                    wsMap[devices[i + 1]].Id = devices[i + 1];
                                    wsMap[devices[i + 1]].DriverId = devices[i + 2];
                                    wsMap[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Thermo
                                // Type 58 goes to thermo.
                                case 58:
                                    if (thermo[devices[i + 1]] == null)
                                    {
                                        thermo[devices[i + 1]] = new Thermo(this);
                                        thermo[devices[i + 1]].Active = true;
                                        thermo[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        thermo[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_THERMO);
                                    }
                                    thermo[devices[i + 1]].DeviceType = devices[i];
                                    thermo[devices[i + 1]].Id = devices[i + 1];
                                    thermo[devices[i + 1]].DriverId = devices[i + 2];
                                    thermo[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Sound
                                // Type 65 goes to sound.
                                case 65:
                                    if (sound[devices[i + 1]] == null)
                                    {
                                        sound[devices[i + 1]] = new Sound(this);
                                        sound[devices[i + 1]].Active = true;
                                        sound[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        sound[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_SOUND);
                                    }
                                    sound[devices[i + 1]].DeviceType = devices[i];
                                    sound[devices[i + 1]].Id = devices[i + 1];
                                    sound[devices[i + 1]].DriverId = devices[i + 2];
                                    sound[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Thermostat
                                // Type 68 goes to thermostat.
                                case 68:
                                    if (thermostat[devices[i + 1]] == null)
                                    {
                                        thermostat[devices[i + 1]] = new Thermostat(this);
                                        thermostat[devices[i + 1]].Active = true;
                                        thermostat[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        thermostat[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_THERMOSTAT);
                                    }
                                    thermostat[devices[i + 1]].DeviceType = devices[i];
                                    thermostat[devices[i + 1]].Id = devices[i + 1];
                                    thermostat[devices[i + 1]].DriverId = devices[i + 2];
                                    thermostat[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Msg
                                // Type 70 creates a Messaging object, stores it in msg and raises
                                // PROPERTY_NAME_MESSAGING. The collection, class and notification
                                // names differ for this type, which matters when searching for it.
                                case 70:
                                    if (msg[devices[i + 1]] == null)
                                    {
                                        msg[devices[i + 1]] = new Messaging(this);
                                        msg[devices[i + 1]].Active = true;
                                        msg[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        msg[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_MESSAGING);
                                    }
                                    msg[devices[i + 1]].DeviceType = devices[i];
                                    msg[devices[i + 1]].Id = devices[i + 1];
                                    msg[devices[i + 1]].DriverId = devices[i + 2];
                                    msg[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region AIS
                                // Type 71 goes to ais with alarm routing.
                                case 71:
                                    if (ais[devices[i + 1]] == null)
                                    {
                                        ais[devices[i + 1]] = new AIS(this);
                                        ais[devices[i + 1]].Active = true;
                                        ais[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        ais[devices[i + 1]].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                                        ais[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);
                                        ais[devices[i + 1]].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                                        OnPropertyChanged(PROPERTY_NAME_AIS);
                                    }
                                    ais[devices[i + 1]].DeviceType = devices[i];
                                    ais[devices[i + 1]].Id = devices[i + 1];
                                    ais[devices[i + 1]].DriverId = devices[i + 2];
                                    ais[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                #endregion

                                #region Jammer
                                // Type 86 is the highest type handled and goes to jammer; any
                                // larger type byte is ignored.
                                case 86:
                                    if (jammer[devices[i + 1]] == null)
                                    {
                                        jammer[devices[i + 1]] = new Jammer(this);
                                        jammer[devices[i + 1]].Active = true;
                                        jammer[devices[i + 1]].DeviceChanged -= new System.EventHandler(DeviceChangedEventHandler);
                                        jammer[devices[i + 1]].DeviceChanged += new System.EventHandler(DeviceChangedEventHandler);

                                        OnPropertyChanged(PROPERTY_NAME_JAMMER);
                                    }
                                    jammer[devices[i + 1]].DeviceType = devices[i];
                                    jammer[devices[i + 1]].Id = devices[i + 1];
                                    jammer[devices[i + 1]].DriverId = devices[i + 2];
                                    jammer[devices[i + 1]].Enabled = devices[i + 3] == 0 ? false : true;

                                    deviceAdded = true;

                                    break;
                                    #endregion
                            }
                        }
                    }
                }
            }

            // Raised at most once per import, outside the lock and after every record has been
            // applied, so handlers see all collections updated. It is not raised for null, badly
            // sized, empty or all-unknown input.
            if (deviceAdded)
                OnServerDeviceAdded();
        }

        /// <summary>
        /// Reads the current configuration and applies it in one step, so every device update it
        /// causes goes through ImportDeviceConfig, including ClearDevices and the notifications.
        /// </summary>
        private void QueryDeviceConfig()
        {
            byte[] config = new byte[1];

            // config is passed by ref, so DeviceConfigGet may replace the array as well as fill
            // it; whatever array it holds afterwards is what gets imported.
            DeviceConfigGet(ref config);
            // If config is still the 1-byte array, then 1 % 4 = 1 and no record is applied.
            // ClearDevices, the deviceConfig update and its notification still run.
            ImportDeviceConfig(config);
        }

        /// <summary>
        /// Reports whether any 4-byte record in config has both the given type and id, ignoring the
        /// driver and enabled bytes; it reads no Server state. Null, empty or badly sized input
        /// yields false. For config {1, 0, 2, 1, 12, 3, 7, 0}, type 12 with id 3 matches the second
        /// record and returns true even though its enabled byte is 0.
        /// </summary>
        private bool IsDeviceInConfig(byte type, byte id, byte[] config)
        {
            bool deviceInConfig = false;

            int i = 0;

            if ((config != null) && (config.Length % 4) == 0)
            {
                // Each pass assigns the result rather than OR-ing into it, so the !deviceInConfig
                // condition is what keeps a match. Without it, a later non-matching record would
                // reset the result to false.
                for (i = 0; (i < config.Length) && !deviceInConfig; i += 4)
                    deviceInConfig = ((config[i] == type) && (config[i + 1] == id));
            }

            return deviceInConfig;
        }

        /// <summary>
        /// The same scan as IsDeviceInConfig, with the driver byte also compared. With {1, 0, 2, 1,
        /// 12, 3, 7, 0}, type 12, id 3, driver 7 gives true, while driver 8 gives false even though
        /// that type and id exist.
        /// </summary>
        private bool IsDriverInConfig(byte type, byte id, byte driver, byte[] config)
        {
            bool driverInConfig = false;

            int i = 0;

            if ((config != null) && (config.Length % 4) == 0)
            {
                // As in IsDeviceInConfig, the loop condition ends the scan at the first full
                // match, since every pass overwrites driverInConfig.
                for (i = 0; (i < config.Length) && !driverInConfig; i += 4)
                    driverInConfig = ((config[i] == type) && (config[i + 1] == id) && (config[i + 2] == driver));
            }

            return driverInConfig;
        }

        #endregion
    }
}
