/*
 * Checks the capability tree that UnitTree builds fresh for each use: a unit EntityCaps with a
 * firmware parameter, two numbered video encoders, an input pin, and a video stream under the
 * second encoder. One test expects the tree to survive an XML round trip both inside a
 * GetCapabilities answer and inside a capability report. The other expects the lookup helpers to
 * search the tree by GUID, by type, and by type with number.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System;
    using System.Linq;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class CapabilitiesTests
    {
        /// <summary>
        /// Static, so every UnitTree call places the stream under the same known GUID that the
        /// tests search for.
        /// </summary>
        private static readonly Guid StreamGuid = Guid.NewGuid();

        private static EntityCaps UnitTree()
        {
            var unit = new EntityCaps { Guid = Guid.NewGuid(), Type = EntityType.Unit, Name = "unit" };
            unit.Params.Add(new ParamValuePair(ParameterType.Unit_FirmwareVersion, "5.1"));
            // Numbers the encoders 1 and 2, so SubEntities[1] is encoder number 2, the one that
            // holds the stream.
            for (uint number = 1; number <= 2; number++)
            {
                unit.SubEntities.Add(new EntityCaps { Guid = Guid.NewGuid(), Type = EntityType.VideoEncoder, Number = number });
            }
            // The input pin gets neither a GUID nor a number.
            unit.SubEntities.Add(new EntityCaps { Type = EntityType.InputPin });
            unit.SubEntities[1].SubEntities.Add(new EntityCaps { Guid = StreamGuid, Type = EntityType.VideoStream });
            return unit;
        }

        [Fact]
        public void CapabilitiesTreeRoundTripsInItsAnswerAndReport()
        {
            var answer = Xml.RoundTrip(new OnGetCapabilitiesParams { UnitCaps = UnitTree(), FirstAddFeatureSet = "3" });
            var report = Xml.RoundTrip(new UnitCapabilityReport { SoftwareVersion = "7", Caps = UnitTree() });

            foreach (var unit in new[] { answer.UnitCaps, report.Caps })
            {
                Assert.Equal("unit", unit.Name);
                Assert.Equal("5.1", unit.Params[ParameterType.Unit_FirmwareVersion].Value);
                // The order of sub-entities must survive serialization.
                Assert.Equal(new[] { EntityType.VideoEncoder, EntityType.VideoEncoder, EntityType.InputPin }, unit.SubEntities.Select(e => e.Type));
                Assert.Equal(StreamGuid, unit.SubEntities[1].SubEntities.Single().Guid);
            }
            Assert.Equal("3", answer.FirstAddFeatureSet);
            Assert.Equal("7", report.SoftwareVersion);
        }

        [Fact]
        public void SubEntitiesAreFoundByGuidTypeAndNumber()
        {
            var unit = UnitTree();

            // The GUID search reaches the stream two levels down and returns that same object, not
            // a copy; an unknown GUID gives null.
            Assert.Same(unit.SubEntities[1].SubEntities[0], unit.GetSubEntityCapsFromGuid(StreamGuid));
            Assert.Null(unit.GetSubEntityCapsFromGuid(Guid.NewGuid()));
            Assert.Equal(2, unit.GetSubEntityCapsList(EntityType.VideoEncoder).Count);
            Assert.Empty(unit.GetSubEntityCapsList(EntityType.PTZMotor));
            // Number 2 selects the second encoder; no input pin has number 2, so that lookup gives
            // null.
            Assert.Same(unit.SubEntities[1], unit.GetSubEntityCaps(EntityType.VideoEncoder, 2));
            Assert.Null(unit.GetSubEntityCaps(EntityType.InputPin, 2));
        }
    }
}
