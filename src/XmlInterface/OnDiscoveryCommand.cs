namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/GenericPlusUnitDriver")]
    public class OnDiscoveryCommand : ResponseParams {
        public OnDiscoveryCommand () {
            this.paramsField = new List<ParamValuePairResponse>();
            discoveryCommandTypeField = DiscoveryCommandType.Unknown;
        }

        private Guid entityGuidField;
        private List<ParamValuePairResponse> paramsField;
        private DiscoveryCommandType discoveryCommandTypeField;

        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DiscoveryCommandType DiscoveryCommandType {
            get {
                return this.discoveryCommandTypeField;
            }
            set {
                this.discoveryCommandTypeField = value;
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
        public List<ParamValuePairResponse> Params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }
    }
}
