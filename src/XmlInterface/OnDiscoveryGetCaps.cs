namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface {
    using System;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/GenericPlusUnitDriver")]
    public class OnDiscoveryGetCaps {
        public OnDiscoveryGetCaps () {
            this.paramsField = new ParamValuePairContainer();
        }
        
        private ParamValuePairContainer paramsField;
        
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
