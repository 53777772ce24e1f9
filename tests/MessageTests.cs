/*
 * Round-trips the remaining message types through XML and compares them field by field: SetConfig
 * with its answer, unit events, the four discovery messages, and firmware upgrades. Several
 * asserts pack many fields into one tuple, so a single comparison covers them all and a mismatch
 * shows the whole tuple.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System;
    using System.Linq;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class MessageTests
    {
        [Fact]
        public void SetConfigRoundTripsAndAnswerWritesRestartOnlyWhenTrue()
        {
            var config = new SetConfigParams { EntityGuid = Guid.NewGuid() };
            // Puts Num 2 and value 7 on one pair; both must survive the round trip.
            config.Params.Add(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 2, 7));

            var read = Xml.RoundTrip(config);

            Assert.Equal(config.EntityGuid, read.EntityGuid);
            Assert.Equal("PTZMotor_PanSpeed = 7", read.Params.Single().ToString());
            Assert.Equal(2, read.Params.Single().Num);
            // A default answer leaves StreamNeedsToBeRestarted out of the XML entirely; only true
            // writes it, as an attribute.
            Assert.DoesNotContain("StreamNeedsToBeRestarted", XmlInterfaceHelpers.SerializeObject(new OnSetConfigParams()));
            var answer = new OnSetConfigParams { EntityGuid = config.EntityGuid, StreamNeedsToBeRestarted = true };
            Assert.Contains("StreamNeedsToBeRestarted=\"true\"", XmlInterfaceHelpers.SerializeObject(answer));
            // The attribute reads back as true.
            Assert.True(Xml.RoundTrip(answer).StreamNeedsToBeRestarted);
        }

        [Fact]
        public void EventRoundTrips()
        {
            // EventType and entity GUID come from the constructor; InitialState and hexData are
            // set afterwards.
            var onEvent = new OnEvent(EventType.Motion, Guid.NewGuid()) { InitialState = true, hexData = new byte[] { 0xFF } };
            onEvent.Params.Add(new ParamValuePair(ParameterType.Unit_CustomEventName, "door"));

            var read = Xml.RoundTrip(onEvent);

            Assert.Equal(EventType.Motion, read.EventType);
            Assert.Equal(onEvent.EntityGuid, read.EntityGuid);
            Assert.True(read.InitialState);
            Assert.Equal(new byte[] { 0xFF }, read.hexData);
            Assert.Equal("door", read.Params.Single().Value);
        }

        [Fact]
        public void DiscoveryMessagesRoundTrip()
        {
            var guid = Guid.NewGuid();
            var command = new DiscoveryCommand { DiscoveryCommandType = DiscoveryCommandType.ChangeIp, EntityGuid = guid };
            // Bool values are stored as text; true reads back as "True" and false as "False".
            command.Params.Add(new ParamValuePair(ParameterType.Network_DHCP, true));
            var answer = new OnDiscoveryCommand { DiscoveryCommandType = DiscoveryCommandType.ChangeIp, EntityGuid = guid, StatusCode = StatusCode.Unauthorized };
            // Answer pairs carry an Error text beside the value.
            answer.Params.Add(new ParamValuePairResponse(ParameterType.Network_DHCP, true) { Error = "denied" });
            var discovered = new OnDiscoveryEvent(DiscoveryEventType.EntityDiscovered) { EntityGuid = guid };
            discovered.Params.Add(new ParamValuePair(ParameterType.Brand_ModelName, "M1"));
            var caps = new OnDiscoveryGetCaps();
            caps.Params.Add(new ParamValuePair(ParameterType.Unit_RebootSupportedCap, false));

            var readCommand = Xml.RoundTrip(command);
            var readAnswer = Xml.RoundTrip(answer);
            var readEvent = Xml.RoundTrip(discovered);

            Assert.Equal((DiscoveryCommandType.ChangeIp, guid, "True"), (readCommand.DiscoveryCommandType, readCommand.EntityGuid, readCommand.Params.Single().Value));
            Assert.Equal((DiscoveryCommandType.ChangeIp, guid, StatusCode.Unauthorized, "denied"), (readAnswer.DiscoveryCommandType, readAnswer.EntityGuid, readAnswer.StatusCode, readAnswer.Params.Single().Error));
            Assert.Equal((DiscoveryEventType.EntityDiscovered, guid, "M1"), (readEvent.DiscoveryEventType, readEvent.EntityGuid, readEvent.Params.Single().Value));
            // False comes back as "False" through the type indexer.
            Assert.Equal("False", Xml.RoundTrip(caps).Params[ParameterType.Unit_RebootSupportedCap].Value);
        }

        [Fact]
        public void FirmwareUpgradeRoundTrips()
        {
            // Every field gets a non-default value, so a field dropped during serialization would
            // show up in the comparison.
            var upgrade = new FirmwareUpgradeParams { IPv4 = "192.0.2.10", ControlPort = 80, UserName = "u", Password = "p", FirmwarePath = "/fw.bin", UseSSL = true, RefuseBasicAuthentication = true, HostedDriverGuid = Guid.NewGuid() };

            var read = Xml.RoundTrip(upgrade);

            // ControlPort reads back as uint, hence 80u.
            Assert.Equal((upgrade.IPv4, 80u, "u", "p", "/fw.bin", true, true, upgrade.HostedDriverGuid),
                (read.IPv4, read.ControlPort, read.UserName, read.Password, read.FirmwarePath, read.UseSSL, read.RefuseBasicAuthentication, read.HostedDriverGuid));
            // The status and details of an upgrade answer round-trip as well.
            var answer = Xml.RoundTrip(new OnFirmwareUpgrade { StatusCode = StatusCode.RequestTimeout, StatusDetails = "no answer" });
            Assert.Equal((StatusCode.RequestTimeout, "no answer"), (answer.StatusCode, answer.StatusDetails));
        }
    }
}
