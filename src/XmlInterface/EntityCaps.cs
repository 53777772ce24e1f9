#pragma warning disable 1591

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface {
    using System.Linq;
    using System.Xml.Serialization;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/GenericPlusUnitDriver")]
    public class EntityCaps {
        private System.Guid guidField;
        
        private EntityType typeField;
        
        private uint numberField;
        
        private string nameField;
        
        private ParamValuePairContainer paramsField;
        
        private System.Collections.Generic.List<EntityCaps> subEntitiesField;
        
        public EntityCaps() {
            this.typeField = EntityType.Unknown;
            this.numberField = 1;
            this.nameField = "";
            this.paramsField = new ParamValuePairContainer();
            this.subEntitiesField = new System.Collections.Generic.List<EntityCaps>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EntityType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public uint NumberZeroBased
        {
            get { return numberField - 1; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Params", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer Params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SubEntities", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.Generic.List<EntityCaps> SubEntities {
            get {
                return this.subEntitiesField;
            }
            set {
                this.subEntitiesField = value;
            }
        }

        private EntityCaps m_ParentCaps;

        [XmlIgnore]
        public EntityCaps ParentCaps
        {
            get { return m_ParentCaps; }
            set { m_ParentCaps = value; }
        }

        private ParamValuePairContainer m_InternalParams = new ParamValuePairContainer();

        /// <summary>
        /// This field will contain Internal Params, only available only within Driver
        /// </summary>
        [XmlIgnore]
        public ParamValuePairContainer InternalParams { get { return m_InternalParams; } set { m_InternalParams = value; } }

        /// <summary>
        /// Helper function to get the esired subentity caps 
        /// </summary>
        /// <param name="subEntityGuid"> Guid of the subentity caps</param>
        public EntityCaps GetSubEntityCapsFromGuid(System.Guid subEntityGuid)
        {
            foreach(EntityCaps cap in this.SubEntities)
            {
                if (cap.Guid == subEntityGuid)
                {
                    return cap;
                }
                EntityCaps subEntityCaps = cap.GetSubEntityCapsFromGuid(subEntityGuid);
                if(subEntityCaps != null)
                {
                    return subEntityCaps;
                }
            }
            return null;
        }

        /// <summary>
        /// Helper function to get All The subentities of a certain type (format List)
        /// </summary>
        /// <param name="entityType">Desired subentity type of caps</param>
        public System.Collections.Generic.List<EntityCaps> GetSubEntityCapsList(EntityType entityType)
        {
            return SubEntities.Where(entityCaps => entityCaps.Type == entityType).ToList();
        }

        /// <summary>
        /// Helper function to get the subentity of a certain type with a given number (forman single EntityCaps)
        /// </summary>
        /// <param name="entityType">Desired subentity type of caps</param>
        /// <param name="niemeOccurence">Number of the desired occurrence of the caps</param>
        public EntityCaps GetSubEntityCaps(EntityType entityType, int niemeOccurence)
        {
            return SubEntities.FirstOrDefault(entityCaps => entityCaps.Type == entityType && entityCaps.Number == niemeOccurence);
        }

        public override string ToString()
        {
            return string.Format("EntityCaps: {0} (#{1})", Type, Number);
        }
    }
#pragma warning restore 1591
}
