/*
 * Checks the command messages. A Command round-trips with its binary data and numbered parameters,
 * and an OnCommand answer built from it keeps its GUID and type. A Command read from bare server
 * XML falls back to Unknown. The file also pins down the XML helpers: SerializeObject gives a
 * fragment with no namespace declarations and null for a null object, and SerializeToXmlElement
 * gives an element named after the type.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System;
    using System.Linq;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class CommandTests
    {
        [Fact]
        public void CommandRoundTripsAndIsAnsweredByOnCommand()
        {
            // The expected text below writes 0.5 with a dot even after this call, so the assertion
            // checks decimal formatting under that setting.
            Xml.UseCommaDecimalCulture();
            var command = new Command { EntityGuid = Guid.NewGuid(), CommandType = CommandType.Ptz_GotoPreset, hexData = new byte[] { 0x01, 0xAB } };
            // Only this pair gets a Num, so NumSpecified is expected true for the first pair and
            // false for the pan speed.
            command.Params.Add(new ParamValuePair(ParameterType.PTZMotor_PresetBase, 1, 3));
            command.Params.Add(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 0.5));

            var read = Xml.RoundTrip(command);

            Assert.Equal(command.EntityGuid, read.EntityGuid);
            Assert.Equal(CommandType.Ptz_GotoPreset, read.CommandType);
            Assert.Equal(command.hexData, read.hexData);
            // ToString shows the type and value but not Num.
            Assert.Equal(new[] { "PTZMotor_PresetBase = 3", "PTZMotor_PanSpeed = 0.5" }, read.Params.Select(p => p.ToString()));
            Assert.True(read.Params[0].NumSpecified);
            Assert.Equal(1, read.Params[0].Num);
            Assert.False(read.Params[1].NumSpecified);

            var answer = new OnCommand(read) { StatusCode = StatusCode.UnitNeedsReboot };
            answer.Params.Add(new ParamValuePairResponse(ParameterType.PTZMotor_PresetBase, 1, "3") { Error = "busy" });
            string xml = XmlInterfaceHelpers.SerializeObject(answer);
            // The status is written as its spaced display text, not as the enum member name.
            Assert.Contains("<StatusCode>Unit Needs Reboot</StatusCode>", xml);

            var back = XmlInterfaceHelpers.Deserialize<OnCommand>(xml);
            Assert.Equal(command.EntityGuid, back.EntityGuid);
            Assert.Equal(CommandType.Ptz_GotoPreset, back.CommandType);
            Assert.Equal(StatusCode.UnitNeedsReboot, back.StatusCode);
            Assert.Equal("busy", back.Params.Single().Error);
        }

        [Fact]
        public void ServerXmlWithoutCommandTypeReadsAsUnknownAndSkipsUnknownElements()
        {
            // Server XML may omit CommandType and may carry elements the type does not know;
            // reading must still succeed.
            var read = XmlInterfaceHelpers.Deserialize<Command>("<Command><Extra>1</Extra><RequiresResponse>false</RequiresResponse></Command>");

            Assert.Equal(CommandType.Unknown, read.CommandType);
            Assert.False(read.RequiresResponse);
        }

        [Fact]
        public void SerializeObjectGivesABareFragmentAndNullOnFailure()
        {
            string xml = XmlInterfaceHelpers.SerializeObject(new ResponseParams(StatusCode.Warning, "détail"));

            Assert.StartsWith("<ResponseParams>", xml);
            Assert.DoesNotContain("xmlns", xml);
            Assert.Contains("détail", xml);
            // A null object gives null instead of throwing.
            Assert.Null(XmlInterfaceHelpers.SerializeObject(null));
        }

        [Fact]
        public void SerializeToXmlElementGivesTheMessageElement()
        {
            var element = XmlSerializerHelpers.SerializeToXmlElement(new Command { CommandType = CommandType.Ping });

            Assert.Equal("Command", element.Name);
            Assert.Equal("Ping", element["CommandType"].InnerText);
        }
    }
}
