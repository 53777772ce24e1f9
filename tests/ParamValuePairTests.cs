/*
 * Checks ParamValuePair from outside: its constructors store values as text, and its try-getters
 * parse that text back. Enum conversion maps names and numbers this build does not define to
 * ParameterType.Unknown. IsSameParam matches on key and index, and Clone gives a copy that changes
 * on its own. The first test sets a process culture with a decimal comma before building any pair,
 * so that culture-dependent formatting would show up.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class ParamValuePairTests
    {
        [Fact]
        public void ConstructorsWriteInvariantTextThatTheTryGettersRead()
        {
            // With a comma decimal separator in force, a Value of "1.5" rather than "1,5" proves
            // the double constructor formats with the invariant culture.
            Xml.UseCommaDecimalCulture();
            var guid = Guid.NewGuid();
            bool flag = false;
            double number = 0;
            int count = 0;

            Assert.Equal("True", new ParamValuePair(ParameterType.Network_DHCP, true).Value);
            Assert.Equal("1.5", new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 1.5).Value);
            // The "B" format is the brace-wrapped form, so the Guid constructor stores braces
            // around the digits.
            Assert.Equal(guid.ToString("B"), new ParamValuePair(ParameterType.Internal_Linked_Entity_Guid, guid).Value);
            var numbered = new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 4, 2.25);
            // Passing an index sets Num and also turns on NumSpecified, so the index is written
            // out.
            Assert.Equal((4, true, "2.25"), (numbered.Num, numbered.NumSpecified, numbered.Value));
            // The bool getter accepts lowercase "true" even though the bool constructor writes
            // "True".
            Assert.True(new ParamValuePair(ParameterType.Network_DHCP, "true").TryGetBoolValue(ref flag) && flag);
            Assert.True(numbered.TryGetDoubleValue(ref number));
            Assert.Equal(2.25, number);
            Assert.True(new ParamValuePair(ParameterType.Network_CommandPort, 8080).TryGetIntValue(ref count));
            Assert.Equal(8080, count);
            Assert.True(new ParamValuePair(ParameterType.Internal_Linked_Entity_Guid, guid).TryGetValue(out Guid readGuid));
            Assert.Equal(guid, readGuid);
        }

        [Fact]
        public void TryGettersLeaveTheRefValueAloneOnABadValue()
        {
            // "x1" is not a valid bool, double or int, so every getter below must fail on it.
            var bad = new ParamValuePair(ParameterType.Network_CommandPort, "x1");
            bool flag = true;
            double number = 3;
            int count = 7;

            Assert.False(bad.TryGetBoolValue(ref flag));
            Assert.False(bad.TryGetDoubleValue(ref number));
            Assert.False(bad.TryGetIntValue(ref count));
            // A failed parse must leave each ref argument holding its caller's value, not zero or
            // false.
            Assert.Equal((true, 3d, 7), (flag, number, count));
        }

        [Fact]
        public void ParamEnumReadsUnknownForANameThisBuildLacks()
        {
            // An unrecognised Param name reads as Unknown instead of throwing.
            Assert.Equal(ParameterType.Unknown, new ParamValuePair { Param = "NoSuchKey" }.ParamEnum);
            Assert.Equal(ParameterType.Unit_ConfigUrl, new ParamValuePair { Param = "Unit_ConfigUrl" }.ParamEnum);
        }

        [Fact]
        public void ConvertToEnumGivesUnknownForAValueThisBuildLacks()
        {
            // Undefined numbers and names map to Unknown, whether they arrive as an int, a numeric
            // string or a name.
            Assert.Equal(ParameterType.Unknown, ParamValuePair.ConvertIntToEnum(9999));
            Assert.Equal(ParameterType.Unknown, ParamValuePair.ConvertStringToEnum("9999"));
            Assert.Equal(ParameterType.Unknown, ParamValuePair.ConvertStringToEnum("NoSuchKey"));
            Assert.Equal(ParameterType.Unit_IsStreamUriSupported, ParamValuePair.ConvertIntToEnum(15));
            // Name lookup ignores case, so "unit_configurl" finds Unit_ConfigUrl.
            Assert.Equal(ParameterType.Unit_ConfigUrl, ParamValuePair.ConvertStringToEnum("unit_configurl"));
        }

        [Fact]
        public void IsSameParamComparesNameAndNum()
        {
            var pair = new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 1, "a");

            // Only the key and Num count, so differing Values still match.
            Assert.True(pair.IsSameParam(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 1, "b")));
            Assert.False(pair.IsSameParam(new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 2, "a")));
            Assert.False(pair.IsSameParam(new ParamValuePair(ParameterType.PTZMotor_TiltSpeed, 1, "a")));
        }

        [Fact]
        public void CloneIsIndependent()
        {
            var pair = new ParamValuePair(ParameterType.PTZMotor_PanSpeed, 1, "a");
            var clone = (ParamValuePair)pair.Clone();

            // Setting Num on the clone keeps NumSpecified true there.
            clone.Value = "b";
            clone.Num = 2;

            // Changes to the clone leave the original's index, flag and text untouched.
            Assert.Equal((1, true, "a"), (pair.Num, pair.NumSpecified, pair.Value));
            Assert.Equal(pair.Param, clone.Param);
            Assert.True(clone.NumSpecified);
        }
    }
}
