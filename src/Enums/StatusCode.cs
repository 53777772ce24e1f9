using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums
{
    /// <summary>
    ///     Status codes that can be used by unit drivers when communicating back to the plugin.
    /// </summary>
    [ComVisible(true)]
    [Guid("dcc35c44-734c-44b0-ac43-c07a43a8c54c")]
    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    public enum StatusCode
    {
        /// <summary>
        ///     The status code sent if everything went fine.
        /// </summary>
        [XmlEnum("Ok")]
        OK = 0,

        /// <summary>
        ///     This can only be used with transaction type get events and sets the response stream timeout to 5s. When using this status code the driver status will be sent in 2 seconds after getting the
        ///     transaction.
        /// </summary>
        [XmlEnum("Keep Transaction Alive")]
        KeepTransactionAlive,

        /// <summary>
        ///     This can be sent if some of the operations fail but some were successful, eg. error when adding the necessary PTZ parameters to a guard tour parameters.
        /// </summary>
        [XmlEnum("Warning")]
        Warning,

        /// <summary>
        ///     The status code sent when the unit understand the request but doesn't have the proper permissions to execute the operation, eg. trying to perform an operation on the unit which requires admin permissions when the driver only has user permissions.
        /// </summary>
        [XmlEnum("Unauthorized")]
        Unauthorized,

        /// <summary>
        ///     This is sent when the operation failed but the error is not specified.
        /// </summary>
        [XmlEnum("Unknown Error")]
        UnknownError,

        /// <summary>
        ///     This should be sent when the unit is not responding, eg. for probe operation when it reaches the end of the request timeout.
        /// </summary>
        [XmlEnum("Request Timeout")]
        RequestTimeout,

        /// <summary>
        ///     This is sent when the operation is not implemented by the driver.
        /// </summary>
        [XmlEnum("Not Implemented")]
        NotImplemented,

        /// <summary>
        ///     This is sent when the unit drivers was already connected to the unit, so the driver was already built and initialized but the connect operation was called again.
        /// </summary>
        [XmlEnum("Unit Already Connected")]
        UnitAlreadyConnected,

        /// <summary>
        ///     This is the status sent when the entity was not found, eg, snapshot entity with a specified GUID.
        /// </summary>
        [XmlEnum("Entity Not Found")]
        EntityNotFound,

        /// <summary>
        ///     This should be sent when the unit is different to the unit configured for the unit driver, eg. trying to send a transaction to a unit with a different firmware version.
        /// </summary>
        [XmlEnum("Unrecognized Unit")]
        UnrecognizedUnit,

        /// <summary>
        ///     This status is sent when the special unit field is different from the expected value.
        /// </summary>
        [XmlEnum("Unrecognized Parameter")]
        UnrecognizedParameter,

        /// <summary>
        ///     This status code is sent when the XML is not recognized or the parameters sent in the transaction are wrong or lacking.
        /// </summary>
        [XmlEnum("Invalid Config")]
        InvalidConfig,

        /// <summary>
        ///     This operation returns error when the required field is missing in SetAuxiliaryDeviceProperties and UpdateDriverStatus transactions.
        /// </summary>
        [XmlEnum("Unit Needs Reconnection")]
        UnitNeedsReconnection,

        /// <summary>
        ///     The status code sent if everything went fine but there's something we want to inform the operator about.
        /// </summary>
        [XmlEnum("Information")]
        Info,

        /// <summary>
        ///     This is sent to indicate that the unit needs a reboot.
        /// </summary>
        [XmlEnum("Unit Needs Reboot")]
        UnitNeedsReboot,

        /// <summary>
        ///     This is sent to indicate that the unit needs to stop.
        /// </summary>
        [XmlEnum("Unit Needs To Stop")]
        UnitNeedsToStop,

        /// <summary>
        ///     This is sent to indicate that basic or digest auth are not enabled on the unit's https endpoint.
        /// </summary>
        [XmlEnum("Forbidden authentication scheme")]
        ForbiddenAuthScheme,

        /// <summary>
        /// This is sent when driver didn't accept the unit's certificate when https is enabled.
        /// </summary>
        [XmlEnum("Server certificate could not be validated")]
        InvalidCertificate,

        /// <summary>
        /// This is when a transaction can't be handled because the API requested is not supported.
        /// </summary>
        [XmlEnum("Unsupported API")]
        UnsupportedApi,

        /// <summary>
        /// Returned when a user sends a transaction, but the user account used has insufficient permissions on the device. 
        /// </summary>
        [XmlEnum("User Insufficient Permissions")]
        UserInsufficientPermissions
    }
}
