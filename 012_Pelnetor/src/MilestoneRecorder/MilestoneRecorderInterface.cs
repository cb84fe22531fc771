namespace MilestoneRecorder {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public class PTZArgs {
        
        private PTZPairDouble[] movementField;
        
        private PTZPairDouble[] speedField;
        
        private PTZPairBoolean[] automaticField;
        
        private bool normalizedField;

        [System.Xml.Serialization.XmlElementAttribute("movement", Order=0)]
        public PTZPairDouble[] movement {
            get {
                return this.movementField;
            }
            set {
                this.movementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("speed", Order=1)]
        public PTZPairDouble[] speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("automatic", Order=2)]
        public PTZPairBoolean[] automatic {
            get {
                return this.automaticField;
            }
            set {
                this.automaticField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Normalized {
            get {
                return this.normalizedField;
            }
            set {
                this.normalizedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public class PTZPairDouble {
        
        private string nameField;
        
        private double valueField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
