#pragma warning disable 1591

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/GenericPlusUnitDriver")]
    public class EntityCapsConfiguration
    {
        private string nameField;

        private EntityType typeField;

        private int numberOfInstancesField;

        private bool numberOfInstancesFieldSpecified;

        /// <summary>
        /// Name of the entity caps
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        /// <summary>
        /// Type of the entity caps
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EntityType Type
        {
            get { return typeField; }
            set { typeField = value; }
        }

        private List<EntityCapsConfiguration> subEntitiesCapsConfigurationField = new List<EntityCapsConfiguration>();
        /// <summary>
        /// The list of entities' caps configuration that must be converted into corresponding entities cap.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SubEntitiesCapsConfiguration", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<EntityCapsConfiguration> SubEntitiesCapsConfiguration
        {
            get
            {
                return subEntitiesCapsConfigurationField;
            }
            set
            {
                subEntitiesCapsConfigurationField = value;
            }
        }

        private ParamValuePairContainer capabilitiesField = new ParamValuePairContainer();
        /// <summary>
        /// Param value pair that will be converted to parameter value pair format <see cref="ParamValuePair"/> 
        /// that would later be sent to Lantedor Security Center as a device setup parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Capabilities", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer Capabilities
        {
            get { return this.capabilitiesField; }
            set { this.capabilitiesField = value; }
        }

        private ParamValuePairContainer internalCapabilitiesField = new ParamValuePairContainer();
        /// <summary>
        /// Param value pair wiht additional data that the driver will need by itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InternalCapabilities", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParamValuePairContainer InternalCapabilities
        {
            get { return this.internalCapabilitiesField; }
            set { this.internalCapabilitiesField = value; }
        }

        /// <summary>
        /// Number of entities with same caps to enumerate.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfInstances
        {
            get
            {
                return this.numberOfInstancesField;
            }
            set
            {
                this.numberOfInstancesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfInstancesSpecified
        {
            get
            {
                return this.numberOfInstancesFieldSpecified;
            }
            set
            {
                this.numberOfInstancesFieldSpecified = value;
            }
        }

        public EntityCapsConfiguration() { }

        /// <summary>
        /// copy ctor. Performs a deep copy.
        /// </summary>
        /// <param name="source"> Used to create a copy of.</param>
        public EntityCapsConfiguration(EntityCapsConfiguration source)
        {
            Name = source.Name;
            Type = source.Type;
            if (source.SubEntitiesCapsConfiguration != null)
            {
                foreach (var subEntitieCapConfig in source.SubEntitiesCapsConfiguration)
                {
                    SubEntitiesCapsConfiguration.Add(new EntityCapsConfiguration(subEntitieCapConfig));
                }
            }

            if (source.Capabilities != null)
            {
                Capabilities.DeepCopyFrom(source.Capabilities);
            }
            if (source.InternalCapabilities != null)
            {
                InternalCapabilities.DeepCopyFrom(source.InternalCapabilities);
            }
            NumberOfInstances = source.NumberOfInstances;
            NumberOfInstancesSpecified = source.NumberOfInstancesSpecified;
        }

        /// <summary>
        /// copy ctor with parent. Performs a deep copy of source and merges with parent caps.
        /// </summary>
        /// <param name="source"> Used to create a copy of.</param>
        /// <param name="parentSource">Parent of source; used when merging to parent to pad incomplete sub entities configuration.</param>
        public EntityCapsConfiguration(EntityCapsConfiguration source, EntityCapsConfiguration parentSource)
            : this(source)
        {
            if (parentSource != null)
            {
                // Merge with parent
                MergeWithParent(parentSource);
            }
        }

        /// <summary>
        /// Sets the default value for missing parameters by copying them from the parents.
        /// Merge two set of caps configuration. The end result is a set of parameter value pair
        /// mixed from both with a priority given to the source's cpas configuration.
        /// </summary>
        private void MergeWithParent(EntityCapsConfiguration parentSource)
        {
            MergeSubEntities(CreateSubEntitiesTempDict(), parentSource.CreateSubEntitiesTempDict());


            //We loop through parentSource.Capabilities because we need the sum of values from both source and parentSource
            if (parentSource.Capabilities != null)
            {
                foreach (ParamValuePair pValuePair in parentSource.Capabilities)
                {
                    if (!Capabilities.ContainsSameEnumAndNumber(pValuePair))
                    {
                        Capabilities.Add(new ParamValuePair(pValuePair));
                    }
                }
            }
            if (parentSource.InternalCapabilities != null)
            {
                foreach (ParamValuePair pValuePair in parentSource.InternalCapabilities)
                {
                    if (!InternalCapabilities.ContainsSameEnumAndNumber(pValuePair))
                    {
                        InternalCapabilities.Add(new ParamValuePair(pValuePair));
                    }
                }
            }
        }

        /// <summary>
        /// Merges the parent's sub entities configuration into this one, priority given to the source's values.
        /// </summary>
        private void MergeSubEntities(Dictionary<EntityType, List<EntityCapsConfiguration>> subConfigs, Dictionary<EntityType, List<EntityCapsConfiguration>> parentSubConfigs)
        {
            //We loop through parentSource because we need to make sure our subentities configuration max up to the ones on top configuration
            foreach (var parentSubConfig in parentSubConfigs)
            {
                EntityType entityType = parentSubConfig.Key;
                List<EntityCapsConfiguration> parentSubEntitiesCapsConfig = parentSubConfig.Value;

                if (subConfigs.Keys.Contains(entityType))
                {
                    List<EntityCapsConfiguration> subEntitiesCapsConfig = subConfigs[entityType];
                    for (int entityCapsIndex = 0; entityCapsIndex < parentSubEntitiesCapsConfig.Count(); entityCapsIndex++)
                    {
                        if (entityCapsIndex < subEntitiesCapsConfig.Count)
                        {
                            subEntitiesCapsConfig[entityCapsIndex].MergeWithParent(parentSubEntitiesCapsConfig[entityCapsIndex]);
                        }
                        else
                        {
                            this.SubEntitiesCapsConfiguration.Add(new EntityCapsConfiguration(parentSubEntitiesCapsConfig[entityCapsIndex]));
                        }
                    }
                }
                else
                {
                    this.SubEntitiesCapsConfiguration.AddRange(parentSubEntitiesCapsConfig.Select(parentSubEntity => new EntityCapsConfiguration(parentSubEntity)));
                }
            }
        }

        /// <summary>
        /// Creates a temporary dictionary to enable us to more easily keep track of how subentities are configured in both source and parentSource and to which need what.
        /// </summary>
        /// <returns> the temporary dictionary. </returns>
        private Dictionary<EntityType, List<EntityCapsConfiguration>> CreateSubEntitiesTempDict()
        {
            Dictionary<EntityType, List<EntityCapsConfiguration>> srcSubEntitiesTempDict = new Dictionary<EntityType, List<EntityCapsConfiguration>>();
            if (this.SubEntitiesCapsConfiguration != null)
            {
                foreach (var subEntity in this.SubEntitiesCapsConfiguration)
                {
                    if (!srcSubEntitiesTempDict.Keys.Contains(subEntity.Type))
                    {
                        srcSubEntitiesTempDict[subEntity.Type] = new List<EntityCapsConfiguration>();
                    }
                    srcSubEntitiesTempDict[subEntity.Type].Add(subEntity);
                }
            }
            return srcSubEntitiesTempDict;
        }

        public EntityCapsConfiguration GetSubEntityCapsConfiguration(EntityType entityType)
        {
            foreach (EntityCapsConfiguration cap in this.SubEntitiesCapsConfiguration)
            {
                if (cap.Type == entityType)
                {
                    return cap;
                }
            }
            return null;
        }

        public IEnumerable<EntityCapsConfiguration> GetSubEntityCapsConfigurationList(EntityType entityType)
        {
            return SubEntitiesCapsConfiguration.Where(entityCaps => entityCaps.Type == entityType);
        }

        /// <summary>
        /// Update the result of the parameter enum in the cap configuration if the current boolean result is false.
        /// </summary>
        /// <param name="parameter">Parameter enum to check in the ParamValuePairContainter of the cap.</param>
        /// <param name="fSupports"> returns the actual value if the parameter is true or false if false or not found. 
        /// Do not initialize this parameter to true when calling this method because it only writes over it if false.</param>
        /// <param name="isInternalCaps">Check the internalCaps container instead of the normal container.</param>
        public void UpdateNegativeSupportCheck(ParameterType parameter, ref bool fSupports, bool isInternalCaps = false)
        {
            bool bValue = false;
            var paramsSrc = isInternalCaps ? InternalCapabilities : Capabilities;
            ParamValuePair paramValuePair;
            if (paramsSrc.TryGetValue(parameter, out paramValuePair)
                && paramValuePair.TryGetBoolValue(ref bValue))
            {
                fSupports &= bValue;
            }
            paramsSrc.UpdateOrAdd(parameter, fSupports);
        }
    }
}
#pragma warning restore 1591
