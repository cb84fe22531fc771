namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Video", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Video", Namespace="")]
    public class Video
    {
        
        [System.Xml.Serialization.XmlElementAttribute("Coordinate")]
        public Coordinate Coordinate { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Size")]
        public Size Size { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.434.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Coordinate", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Coordinate", Namespace="")]
    public class Coordinate
    {
        
        [System.Xml.Serialization.XmlElementAttribute("x")]
        public short X { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("y")]
        public short Y { get; set; }
    }
}
