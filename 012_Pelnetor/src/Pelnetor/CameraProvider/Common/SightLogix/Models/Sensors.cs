namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    using System.Xml.Serialization;
    


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Sensors", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Sensors", Namespace="")]
    public class Sensors
    {
        
        [System.Xml.Serialization.XmlElementAttribute("Pressure")]
        public float Pressure { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Temperature")]
        public float Temperature { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ExtTemp")]
        public float ExtTemp { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VCPU")]
        public float VCPU { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VDDR")]
        public float VDDR { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VLogic")]
        public float VLogic { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VMain")]
        public float VMain { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VCamera")]
        public float VCamera { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Current")]
        public float Current { get; set; }
    }
}
