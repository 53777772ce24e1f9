/*
 * Vtable-only COM contract a host queries for a driver's identity: name, version and path, the
 * driver GUID, and a discovery GUID for a given manufacturer string.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface 
{
    using System.Runtime.InteropServices;

    [
    ComVisible(true), 
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown), 
    Guid("391398cc-f47d-495f-9fe9-beff5d8e74fb"), 
    System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)
    ]
    public interface IUnitDriverInfo
    {
        void GetDriverInfo(out string driverName, out string version, out string path);

        void GetDriverGuid(out string driverGuid);

        void GetDriverDiscoveryGuid(out string driverGuid, string manufacturer);
    }
}
