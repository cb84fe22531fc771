namespace MilestoneServer {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IpixInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class IpixInfo {

        private bool ceilingMountedField;

        private HemisphereInfo hemisphereField;

        private PositionInfo homepositionField;

        private bool ipixEnabledField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CeilingMounted {
            get {
                return this.ceilingMountedField;
            }
            set {
                this.ceilingMountedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HemisphereInfo Hemisphere {
            get {
                return this.hemisphereField;
            }
            set {
                this.hemisphereField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PositionInfo Homeposition {
            get {
                return this.homepositionField;
            }
            set {
                this.homepositionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IpixEnabled {
            get {
                return this.ipixEnabledField;
            }
            set {
                this.ipixEnabledField = value;
            }
        }
    }
}
