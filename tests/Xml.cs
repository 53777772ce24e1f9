namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Tests
{
    using System.Globalization;
    using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

    /// <summary>
    /// Sends a message through XML and back as a driver and the server do, and gives a culture
    /// that writes numbers with a decimal comma.
    /// </summary>
    internal static class Xml
    {
        public static T RoundTrip<T>(T message) where T : class
        {
            return XmlInterfaceHelpers.Deserialize<T>(XmlInterfaceHelpers.SerializeObject(message));
        }

        public static void UseCommaDecimalCulture()
        {
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ",";
            culture.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = culture;
        }
    }
}
