/*
 * Checks ParamValuePairContainer: lookups by parameter type and optional number, typed reads that
 * convert the text value, conditions on a converted value, in-place update or add, the IfNotNull
 * variants, removal, deep copy and TryAdd. Pairs builds a fresh container for each test with two
 * numbered pan speeds (0 gives "10", 1 gives "20"), a bool, an empty string and a comma list.
 * Every test therefore starts from the same five entries.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System;
    using System.Collections.Generic;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class ParamValuePairContainerTests
    {
        private static ParamValuePairContainer Pairs()
        {
            return new ParamValuePairContainer
            {
                new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 0, "10"),
                new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 1, "20"),
                new ParamValuePair(ParameterType.Network_DHCP, true),
                new ParamValuePair(ParameterType.Unit_ConfigUrl, ""),
                new ParamValuePair(ParameterType.Unit_CustomEventList, "a, b,,c"),
            };
        }

        [Fact]
        public void LookupsByTypeAndByTypeAndNum()
        {
            var pairs = Pairs();

            // The type-only indexer returns the first pair of that type, Num 0 here; a missing
            // type gives null instead of throwing.
            Assert.Equal("10", pairs[ParameterType.PTZMotor_PanSpeed].Value);
            Assert.Null(pairs[ParameterType.PTZMotor_TiltSpeed]);
            Assert.Equal("20", pairs.GetPairOfType(ParameterType.PTZMotor_PanSpeed, 1).Value);
            Assert.Null(pairs.GetPairOfType(ParameterType.PTZMotor_PanSpeed, 2));
            // Contains and TryGetValue accept a number to choose among pairs of the same type.
            Assert.True(pairs.Contains(ParameterType.PTZMotor_PanSpeed, 1));
            Assert.False(pairs.Contains(ParameterType.PTZMotor_TiltSpeed));
            Assert.True(pairs.TryGetValue(ParameterType.PTZMotor_PanSpeed, 1, out ParamValuePair pair));
            Assert.Equal("20", pair.Value);
        }

        [Fact]
        public void TypedTryGetValuesConvertOrGiveTheirDefault()
        {
            Xml.UseCommaDecimalCulture();
            var pairs = Pairs();
            var guid = Guid.NewGuid();
            pairs.Add(new ParamValuePair(ParameterType.PTZMotor_ZoomSpeed, 0.75));
            pairs.Add(new ParamValuePair(ParameterType.Internal_Linked_Entity_Guid, guid));

            // Typed reads parse the stored text: "True" to bool, "10" to int and uint, the 0.75
            // text to double and float, and the GUID text back to an equal Guid.
            Assert.True(pairs.TryGetValue(ParameterType.Network_DHCP, out bool flag) && flag);
            Assert.True(pairs.TryGetValue(ParameterType.PTZMotor_PanSpeed, out int count) && count == 10);
            Assert.True(pairs.TryGetValue(ParameterType.PTZMotor_PanSpeed, out uint unsigned) && unsigned == 10u);
            Assert.True(pairs.TryGetValue(ParameterType.PTZMotor_ZoomSpeed, out double number) && number == 0.75);
            Assert.True(pairs.TryGetValue(ParameterType.PTZMotor_ZoomSpeed, out float single) && single == 0.75f);
            Assert.True(pairs.TryGetValue(ParameterType.Internal_Linked_Entity_Guid, out Guid readGuid) && readGuid == guid);
            // For the string overload, an empty value still counts as found.
            Assert.True(pairs.TryGetValue(ParameterType.Unit_ConfigUrl, out string text) && text == "");
            // Text that does not parse as an int gives false and leaves the default 0.
            Assert.False(pairs.TryGetValue(ParameterType.Unit_CustomEventList, out int notNumber));
            Assert.Equal(0, notNumber);
            // A missing type gives false with string.Empty, not null.
            Assert.False(pairs.TryGetValue(ParameterType.PTZMotor_TiltSpeed, out string absent));
            Assert.Equal(string.Empty, absent);
        }

        [Fact]
        public void StringValuesAndListsNeedAValue()
        {
            var pairs = Pairs();

            // Unlike TryGetValue for string, TryGetStringValue treats an empty value as absent.
            Assert.False(pairs.TryGetStringValue(ParameterType.Unit_ConfigUrl, out _));
            // An empty value gives false together with an empty, non-null list.
            Assert.False(pairs.TryGetValueList(ParameterType.Unit_ConfigUrl, out List<string> empty));
            Assert.Empty(empty);
            Assert.True(pairs.TryGetValueList(ParameterType.Unit_CustomEventList, out List<string> list));
            // Splits on commas only, keeping spaces and empty segments, so "a, b,,c" gives "a", "
            // b", "" and "c".
            Assert.Equal(new[] { "a", " b", "", "c" }, list);
        }

        [Fact]
        public void CheckParameterRunsTheConditionOnTheConvertedValue()
        {
            var pairs = Pairs();

            // The value is converted to int first, then the condition runs on it.
            Assert.True(pairs.CheckParameter<int>(ParameterType.PTZMotor_PanSpeed, v => v == 10));
            Assert.True(pairs.CheckParameter<int>(ParameterType.PTZMotor_PanSpeed, 1, v => v == 20));
            // A missing number, unconvertible text and a null condition all give false instead of
            // throwing.
            Assert.False(pairs.CheckParameter<int>(ParameterType.PTZMotor_PanSpeed, 2, v => true));
            Assert.False(pairs.CheckParameter<int>(ParameterType.Unit_CustomEventList, v => true));
            Assert.False(pairs.CheckParameter<int>(ParameterType.PTZMotor_PanSpeed, null));
        }

        [Fact]
        public void UpdateOrAddUpdatesInPlaceOrAdds()
        {
            Xml.UseCommaDecimalCulture();
            var pairs = Pairs();
            // Kept to show that the update below happens in place on this same object.
            var first = pairs[0];

            // Without a number, the update hits the Num 0 pan speed at index 0, so first now holds
            // "1.5".
            pairs.UpdateOrAdd(ParameterType.PTZMotor_PanSpeed, 1.5);
            pairs.UpdateOrAdd(ParameterType.PTZMotor_PanSpeed, 1, 30u);
            // Num 3 does not exist yet, so a new pair is added.
            pairs.UpdateOrAdd(ParameterType.PTZMotor_PanSpeed, 3, "40");
            // A new type is added too, so the count becomes 5 + 2 = 7.
            pairs.UpdateOrAdd(ParameterType.PTZMotor_TiltSpeed, 5);

            Assert.Equal("1.5", first.Value);
            Assert.Equal("30", pairs.GetPairOfType(ParameterType.PTZMotor_PanSpeed, 1).Value);
            Assert.Equal("40", pairs.GetPairOfType(ParameterType.PTZMotor_PanSpeed, 3).Value);
            Assert.Equal("5", pairs[ParameterType.PTZMotor_TiltSpeed].Value);
            Assert.Equal(7, pairs.Count);
        }

        [Fact]
        public void IfNotNullVariantsSkipMissingValues()
        {
            var pairs = Pairs();

            // Null values, and for the string-only variant empty strings, leave the container
            // unchanged.
            pairs.UpdateOrAddIfNotNull(ParameterType.Network_DHCP, (bool?)null);
            pairs.UpdateOrAddIfNotNull(ParameterType.PTZMotor_PanSpeed, (int?)null);
            pairs.UpdateOrAddIfNotNull(ParameterType.Unit_CustomEventList, (string)null);
            pairs.UpdateOrAddStringIfNotNullOrEmpty(ParameterType.Unit_CustomEventList, "");
            // A non-null value adds the missing tilt speed with the text "4".
            pairs.UpdateOrAddIfNotNull(ParameterType.PTZMotor_TiltSpeed, (uint?)4);
            pairs.UpdateOrAddIfNotNull(ParameterType.Unit_ConfigUrl, "");
            // A non-empty string replaces the existing empty value.
            pairs.UpdateOrAddStringIfNotNullOrEmpty(ParameterType.Unit_ConfigUrl, "/cfg");

            Assert.Equal("True", pairs[ParameterType.Network_DHCP].Value);
            Assert.Equal("10", pairs[ParameterType.PTZMotor_PanSpeed].Value);
            Assert.Equal("a, b,,c", pairs[ParameterType.Unit_CustomEventList].Value);
            Assert.Equal("4", pairs[ParameterType.PTZMotor_TiltSpeed].Value);
            Assert.Equal("/cfg", pairs[ParameterType.Unit_ConfigUrl].Value);
        }

        [Fact]
        public void RemoveAllDeepCopyAndTryAdd()
        {
            var pairs = Pairs();
            var copy = new ParamValuePairContainer { new ParamValuePair(ParameterType.Brand_ModelName, "old") };

            // DeepCopyFrom replaces the copy's earlier content, so the Brand_ModelName pair is
            // gone. It fills the copy with new pair objects, so editing copy[0] leaves pairs[0] at
            // "10".
            copy.DeepCopyFrom(pairs);
            copy[0].Value = "changed";
            Assert.Equal("10", pairs[0].Value);
            // RemoveAll takes several types and drops every pair of each, both pan speeds
            // included.
            pairs.RemoveAll(ParameterType.PTZMotor_PanSpeed, ParameterType.Network_DHCP);

            Assert.Equal(5, copy.Count);
            Assert.False(copy.Contains(ParameterType.Brand_ModelName));
            Assert.Equal(new[] { ParameterType.Unit_ConfigUrl, ParameterType.Unit_CustomEventList }, pairs.ConvertAll(p => p.ParamEnum));
            // Matching uses type and number only; the value is ignored.
            Assert.True(copy.ContainsSameEnumAndNumber(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 1, "x")));
            Assert.False(copy.ContainsSameEnumAndNumber(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 2, "x")));
            // TryAdd gives false here even though Num 9 is unused, because a pan speed is already
            // in the copy. After RemoveAll, the same type is accepted by pairs.
            Assert.False(copy.TryAdd(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 9, "x")));
            Assert.True(pairs.TryAdd(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, "x")));
            Assert.Equal("x", pairs[ParameterType.PTZMotor_PanSpeed].Value);
            // A null pair throws ArgumentNullException instead of returning false.
            Assert.Throws<ArgumentNullException>(() => pairs.TryAdd(null));
        }
    }
}
