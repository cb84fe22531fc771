/*
 * Collects XML text that arrives in pieces for one SightLogixDataTypes value. Once a piece holds
 * that type's closing tag, it exposes the joined text in XmlString and sets IsComplete.
 */
using System;
using System.Text;
using Pelnetor.CameraProvider.Common.SightLogix.Enums;

namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    public class SightLogixMessage : ICloneable
    {
        public SightLogixDataTypes DataType { get; }
        public bool IsComplete { get; private set; }
        public string XmlString { get; private set; }

        private StringBuilder _builder;
        
        public SightLogixMessage(SightLogixDataTypes dataType)
        {
            XmlString = "";
            DataType = dataType;
            _builder = new StringBuilder();
        }

        public void AddData(string xmlFragment)
        {
            _builder.Append(xmlFragment);
            // For a DataType that prints as Foo, "<Foo>" keeps buffering and a later "</Foo>"
            // completes the message; only the newest fragment is checked, not the joined text.
            if (!xmlFragment.Contains($"</{DataType}")) return;
            IsComplete = true;
            XmlString = _builder.ToString();
            // After this, AddData would throw on Append, so fragments must only be fed until
            // IsComplete.
            _builder = null;
        }
        
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
