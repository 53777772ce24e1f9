/*
 * Callbacks a driver raises toward its host. Connect, Disconnect, GetCapabilities, SetConfig,
 * SendCommand and FirmwareUpgrade in IUnitDriverComAdapter each have a same-named On callback that
 * also carries a transactionId. OnEvent, OnError and OnDebugTrace carry no transaction id.
 * IDispatch lets late-bound sinks receive them.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface
{
    using System.Runtime.InteropServices;
    
    [
    ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch), 
    Guid("7ffb4d73-c1b4-4fc0-a62c-eb536f3599d8"),
    System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)
    ]
    public interface IUnitDriverEvents
    {
        [DispId(1)]
        void OnConnect(string unitGuid, string xmlParams, uint transactionId);

        [DispId(2)]
        void OnDisconnect(string unitGuid, string xmlParams, uint transactionId);

        [DispId(3)]
        void OnGetCapabilities(string unitGuid, string xmlParams, uint transactionId);

        [DispId(4)]
        void OnSetConfig(string unitGuid, string xmlParams, uint transactionId);

        [DispId(5)]
        void OnSendCommand(string unitGuid, string xmlParams, uint transactionId);

        [DispId(6)]
        void OnEvent(string unitGuid, string xmlParams);

        [DispId(7)]
        void OnError(string unitGuid, string xmlParams);

        /// <summary>
        /// OnStatus carries a transactionId but has no same-named request in IUnitDriverComAdapter.
        /// </summary>
        [DispId(8)]
        void OnStatus(string unitGuid, string xmlParams, uint transactionId);

        [DispId(9)]
        void OnDebugTrace(string unitGuid, string xmlParams);

        [DispId(10)]
        void OnFirmwareUpgrade(string xmlParams, uint transactionId);
    }
}
