namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface {
    using System;
    using System.Xml.Serialization;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/GenericPlusUnitDriver")]
    public class OnDiscoveryEvent {
        public OnDiscoveryEvent () {
            this.discoveryEventTypeField = DiscoveryEventType.Unknown;
            this.paramsField = new ParamValuePairContainer();
        }

        public OnDiscoveryEvent (DiscoveryEventType eventType) {
            this.discoveryEventTypeField = eventType;
            this.paramsField = new ParamValuePairContainer();
        }
        
        private Guid entityGuidField;

        private DiscoveryEventType discoveryEventTypeField;
        
        private ParamValuePairContainer paramsField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DiscoveryEventType DiscoveryEventType {
            get {
                return this.discoveryEventTypeField;
            }
            set {
                this.discoveryEventTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Guid EntityGuid {
            get {
                return this.entityGuidField;
            }
            set {
                this.entityGuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Params", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer Params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }
    }
}
