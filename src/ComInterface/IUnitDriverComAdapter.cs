/*
 * COM contract through which a host drives a unit driver. Driver-wide settings go through
 * SetDriverConfig, and per-unit requests are keyed by a unit GUID string with XML parameters and a
 * transaction id.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface 
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIUnknown exposes these methods only through a vtable, so their order fixes the
    /// COM slot layout. Reordering or inserting members breaks native clients built against the old
    /// order.
    /// </summary>
    [
    ComVisible(true), 
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown), 
    Guid("2EEE0AF4-54A2-4EDD-8BDB-3F76CC618360"),
    System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)
    ]
    public interface IUnitDriverComAdapter : System.IDisposable
    {
        void SetDriverConfig(string xmlParams);

        void Connect(string unitGuid, string xmlParams, uint transactionId);
        void Disconnect(string unitGuid, string xmlParams, uint transactionId);
        void GetCapabilities(string unitGuid, string xmlParams, uint transactionId);
        void SetConfig(string unitGuid, string xmlParams, uint transactionId);
        void SendCommand(string unitGuid, string xmlParams, uint transactionId);

        void FirmwareUpgrade(string xmlParams, uint transactionId);
    }
}
