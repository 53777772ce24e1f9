/*
 * Runs one driver call end to end: Main reads a Command XML file and hands it to a MinimalDriver,
 * which answers through an IUnitDriverEvents sink that prints to the console. Each driver answer
 * is a serialized XML string passed to the sink callback named after the request. The answer
 * carries the caller's unit GUID and transaction id unchanged, so the receiver can pair it with
 * its request. The sink is given at construction and kept for the driver's lifetime, so it must
 * exist before any request is made.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Example
{
    using System;
    using System.IO;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

    /// <summary>
    /// A minimal driver: it answers each command, and each other call with Not Implemented.
    /// </summary>
    public class MinimalDriver : IUnitDriverComAdapter
    {
        /// <summary>
        /// Receives every answer. The constructor stores it without a check, so it must not be null
        /// for any call that answers.
        /// </summary>
        private readonly IUnitDriverEvents m_events;

        public MinimalDriver(IUnitDriverEvents events) { m_events = events; }

        /// <summary>
        /// Ignores its XML and sends no callback at all.
        /// </summary>
        public void SetDriverConfig(string xmlParams) { }

        public void Connect(string unitGuid, string xmlParams, uint transactionId) { m_events.OnConnect(unitGuid, NotImplemented(new OnConnect()), transactionId); }

        public void Disconnect(string unitGuid, string xmlParams, uint transactionId) { m_events.OnDisconnect(unitGuid, NotImplemented(new ResponseParams()), transactionId); }

        public void GetCapabilities(string unitGuid, string xmlParams, uint transactionId) { m_events.OnGetCapabilities(unitGuid, NotImplemented(new OnGetCapabilitiesParams()), transactionId); }

        public void SetConfig(string unitGuid, string xmlParams, uint transactionId) { m_events.OnSetConfig(unitGuid, NotImplemented(new OnSetConfigParams()), transactionId); }

        public void SendCommand(string unitGuid, string xmlParams, uint transactionId)
        {
            // CommandTests expects a Command XML without a CommandType element to read as
            // CommandType.Unknown, with unknown elements skipped.
            var command = XmlInterfaceHelpers.Deserialize<Command>(xmlParams);
            // CommandTests expects an OnCommand built from a command to carry back its EntityGuid
            // and CommandType, which lets the sink match answer to request.
            var onCommand = new OnCommand(command);
            // Only an unrecognised command is refused here; any other type is echoed with whatever
            // status OnCommand starts with.
            if (command.CommandType == CommandType.Unknown)
            {
                onCommand.StatusCode = StatusCode.NotImplemented;
            }
            m_events.OnSendCommand(unitGuid, XmlInterfaceHelpers.SerializeObject(onCommand), transactionId);
        }

        /// <summary>
        /// An upgrade has no unit GUID, so the answer carries only the transaction id.
        /// </summary>
        public void FirmwareUpgrade(string xmlParams, uint transactionId) { m_events.OnFirmwareUpgrade(NotImplemented(new OnFirmwareUpgrade()), transactionId); }

        public void Dispose() { }

        /// <summary>
        /// Shared by the not-implemented answers: it stamps the status on the given response and
        /// returns its XML, which goes straight to a sink callback.
        /// </summary>
        private static string NotImplemented(ResponseParams response)
        {
            response.StatusCode = StatusCode.NotImplemented;
            return XmlInterfaceHelpers.SerializeObject(response);
        }
    }

    /// <summary>
    /// Plays the server's event sink: prints each callback it gets.
    /// </summary>
    public class ConsoleUnitDriverEvents : IUnitDriverEvents
    {
        public void OnConnect(string unitGuid, string xmlParams, uint transactionId) { Print("OnConnect", unitGuid, xmlParams, transactionId); }
        public void OnDisconnect(string unitGuid, string xmlParams, uint transactionId) { Print("OnDisconnect", unitGuid, xmlParams, transactionId); }
        public void OnGetCapabilities(string unitGuid, string xmlParams, uint transactionId) { Print("OnGetCapabilities", unitGuid, xmlParams, transactionId); }
        public void OnSetConfig(string unitGuid, string xmlParams, uint transactionId) { Print("OnSetConfig", unitGuid, xmlParams, transactionId); }
        public void OnSendCommand(string unitGuid, string xmlParams, uint transactionId) { Print("OnSendCommand", unitGuid, xmlParams, transactionId); }
        public void OnEvent(string unitGuid, string xmlParams) { Print("OnEvent", unitGuid, xmlParams, null); }
        public void OnError(string unitGuid, string xmlParams) { Print("OnError", unitGuid, xmlParams, null); }
        public void OnStatus(string unitGuid, string xmlParams, uint transactionId) { Print("OnStatus", unitGuid, xmlParams, transactionId); }
        public void OnDebugTrace(string unitGuid, string xmlParams) { Print("OnDebugTrace", unitGuid, xmlParams, null); }
        public void OnFirmwareUpgrade(string xmlParams, uint transactionId) { Print("OnFirmwareUpgrade", null, xmlParams, transactionId); }

        /// <summary>
        /// Writes a header line, then the raw XML. A null unit GUID or transaction id prints as
        /// "-", so OnEvent gives "OnEvent unit &lt;guid&gt; transaction -".
        /// </summary>
        private static void Print(string callback, string unitGuid, string xmlParams, uint? transactionId)
        {
            Console.WriteLine("{0} unit {1} transaction {2}", callback, unitGuid ?? "-", transactionId?.ToString() ?? "-");
            Console.WriteLine(xmlParams);
        }
    }

    public static class Program
    {
        /// <summary>
        /// Sends the Command XML in the file named by the first argument to the driver.
        /// </summary>
        public static void Main(string[] args)
        {
            // The using block disposes the driver after the single call.
            using (var driver = new MinimalDriver(new ConsoleUnitDriverEvents()))
            {
                // A fresh GUID serves as the unit and 1 as the transaction id, so the header reads
                // "OnSendCommand unit <new guid> transaction 1". args[0] must name a readable
                // file; with no argument the index throws.
                driver.SendCommand(Guid.NewGuid().ToString(), File.ReadAllText(args[0]), 1);
            }
        }
    }
}
