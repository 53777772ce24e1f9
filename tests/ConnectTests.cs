/*
 * Checks ConnectParams read from a server XML sample: the plain fields, plus the derived Port,
 * IpAddressString, IpAddress and IsFirstAdd. These derived values choose between IPv4 and IPv6,
 * the plain and secure port, and whether a feature set is present. The file also round-trips an
 * OnConnect answer and checks copy construction and value equality, which must notice a change to
 * any single field.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class ConnectTests
    {
        /// <summary>
        /// Sets both ports but not UseSSL, IPv6 or FirstAddFeatureSet, so the derived values fall
        /// to the IPv4 address and the plain port 80. StreamUrisPerEncoder nests one string list
        /// per encoder.
        /// </summary>
        private const string ServerXml =
            "<ConnectParams><IPv4>192.0.2.10</IPv4><ControlPort>80</ControlPort><SecureControlPort>443</SecureControlPort>" +
            "<UserName>admin</UserName><ForcedUnitGuid>5f1c2a0e-8d3b-4c71-9a26-3e0b7d4f9c18</ForcedUnitGuid>" +
            "<StreamUrisPerEncoder><ArrayOfString><string>rtsp://unit/1</string></ArrayOfString></StreamUrisPerEncoder></ConnectParams>";

        [Fact]
        public void ConnectParamsAreReadFromServerXmlAndAnswered()
        {
            var p = XmlInterfaceHelpers.Deserialize<ConnectParams>(ServerXml);

            Assert.Equal("admin", p.UserName);
            Assert.Equal(new Guid("5f1c2a0e-8d3b-4c71-9a26-3e0b7d4f9c18"), p.ForcedUnitGuid);
            Assert.Equal("rtsp://unit/1", p.StreamUrisPerEncoder.Single().Single());
            Assert.Equal(80u, p.Port);
            Assert.Equal("192.0.2.10", p.IpAddressString);
            Assert.Equal(IPAddress.Parse("192.0.2.10"), p.IpAddress);
            // The XML has no FirstAddFeatureSet, so this is not a first add.
            Assert.False(p.IsFirstAdd);

            var answer = new OnConnect { StatusCode = StatusCode.ForbiddenAuthScheme, AuthScheme = 2 };
            answer.Params.Add(new ParamValuePairResponse(ParameterType.Unit_FirmwareVersion, "1.2"));
            var back = Xml.RoundTrip(answer);
            Assert.Equal(StatusCode.ForbiddenAuthScheme, back.StatusCode);
            Assert.Equal(2u, back.AuthScheme);
            Assert.Equal("1.2", back.Params.Single().Value);

            // An OnConnect built from a ConnectResponse takes that response's Guid as its
            // UnitGuid.
            var fromResponse = new OnConnect(new ConnectResponse { Guid = p.ForcedUnitGuid });
            fromResponse.Params.Add(new ParamValuePairResponse(ParameterType.Unit_FirmwareVersion, "1.2"));
            Assert.Equal(p.ForcedUnitGuid, fromResponse.UnitGuid);
        }

        [Fact]
        public void DerivedPropertiesFollowTheirFields()
        {
            var p = XmlInterfaceHelpers.Deserialize<ConnectParams>(ServerXml);
            // Once IPv6 is set, IsIPv4 turns false and both address properties use the IPv6 text,
            // even though IPv4 is still filled.
            p.IPv6 = "2001:db8::1";
            // UseSSL moves Port from ControlPort 80 to SecureControlPort 443.
            p.UseSSL = true;
            // A feature-set value such as "2" marks a first add.
            p.FirstAddFeatureSet = "2";

            Assert.False(p.IsIPv4);
            Assert.Equal("2001:db8::1", p.IpAddressString);
            Assert.Equal(IPAddress.Parse("2001:db8::1"), p.IpAddress);
            Assert.Equal(443u, p.Port);
            Assert.True(p.IsFirstAdd);
        }

        [Fact]
        public void CopyIsEqualUntilOneFieldChanges()
        {
            var p = XmlInterfaceHelpers.Deserialize<ConnectParams>(ServerXml);
            p.HostedDriverGuid = Guid.NewGuid();
            p.PingUri = "/ping";
            // The copy is taken after setting two fields the XML lacks, so equality is checked
            // over those fields too.
            var copy = new ConnectParams(p);

            Assert.True(copy.Equals(p));
            Assert.True(p.Equals((object)copy));
            // Equal objects must give the same hash.
            Assert.Equal(p.GetHashCode(), copy.GetHashCode());

            // Changing this single field is enough to break equality.
            copy.HttpsOptions = 1;
            Assert.False(copy.Equals(p));
            Assert.False(p.Equals(null));
            // An empty stream URI list differs from the one-entry list, so Equals compares list
            // contents.
            Assert.False(new ConnectParams(p) { StreamUrisPerEncoder = new List<List<string>>() }.Equals(p));
        }
    }
}
