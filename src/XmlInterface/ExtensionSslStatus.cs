using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable]
    [XmlType(Namespace="http://tempuri.org/GenericPlusUnitDriver")]
    public enum ExtensionSslStatus
    {
        Unsupported,
        Supported,
        Enforced
    }
}
