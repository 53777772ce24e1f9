/*
 * Checks the XML token helpers and the key enums. Each defined codec must round-trip through its
 * XML token, and a region-of-interest index is valid only from 1 up. No two names in
 * ParameterType, CommandType or EntityType may share a number.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System;
    using System.Linq;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;
    using Xunit;

    public class TokenTests
    {
        [Fact]
        public void CodecTokensAgreeBothWays()
        {
            // Undefined is skipped here because it has no token and is checked apart below.
            foreach (CodecType codec in Enum.GetValues(typeof(CodecType)).Cast<CodecType>().Where(c => c != CodecType.Undefined))
            {
                string token = XmlInterfaceHelpers.ConvertCodecTypeToXmlCodec(codec);
                Assert.NotNull(token);
                Assert.Equal(codec, XmlInterfaceHelpers.ConvertXmlCodecToCodecType(token));
            }
            // A codec with no token converts to null, and a null, unknown or unmatched token such
            // as "H264" or "vp9" reads back as Undefined.
            Assert.Null(XmlInterfaceHelpers.ConvertCodecTypeToXmlCodec(CodecType.Undefined));
            Assert.Equal(CodecType.Undefined, XmlInterfaceHelpers.ConvertXmlCodecToCodecType("H264"));
            Assert.Equal(CodecType.Undefined, XmlInterfaceHelpers.ConvertXmlCodecToCodecType("vp9"));
            Assert.Equal(CodecType.Undefined, XmlInterfaceHelpers.ConvertXmlCodecToCodecType(null));
        }

        [Fact]
        public void RegionOfInterestIndexIsValidOnlyWhenPositive()
        {
            // Zero and negative indexes are rejected, so 1 is the smallest valid one.
            Assert.False(XmlInterfaceHelpers.IsRegionOfInterestIndexValidForExtension(-1));
            Assert.False(XmlInterfaceHelpers.IsRegionOfInterestIndexValidForExtension(0));
            Assert.True(XmlInterfaceHelpers.IsRegionOfInterestIndexValidForExtension(1));
        }

        [Theory]
        [InlineData(typeof(ParameterType))]
        [InlineData(typeof(CommandType))]
        [InlineData(typeof(EntityType))]
        public void NoTwoKeysShareAValue(Type keys)
        {
            var names = Enum.GetNames(keys);
            // An alias would parse to the same number as another name, so the distinct count would
            // fall below the name count.
            var values = names.Select(name => Convert.ToInt32(Enum.Parse(keys, name))).ToList();

            Assert.Equal(names.Length, values.Distinct().Count());
        }
    }
}
