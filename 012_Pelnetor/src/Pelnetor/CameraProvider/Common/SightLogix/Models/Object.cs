namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Size", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("Size", Namespace="", IsNullable=false)]
    public class Size {
        
        [XmlElementAttribute("Width")]
        public float Width {
            get;
            set;
        }


        [XmlElementAttribute("Height")]
        public float Height {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Position", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("Position", Namespace="", IsNullable=false)]
    public class Position {
        
        [XmlElementAttribute("Lat")]
        public float Lat {
            get;
            set;
        }

        [XmlElementAttribute("Long")]
        public float Long {
            get;
            set;
        }

        [XmlElementAttribute("Elev")]
        public float Elev
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool ElevSpecified {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("ObjectStatus", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("ObjectStatus", Namespace="", IsNullable=false)]
    public class ObjectStatus {
        
        private Collection<Object> _object;
        

        public ObjectStatus()
        {
            _object = new Collection<Object>();
        }

        [XmlElementAttribute("Object")]
        public Collection<Object> Object
        {
            get
            {
                return _object;
            }
            private set
            {
                _object = value;
            }
        }
        
        [XmlAttributeAttribute("Frame")]
        public ulong Frame {
            get;
            set;
        }

        [XmlAttributeAttribute("Objects")]
        public ushort Objects {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Object", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("Object", Namespace="", IsNullable=false)]
    public class Object {
        
        [XmlElementAttribute("Entered")]
        public bool Entered {
            get;
            set;
        }

        [XmlElementAttribute("Exited")]
        public bool Exited {
            get;
            set;
        }

        [XmlElementAttribute("Size")]
        public Size Size {
            get;
            set;
        }
        
        [XmlElementAttribute("Heading")]
        public float Heading {
            get;
            set;
        }
        
        [XmlElementAttribute("Speed")]
        public float Speed {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool SpeedSpecified {
            get;
            set;
        }

        [XmlElementAttribute("Time")]
        public long Time {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool TimeSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("Zone")]
        public string Zone {
            get;
            set;
        }

        [XmlElementAttribute("AlarmZone")]
        public string AlarmZone {
            get;
            set;
        }

        [XmlElementAttribute("AlarmRule")]
        public string AlarmRule {
            get;
            set;
        }

        [XmlElementAttribute("Position")]
        public Position Position {
            get;
            set;
        }

        [XmlElementAttribute("Video")]
        public Video Video {
            get;
            set;
        }

        [XmlAttributeAttribute("ID")]
        public long ID {
            get;
            set;
        }

        [XmlAttributeAttribute("CreateTime")]
        public long CreateTime {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool CreateTimeSpecified {
            get;
            set;
        }
        
        [XmlAttributeAttribute("Alarmed")]
        public bool Alarmed {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Camera", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("Camera", Namespace="", IsNullable=false)]
    public class Camera {
        
        private Collection<ObjectStatus> _objectStatus;

        private Collection<CameraStatus> _cameraStatus;

        private Collection<AlarmImage> _alarmImage;
        
        [XmlElementAttribute("CameraParameters")]
        public CameraParameters CameraParameters {
            get;
            set;
        }
        
        [XmlElementAttribute("ObjectStatus")]
        public Collection<ObjectStatus> ObjectStatus
        {
            get
            {
                return _objectStatus;
            }
            private set
            {
                _objectStatus = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ObjectStatusSpecified {
            get {
                return this.ObjectStatus.Count != 0;
            }
        }

        public Camera()
        {
            _objectStatus = new Collection<ObjectStatus>();
            _cameraStatus = new Collection<CameraStatus>();
            _alarmImage = new Collection<AlarmImage>();
        }

        [XmlElementAttribute("CameraStatus")]
        public Collection<CameraStatus> CameraStatus
        {
            get
            {
                return _cameraStatus;
            }
            private set
            {
                _cameraStatus = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CameraStatusSpecified {
            get {
                return this.CameraStatus.Count != 0;
            }
        }
        
        [XmlElementAttribute("AlarmImage")]
        public Collection<AlarmImage> AlarmImage
        {
            get
            {
                return _alarmImage;
            }
            private set
            {
                _alarmImage = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AlarmImageSpecified {
            get {
                return this.AlarmImage.Count != 0;
            }
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("CameraParameters", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("CameraParameters", Namespace="", IsNullable=false)]
    public class CameraParameters {
        
        [XmlElementAttribute("MACAddress")]
        public string MACAddress {
            get;
            set;
        }
        
        [XmlElementAttribute("ImagerType")]
        public string ImagerType {
            get;
            set;
        }

        [XmlElementAttribute("ImagerSize")]
        public ImagerSize ImagerSize {
            get;
            set;
        }

        [XmlElementAttribute("Firmware")]
        public string Firmware {
            get;
            set;
        }

        [XmlElementAttribute("CameraName")]
        public string CameraName {
            get;
            set;
        }

        [XmlAttributeAttribute("SerialNumber")]
        public string SerialNumber {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("ImagerSize", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("ImagerSize", Namespace="", IsNullable=false)]
    public class ImagerSize {
        
        [XmlElementAttribute("Width")]
        public float Width {
            get;
            set;
        }
        
        [XmlElementAttribute("Height")]
        public float Height {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("CameraStatus", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("CameraStatus", Namespace="", IsNullable=false)]
    public class CameraStatus {
        
        private Collection<AlarmZones> _alarmZones;

        [XmlElementAttribute("AlarmZones")]
        public Collection<AlarmZones> AlarmZones
        {
            get
            {
                return _alarmZones;
            }
            private set
            {
                _alarmZones = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AlarmZonesSpecified {
            get {
                return this.AlarmZones.Count != 0;
            }
        }

        public CameraStatus()
        {
            _alarmZones = new Collection<AlarmZones>();
        }
        
        [XmlElementAttribute("Sensors")]
        public Sensors Sensors {
            get;
            set;
        }

        [XmlElementAttribute("FanState")]
        public bool FanState {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool FanStateSpecified {
            get;
            set;
        }

        [XmlElementAttribute("FOV")]
        public float FOV {
            get;
            set;
        }
        
        [XmlElementAttribute("Bearing")]
        public Bearing Bearing {
            get;
            set;
        }

        [XmlElementAttribute("Position")]
        public Position Position {
            get;
            set;
        }
        
        [XmlElementAttribute("PoleHeight")]
        public float PoleHeight {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool PoleHeightSpecified {
            get;
            set;
        }

        [XmlElementAttribute("NightMode")]
        public bool NightMode {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool NightModeSpecified {
            get;
            set;
        }

        [XmlElementAttribute("Alarm")]
        public bool Alarm {
            get;
            set;
        }

        [XmlElementAttribute("Input")]
        public bool Input {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool InputSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("VideoSense")]
        public bool VideoSense {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool VideoSenseSpecified {
            get;
            set;
        }

        [XmlElementAttribute("ObjectCount")]
        public string ObjectCount {
            get;
            set;
        }

        [XmlElementAttribute("AlarmedObjectCount")]
        public string AlarmedObjectCount {
            get;
            set;
        }

        [XmlElementAttribute("CS")]
        public string CS {
            get;
            set;
        }
        
        [XmlAttributeAttribute("Time")]
        public long Time {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("AlarmZones", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("AlarmZones", Namespace="", IsNullable=false)]
    public class AlarmZones
    {
        
        private Collection<Rules> _rules;
        
        public AlarmZones()
        {
            _rules = new Collection<Rules>();
        }

        [XmlElementAttribute("Rules")]
        public Collection<Rules> Rules
        {
            get
            {
                return _rules;
            }
            private set
            {
                _rules = value;
            }
        }

        [XmlAttributeAttribute("Name")]
        public string Name {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Rules", Namespace="")]
    [XmlRootAttribute("Rules", Namespace="", IsNullable=false)]
    public class Rules
    {
        
        [XmlTextAttribute()]
        public string Value {
            get;
            set;
        }

        [XmlAttributeAttribute("Id")]
        public decimal Id {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool IdSpecified {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("Bearing", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("Bearing", Namespace="", IsNullable=false)]
    public class Bearing {
        
        [XmlElementAttribute("Pan")]
        public float Pan {
            get;
            set;
        }

        [XmlElementAttribute("Tilt")]
        public float Tilt {
            get;
            set;
        }

        [XmlElementAttribute("Yaw")]
        public float Yaw {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool YawSpecified {
            get;
            set;
        }

        [XmlElementAttribute("MountPan")]
        public float MountPan {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool MountPanSpecified {
            get;
            set;
        }

        [XmlElementAttribute("MountTilt")]
        public float MountTilt {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool MountTiltSpecified {
            get;
            set;
        }

        [XmlElementAttribute("MountYaw")]
        public float MountYaw {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool MountYawSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("MotorPan")]
        public float MotorPan {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool MotorPanSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("MotorTilt")]
        public float MotorTilt {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool MotorTiltSpecified {
            get;
            set;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("AlarmImage", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("AlarmImage", Namespace="", IsNullable=false)]
    public class AlarmImage {
        
        private Collection<string> _i;

        [XmlElementAttribute("I")]
        public Collection<string> I
        {
            get
            {
                return _i;
            }
            private set
            {
                _i = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ISpecified
        {
            get
            {
                return I.Count != 0;
            }
        }

        public AlarmImage()
        {
            _i = new Collection<string>();
        }
        
        [XmlAttributeAttribute("Frame")]
        public long Frame {
            get;
            set;
        }

        [XmlAttributeAttribute("Time")]
        public long Time {
            get;
            set;
        }
    }
    
    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("LOS", Namespace="", AnonymousType=true)]
    [XmlRootAttribute("LOS", Namespace="", IsNullable=false)]
    public class LOS {
        
        [XmlElementAttribute("Pan")]
        public float Pan {
            get;
            set;
        }
        
        [XmlElementAttribute("Tilt")]
        public float Tilt {
            get;
            set;
        }
    }
}
