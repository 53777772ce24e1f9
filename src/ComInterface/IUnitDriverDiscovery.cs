/*
 * COM vtable contract for a driver's discovery side: driver-wide discovery settings, a
 * capabilities query, and per-unit config and commands, all passed as XML strings.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface
{
    using System.Runtime.InteropServices;

    [
    ComVisible(true), 
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown), 
    Guid("37b96369-0545-4d82-a742-4e9b68aca7ae"),
    System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)
    ]
    public interface IUnitDriverDiscovery : System.IDisposable
    {
        void SetDiscoverySpecificConfig(string xmlParams);

        /// <summary>
        /// This is the only member here that hands data back synchronously, and it does so through
        /// an out parameter.
        /// </summary>
        void GetDiscoveryCaps(out string xmlParams);

        void SetDiscoveryConfig(string unitGuid, string xmlParams);

        void SendDiscoveryCommand(string unitGuid, string xmlParams);
    }
}
