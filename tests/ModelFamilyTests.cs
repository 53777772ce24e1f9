/*
 * Checks model-family configuration: a UnitsConfiguration read from XML, families found by name, a
 * child family merged with its parent, deep copies, sub-entity lookups by type, and
 * UpdateNegativeSupportCheck. The sample has a Base family and a Child that names Base as its
 * parent, overrides Unit_ConfigUrl and adds its own encoder. Each test parses the sample again
 * through Units, so a change made in one test never reaches another.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System.Linq;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class ModelFamilyTests
    {
        /// <summary>
        /// Base declares two capabilities, one internal capability and three sub-entity entries;
        /// the first entry has two instances and a pan speed. Child declares one capability and one
        /// sub-entity.
        /// </summary>
        private const string UnitsXml = @"<UnitsConfiguration>
  <ModelFamilyConfiguration>
    <FamilyName>Base</FamilyName>
    <UnitCapabilitiesConfiguration>
      <Type>Unit</Type>
      <Capabilities Param=""Unit_ConfigUrl"" Value=""/base"" />
      <Capabilities Param=""Unit_RebootSupportedCap"" Value=""True"" />
      <InternalCapabilities Param=""Internal_Unit_UseSSL"" Value=""True"" />
      <SubEntitiesCapsConfiguration NumberOfInstances=""2""><Name>first</Name><Type>VideoEncoder</Type><Capabilities Param=""PTZMotor_PanSpeed"" Value=""5"" /></SubEntitiesCapsConfiguration>
      <SubEntitiesCapsConfiguration><Name>second</Name><Type>VideoEncoder</Type></SubEntitiesCapsConfiguration>
      <SubEntitiesCapsConfiguration><Type>InputPin</Type></SubEntitiesCapsConfiguration>
    </UnitCapabilitiesConfiguration>
  </ModelFamilyConfiguration>
  <ModelFamilyConfiguration>
    <FamilyName>Child</FamilyName>
    <ParentFamilyName>Base</ParentFamilyName>
    <ModelList><ModelName>M1</ModelName></ModelList>
    <UnitCapabilitiesConfiguration>
      <Type>Unit</Type>
      <Capabilities Param=""Unit_ConfigUrl"" Value=""/child"" />
      <SubEntitiesCapsConfiguration><Name>own</Name><Type>VideoEncoder</Type></SubEntitiesCapsConfiguration>
    </UnitCapabilitiesConfiguration>
  </ModelFamilyConfiguration>
</UnitsConfiguration>";

        private static UnitsConfiguration Units()
        {
            return XmlInterfaceHelpers.Deserialize<UnitsConfiguration>(UnitsXml);
        }

        [Fact]
        public void ChildFamilyIsFoundAndMergedWithItsParent()
        {
            var units = Units();
            var child = units.FindModelFamilyConfiguration("Child");
            // The parent is found through the child's ParentFamilyName.
            var parent = units.FindModelFamilyConfiguration(child.ParentFamilyName);

            // The merge constructor takes the child first and the parent second.
            var merged = new EntityCapsConfiguration(child.UnitCapabilitiesConfiguration, parent.UnitCapabilitiesConfiguration);

            Assert.Equal("M1", child.ModelList.Single());
            // The child's /child replaces the parent's /base, and Unit_RebootSupportedCap, which
            // only the parent has, follows it.
            Assert.Equal(new[] { "Unit_ConfigUrl = /child", "Unit_RebootSupportedCap = True" }, merged.Capabilities.Select(p => p.ToString()));
            Assert.Equal("Internal_Unit_UseSSL = True", merged.InternalCapabilities.Single().ToString());
            // The child's own encoder takes the place of the parent's first encoder and, as the
            // next line shows, inherits its pan speed of 5. The entries second and the unnamed
            // input pin come from the parent.
            Assert.Equal(new[] { "own", "second", null }, merged.SubEntitiesCapsConfiguration.Select(s => s.Name));
            Assert.Equal("5", merged.SubEntitiesCapsConfiguration[0].Capabilities[ParameterType.PTZMotor_PanSpeed].Value);
            // Merging leaves the child's own lists untouched.
            Assert.Single(child.UnitCapabilitiesConfiguration.Capabilities);
            Assert.Single(child.UnitCapabilitiesConfiguration.SubEntitiesCapsConfiguration);

            // Edits to merged entries that came from the parent must not reach the parent, so the
            // merge holds copies of them.
            merged.SubEntitiesCapsConfiguration[1].Name = "changed";
            merged.SubEntitiesCapsConfiguration[2].Capabilities.Add(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, "1"));
            Assert.Equal("second", parent.UnitCapabilitiesConfiguration.SubEntitiesCapsConfiguration[1].Name);
            Assert.Empty(parent.UnitCapabilitiesConfiguration.SubEntitiesCapsConfiguration[2].Capabilities);
        }

        [Fact]
        public void FindModelFamilyGivesNullForNoOrAnUnknownName()
        {
            // A null name gives null, and the lookup is case-sensitive: "child" does not match
            // "Child".
            Assert.Null(Units().FindModelFamilyConfiguration(null));
            Assert.Null(Units().FindModelFamilyConfiguration("child"));
        }

        [Fact]
        public void CopyIsDeep()
        {
            var source = Units().FindModelFamilyConfiguration("Base").UnitCapabilitiesConfiguration;

            // Each edit below touches a different level of the copy, and the asserts check the
            // source at that same level.
            var copy = new EntityCapsConfiguration(source);
            copy.Capabilities[0].Value = "changed";
            copy.InternalCapabilities.Clear();
            copy.SubEntitiesCapsConfiguration[0].Capabilities[0].Value = "changed";
            copy.SubEntitiesCapsConfiguration.RemoveAt(2);

            Assert.Equal("/base", source.Capabilities[0].Value);
            Assert.Single(source.InternalCapabilities);
            Assert.Equal("5", source.SubEntitiesCapsConfiguration[0].Capabilities[0].Value);
            Assert.Equal(3, source.SubEntitiesCapsConfiguration.Count);
            // NumberOfInstances 2 and its Specified flag carry over; an entry without the
            // attribute stays unspecified.
            Assert.Equal((2, true), (copy.SubEntitiesCapsConfiguration[0].NumberOfInstances, copy.SubEntitiesCapsConfiguration[0].NumberOfInstancesSpecified));
            Assert.False(copy.SubEntitiesCapsConfiguration[1].NumberOfInstancesSpecified);
        }

        [Fact]
        public void SubEntityConfigurationsAreFoundByType()
        {
            var unit = Units().FindModelFamilyConfiguration("Base").UnitCapabilitiesConfiguration;

            // The single lookup returns the first entry of that type.
            Assert.Equal("first", unit.GetSubEntityCapsConfiguration(EntityType.VideoEncoder).Name);
            Assert.Null(unit.GetSubEntityCapsConfiguration(EntityType.PTZMotor));
            Assert.Equal(new[] { "first", "second" }, unit.GetSubEntityCapsConfigurationList(EntityType.VideoEncoder).Select(s => s.Name));
        }

        [Fact]
        public void UpdateNegativeSupportCheckAndsAndStoresTheFlag()
        {
            var unit = Units().FindModelFamilyConfiguration("Base").UnitCapabilitiesConfiguration;
            // The four flags cover four cases: a True cap with a true flag, a True cap with a
            // false flag, a missing cap, and an internal cap.
            bool stillTrue = true, becomesFalse = false, absent = false, fromInternal = true;

            // The cap is True and the flag is true, so the flag stays true.
            unit.UpdateNegativeSupportCheck(ParameterType.Unit_RebootSupportedCap, ref stillTrue);
            Assert.True(stillTrue);
            // The flag is false, so it stays false and the stored cap is rewritten to "False".
            unit.UpdateNegativeSupportCheck(ParameterType.Unit_RebootSupportedCap, ref becomesFalse);
            Assert.False(becomesFalse);
            Assert.Equal("False", unit.Capabilities[ParameterType.Unit_RebootSupportedCap].Value);
            // A missing cap is added with the value "False".
            unit.UpdateNegativeSupportCheck(ParameterType.Unit_IdentifySupportedCap, ref absent);
            Assert.Equal("False", unit.Capabilities[ParameterType.Unit_IdentifySupportedCap].Value);
            // With isInternalCaps the check reads InternalCapabilities; the flag stays true and
            // nothing is written to Capabilities.
            unit.UpdateNegativeSupportCheck(ParameterType.Internal_Unit_UseSSL, ref fromInternal, isInternalCaps: true);
            Assert.True(fromInternal);
            Assert.False(unit.Capabilities.Contains(ParameterType.Internal_Unit_UseSSL));
        }
    }
}
