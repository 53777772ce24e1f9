#pragma warning disable 1591

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/GenericPlusUnitDriver")]
    public class UnitCapabilityReport {
        private string dateField;
        private string softwareVersionField;
        private string notesField;
        private string xmlSerializationVersion;

        private EntityCaps capsField;
        public UnitCapabilityReport() {
            this.dateField = "";
            this.softwareVersionField = "";
            this.notesField = "";
            this.xmlSerializationVersion = "";
            this.capsField = new EntityCaps();
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SoftwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string XmlSerializationVersion {
            get {
                return this.xmlSerializationVersion;
            }
            set {
                this.xmlSerializationVersion = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Capabilities", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EntityCaps Caps {
            get {
                return this.capsField;
            }
            set {
                this.capsField = value;
            }
        }
    }
}
#pragma warning restore 1591
