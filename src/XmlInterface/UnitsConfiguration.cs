using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class UnitsConfiguration
    {

        [XmlElement("ModelFamilyConfiguration", Form = XmlSchemaForm.Unqualified)]
        public List<ModelFamilyConfiguration> ModelFamilyConfiguration
        {
            get
            {
                return modelFamilyConfigurationField;
            }
            set
            {
                modelFamilyConfigurationField = value;
            }
        }

        public ModelFamilyConfiguration FindModelFamilyConfiguration(string familyName)
        {
            if (familyName != null)
            {
                foreach (ModelFamilyConfiguration modelFamilyConfiguration in modelFamilyConfigurationField)
                {
                    if (familyName == modelFamilyConfiguration.FamilyName)
                    {
                        return modelFamilyConfiguration;
                    }
                }
            }
            return null;
        }

        private List<ModelFamilyConfiguration> modelFamilyConfigurationField = new List<ModelFamilyConfiguration>();
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class ModelFamilyConfiguration
    {

        private string familyNameField;

        private string parentFamilyNameField;

        private string manufacturerField;

        private List<string> modelListField = new List<string>();

        private EntityCapsConfiguration unitCapabilitiesConfigurationField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string FamilyName
        {
            get
            {
                return familyNameField;
            }
            set
            {
                familyNameField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ParentFamilyName
        {
            get
            {
                return parentFamilyNameField;
            }
            set
            {
                parentFamilyNameField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Manufacturer
        {
            get
            {
                return manufacturerField;
            }
            set
            {
                manufacturerField = value;
            }
        }

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("ModelName", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<string> ModelList
        {
            get
            {
                return modelListField;
            }
            set
            {
                modelListField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public EntityCapsConfiguration UnitCapabilitiesConfiguration
        {
            get
            {
                return unitCapabilitiesConfigurationField;
            }
            set
            {
                unitCapabilitiesConfigurationField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class ParamValuePairResponse : ParamValuePair
    {
        private string errorField;


        [XmlAttribute()]
        public string Error
        {
            get
            {
                return errorField;
            }
            set
            {
                errorField = value;
            }
        }
        public ParamValuePairResponse() { }
        public ParamValuePairResponse(Enums.ParameterType param, string value) : base(param, value)
        { }
        public ParamValuePairResponse(Enums.ParameterType param, bool value) : base(param, value) { }
        public ParamValuePairResponse(Enums.ParameterType param, int num, string value) : base(param, num, value) { }
        public ParamValuePairResponse(Enums.ParameterType param, int num, bool value) : base(param, num, value) { }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class OnEvent
    {

        private Guid entityGuidField;

        private Enums.EventType eventTypeField;

        private bool initialStateField;

        private ParamValuePairContainer paramsField;

        private byte[] hexDataField;

        public OnEvent()
        {
            this.eventTypeField = Enums.EventType.Unknown;
            this.initialStateField = false;
            this.paramsField = new ParamValuePairContainer();
        }

        public OnEvent(Enums.EventType eventType, Guid entityGuid)
        {
            this.eventTypeField = eventType;
            this.EntityGuid = entityGuid;
            this.initialStateField = false;
            this.paramsField = new ParamValuePairContainer();
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Guid EntityGuid
        {
            get
            {
                return entityGuidField;
            }
            set
            {
                entityGuidField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Enums.EventType EventType
        {
            get
            {
                return eventTypeField;
            }
            set
            {
                eventTypeField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool InitialState
        {
            get
            {
                return initialStateField;
            }
            set
            {
                initialStateField = value;
            }
        }

        [XmlElement("Params", Form = XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer Params
        {
            get
            {
                return paramsField;
            }
            set
            {
                paramsField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "hexBinary")]
        public byte[] hexData
        {
            get
            {
                return hexDataField;
            }
            set
            {
                hexDataField = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class Command
    {

        private Guid entityGuidField;

        private Enums.CommandType commandTypeField;

        private bool requiresResponseField;

        private ParamValuePairContainer paramsField;

        private byte[] hexDataField;
        public Command()
        {
            this.commandTypeField = Enums.CommandType.Unknown;
            this.requiresResponseField = true;
            this.paramsField = new ParamValuePairContainer();
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Guid EntityGuid
        {
            get
            {
                return entityGuidField;
            }
            set
            {
                entityGuidField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Enums.CommandType CommandType
        {
            get
            {
                return commandTypeField;
            }
            set
            {
                commandTypeField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool RequiresResponse
        {
            get
            {
                return requiresResponseField;
            }
            set
            {
                requiresResponseField = value;
            }
        }

        [XmlElement("Params", Form = XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer Params
        {
            get
            {
                return paramsField;
            }
            set
            {
                paramsField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "hexBinary")]
        public byte[] hexData
        {
            get
            {
                return hexDataField;
            }
            set
            {
                hexDataField = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    [XmlInclude(typeof(OnCommand))]
    [XmlInclude(typeof(OnSetConfigParams))]
    [XmlInclude(typeof(OnGetCapabilitiesParams))]
    public class ResponseParams
    {

        private Enums.StatusCode statusCodeField;

        private string statusDetailsField;

        public ResponseParams()
        {
            this.statusCodeField = Enums.StatusCode.OK;
        }
        public ResponseParams(ResponseParams responseParams)
        {
            this.statusCodeField = responseParams.StatusCode;
            this.statusDetailsField = responseParams.StatusDetails;
        }
        public ResponseParams(Enums.StatusCode statusCode, string statusDetails)
        {
            this.statusCodeField = statusCode;
            this.statusDetailsField = statusDetails;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Enums.StatusCode StatusCode
        {
            get
            {
                return statusCodeField;
            }
            set
            {
                statusCodeField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string StatusDetails
        {
            get
            {
                return statusDetailsField;
            }
            set
            {
                statusDetailsField = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class OnConnect : ResponseParams
    {
        private List<ParamValuePairResponse> paramsField;

        public OnConnect()
        {
            this.paramsField = new List<ParamValuePairResponse>();
        }

        public OnConnect(ConnectResponse connectResponse)
            : this()
        {
            UnitGuid = connectResponse.Guid;
        }

        [XmlElement("Params", Form = XmlSchemaForm.Unqualified)]
        public List<ParamValuePairResponse> Params
        {
            get
            {
                return paramsField;
            }
            set
            {
                paramsField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public uint AuthScheme { get; set; }

        [XmlIgnore]
        public Guid UnitGuid { get; set; }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class OnCommand : ResponseParams
    {

        private Guid entityGuidField;
        private Enums.CommandType commandTypeField;
        private List<ParamValuePairResponse> paramsField;

        public OnCommand()
        {
            this.commandTypeField = Enums.CommandType.Unknown;
            this.paramsField = new List<ParamValuePairResponse>();
        }

        public OnCommand(Command command)
        {
            this.commandTypeField = command.CommandType;
            this.paramsField = new List<ParamValuePairResponse>();
            EntityGuid = command.EntityGuid;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Guid EntityGuid
        {
            get
            {
                return entityGuidField;
            }
            set
            {
                entityGuidField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Enums.CommandType CommandType
        {
            get
            {
                return commandTypeField;
            }
            set
            {
                commandTypeField = value;
            }
        }

        [XmlElement("Params", Form = XmlSchemaForm.Unqualified)]
        public List<ParamValuePairResponse> Params
        {
            get
            {
                return paramsField;
            }
            set
            {
                paramsField = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class SetConfigParams
    {

        private Guid entityGuidField;

        private ParamValuePairContainer paramsField = new ParamValuePairContainer();

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Guid EntityGuid
        {
            get
            {
                return entityGuidField;
            }
            set
            {
                entityGuidField = value;
            }
        }

        [XmlElement("Params", Form = XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer Params
        {
            get
            {
                return paramsField;
            }
            set
            {
                paramsField = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class OnSetConfigParams : ResponseParams
    {

        private Guid entityGuidField;

        private List<ParamValuePairResponse> paramsField;

        private bool streamNeedsToBeRestartedField;

        public OnSetConfigParams()
        {
            this.paramsField = new List<ParamValuePairResponse>();
            this.streamNeedsToBeRestartedField = false;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Guid EntityGuid
        {
            get
            {
                return entityGuidField;
            }
            set
            {
                entityGuidField = value;
            }
        }

        [XmlElement("Params", Form = XmlSchemaForm.Unqualified)]
        public List<ParamValuePairResponse> Params
        {
            get
            {
                return paramsField;
            }
            set
            {
                paramsField = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool StreamNeedsToBeRestarted
        {
            get
            {
                return streamNeedsToBeRestartedField;
            }
            set
            {
                streamNeedsToBeRestartedField = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class OnGetCapabilitiesParams : ResponseParams
    {

        private EntityCaps unitCapsField;

        private string firstAddFeatureSet;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public EntityCaps UnitCaps
        {
            get
            {
                return unitCapsField;
            }
            set
            {
                unitCapsField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string FirstAddFeatureSet
        {
            get
            {
                return firstAddFeatureSet;
            }
            set
            {
                firstAddFeatureSet = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class DiscoveryCommand
    {

        private Guid entityGuidField;

        private Enums.DiscoveryCommandType discoveryCommandTypeField;

        private ParamValuePairContainer paramsField;

        public DiscoveryCommand()
        {
            this.discoveryCommandTypeField = Enums.DiscoveryCommandType.Unknown;
            this.paramsField = new ParamValuePairContainer();
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Enums.DiscoveryCommandType DiscoveryCommandType
        {
            get
            {
                return discoveryCommandTypeField;
            }
            set
            {
                discoveryCommandTypeField = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Guid EntityGuid
        {
            get
            {
                return entityGuidField;
            }
            set
            {
                entityGuidField = value;
            }
        }

        [XmlElement("Params", Form = XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer Params
        {
            get
            {
                return paramsField;
            }
            set
            {
                paramsField = value;
            }
        }
    }
}
