/*
 * Callback contract for discovery results. It is dispatch-based, so late-bound COM clients can
 * sink these events by dispatch id.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface
{
    using System.Runtime.InteropServices;

    [
    ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch), 
    Guid("077870d9-95f5-4a06-a5ee-5b1a49b98360"),
    System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)
    ]
    public interface IUnitDriverDiscoveryEvents
    {
        /// <summary>
        /// Dispatch clients may bind by these DispId values, so changing a number breaks existing
        /// sinks even if the method name stays.
        /// </summary>
        [DispId(1)]
        void OnSendDiscoveryCommand(string unitGuid, string xmlParams);

        [DispId(2)]
        void OnDiscoveryEvent(string unitGuid, string xmlParams);

        [DispId(3)]
        void OnSetDiscoveryConfig(string unitGuid, string xmlParams);
    }
}
