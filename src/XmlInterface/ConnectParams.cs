using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    /// <summary>
    /// Container of all known information sent by Lantedor Security Centre to connect to a unit. Some of the
    /// information can be used when the device is showing its UI locally to accelerate device setup (like the recommended video encoding resolution)
    /// </summary>
    public class ConnectParams : IEquatable<ConnectParams>
    {
        /// <summary>
        /// IPv4 address of Lantedor Security Center's Archiver. Used to access the session server (if local UI must remain possible), or to know which network interface the RTSP output queue should connect to.
        /// </summary>
        public string ArchiverIPv4 { get; set; }

        /// <summary>
        /// HTTP or RTSP authentication scheme.
        /// </summary>
        public UInt32 AuthScheme { get; set; }

        /// <summary>
        /// Indicates preferred codec to use when multiple codecs are supported.
        /// </summary>
        public string Codec { get; set; }

        /// <summary>
        /// Server port used to control the unit.  Supports: HTTP, RTSP, and RTMP
        /// </summary>
        public UInt32 ControlPort { get; set; }

        /// <summary>
        /// Initialized only during first device add. Identifies which set containing "start at" of features was used.
        /// </summary>
        public string FirstAddFeatureSet { get; set; }

        /// <summary>
        /// Is set and force to a fixed value when device is being re-activated. Tell the driver to use this as its unique identiful. 
        /// This value unique for each device.
        /// </summary>
        public Guid ForcedUnitGuid { get; set; }

        /// <summary>
        /// If defined, indicates the GUID scheme to use.
        /// </summary>
        public string GuidScheme { get; set; }

        /// <summary>
        /// Unique Guid that can be used by hosting drivers to enumerate the child device that it hosts.
        /// </summary>
        public Guid HostedDriverGuid { get; set; }

        /// <summary>
        /// Optional. 'Security' preference when connecting by secure HTTPS.
        /// </summary>
        public UInt32 HttpsOptions { get; set; }

        /// <summary>
        /// Interface for IpAddressString as an IPAddress type.
        /// </summary>
        public IPAddress IpAddress
        {
            // Throws FormatException when the chosen address string is not a valid address, and
            // ArgumentNullException when IPv4 is null while IPv6 is empty, so callers must set one
            // of the two before reading this.
            get
            {
                // IPv6 takes priority: any non-empty IPv6 string selects it, even when IPv4 is
                // also set.
                return IsIPv4
                    ? IPAddress.Parse(IPv4)
                    : IPAddress.Parse(IPv6);
            }
        }

        /// <summary>
        /// Interface to retrieve current IP address independently of type (IPv4 or IPv6) set
        /// </summary>
        public string IpAddressString
        {
            // Same selection rule as IsIPv4; returns the raw string without validation, so it may
            // be null or malformed.
            get { return IsIPv4 ? IPv4 : IPv6; }
        }

        /// <summary>
        /// IPv4 address
        /// </summary>
        public string IPv4 { get; set; }

        /// <summary>
        /// IPv6 address
        /// </summary>
        public string IPv6 { get; set; }

        /// <summary>
        /// Indicates whether this is the first add of the unit.  (May require retrieving unit guid)
        /// </summary>
        public bool IsFirstAdd
        {
            // FirstAddFeatureSet is filled in only on the first add; any non-empty value, even
            // whitespace, counts as set.
            get { return !string.IsNullOrEmpty(FirstAddFeatureSet); }
        }

        /// <summary>
        /// Indicates whether the <see cref="IpAddressString"/> is an IPv4 address.
        /// </summary>
        public bool IsIPv4 { get { return string.IsNullOrEmpty(IPv6); } }

        /// <summary>
        /// Optional. Bit field of licensed capabilities that are enabled for this device.
        /// EnableLimitBitRateParams = 0x01,  requires EnableLimitBitRateV2 = 0x100
        /// EnableYuvLowRes = 0x02 (if enabled, must avoid reducing resolution for streams # > 2 (basically encoder 1 only can Reduce Res, otherwise out of memory)
        /// EnableYuvHiRes = 0x04
        /// EnableManagePatternDiskSpace = 0x08 (stop recording on SD cards when device "free space" setting is exceeded, as opposed to default where it will break old recordings and write new ones. 
        ///     In the middle of a recording, a pattern file may jump multiple times from enabled to disabled recording and back... The behavior for the recording must be constant across the entire pattern file. 
        /// EnableConditionalX = 0x10 to 0x80 are deprecated
        /// EnableLimitBitRateV2 = 0x100
        /// </summary>
        public UInt32 License { get; set; }

        /// <summary>
        /// Manufacturer of the camera.
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Model name of the camera.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// Password used to access the camera.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Used for camera ONVIF alternate path.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// This URI must be appended to the Uri of the device and pinged by the driver.
        /// If any error is received the connection process of the camera will not be finished and continue to try connecting.
        /// Allows multiple devices (i.e. Multi-head lens each accept a fps portion of that xx fps) on the same endpoint to
        /// wait until all devices are ready before completing its connection process.
        /// </summary>
        public string PingUri { get; set; }

        /// <summary>
        /// Returns the port on which the server is communicating with depending on whether SSL is used or not.
        /// </summary>
        public UInt32 Port { get { return UseSSL ? SecureControlPort : ControlPort; } }

        /// <summary>
        /// PTZ protocol ID.
        /// </summary>
        public UInt32 PtzProtocolId { get; set; }

        /// <summary>
        /// Supplied by Lantedor Security Center. Allows unsecure connection protocols to be refused.
        /// </summary>
        public bool RefuseUnsecureAuth { get; set; }

        /// <summary>
        /// When encountering a connection error, determines whether or not the archiver should restart the driver or not.
        /// </summary>
        public bool RestartArchiverOnConnectionError { get; set; }

        /// <summary>
        /// Secure Server port used to communicate with the unit via HTTPS (TCP), RTSP over SSL/TLS (TCP), and TWO WAY AUDIO (UDP).
        /// </summary>
        public UInt32 SecureControlPort { get; set; }

        /// <summary>
        /// Lantedor Server URI that contains the FQDN connection. This is used only for streaming capable URIs.
        /// </summary>
        public string ServiceUri { get; set; }

        /// <summary>
        /// Contains the Stream URIs that might (or might not) contain an archiver FQDN but at least a relative part. All substreams of 
        /// StreamUrisPerEncoder[0] must be complete (absolute) URIs, all StreamUrisPerEncoder[1..n] should be relative URIs, "playback", and some additional substreams from the first list might
        /// be absent from others encoders. When it applies, an URI containing the optional Service URI (also mentionned FQDN) to differentiate
        /// devices (require FQDN in requests) plus relative stream URIs are available for each substream on every encoder.
        /// </summary>
        public List<List<string>> StreamUrisPerEncoder { get; set; }

        /// <summary>
        /// Name of the unit assigned by the user in SecurityCenter
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// Username used to access the camera.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Flag set if connecting to the device using a secure protocol.
        /// </summary>
        public bool UseSSL { get; set; }

        /// <summary>
        /// Constructor that takes no parameters and sets all fields to their default value.
        /// </summary>
        public ConnectParams()
        {
        }

        /// <summary>
        /// Constructor that copies all passed parameters into this object.
        /// </summary>
        public ConnectParams(ConnectParams connectParams)
        {
            // Throws NullReferenceException when connectParams is null; there is no null guard.
            connectParams.CopyInto(this);
        }

        /// <summary>
        /// Copies all of this object's fields into the one passed in as a parmaeter.
        /// </summary>
        /// <param name="connectParams">Destination object's parameters that will be overriden.</param>
        public void CopyInto(ConnectParams connectParams)
        {
            // Derived properties (IpAddress, IpAddressString, IsFirstAdd, IsIPv4, Port) are not
            // copied because they are computed from the fields below.
            connectParams.GuidScheme = GuidScheme;
            connectParams.UseSSL = UseSSL;
            connectParams.ServiceUri = ServiceUri;
            connectParams.ArchiverIPv4 = ArchiverIPv4;
            connectParams.ControlPort = ControlPort;
            connectParams.SecureControlPort = SecureControlPort;
            connectParams.IPv4 = IPv4;
            connectParams.IPv6 = IPv6;
            connectParams.Manufacturer = Manufacturer;
            connectParams.ModelName = ModelName;
            connectParams.Password = Password;
            connectParams.UserName = UserName;
            connectParams.UnitName = UnitName;
            connectParams.Path = Path;
            // The list reference is shared, not cloned, so changing an inner list through one
            // object changes it for the copy too.
            connectParams.StreamUrisPerEncoder = StreamUrisPerEncoder;
            connectParams.License = License;
            connectParams.RefuseUnsecureAuth = RefuseUnsecureAuth;
            connectParams.AuthScheme = AuthScheme;
            connectParams.FirstAddFeatureSet = FirstAddFeatureSet;
            connectParams.RestartArchiverOnConnectionError = RestartArchiverOnConnectionError;
            connectParams.Codec = Codec;
            connectParams.PtzProtocolId = PtzProtocolId;
            connectParams.PingUri = PingUri;
            connectParams.ForcedUnitGuid = ForcedUnitGuid;
            connectParams.HttpsOptions = HttpsOptions;
            connectParams.HostedDriverGuid = HostedDriverGuid;
        }
        #region Equality Members

        /// <summary>
        /// Test for equality with another connect params.
        /// </summary>
        public bool Equals(ConnectParams other)
        {
            // The == here is reference equality on the class, because no operator is overloaded,
            // so it cannot recurse into Equals.
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Every settable property takes part, so a field added to the class must also be added
            // here, in GetHashCode and in CopyInto, or copies and comparisons drift apart.
            return string.Equals(ArchiverIPv4, other.ArchiverIPv4) &&
                   AuthScheme == other.AuthScheme &&
                   string.Equals(Codec, other.Codec) &&
                   ControlPort == other.ControlPort &&
                   string.Equals(FirstAddFeatureSet, other.FirstAddFeatureSet) &&
                   ForcedUnitGuid.Equals(other.ForcedUnitGuid) &&
                   string.Equals(GuidScheme, other.GuidScheme) &&
                   HostedDriverGuid.Equals(other.HostedDriverGuid) &&
                   HttpsOptions == other.HttpsOptions &&
                    string.Equals(IPv4, other.IPv4) &&
                   string.Equals(IPv6, other.IPv6) &&
                   License == other.License &&
                   string.Equals(Manufacturer, other.Manufacturer) &&
                   string.Equals(ModelName, other.ModelName) &&
                   string.Equals(Password, other.Password) &&
                   string.Equals(Path, other.Path) &&
                   string.Equals(PingUri, other.PingUri) &&
                   PtzProtocolId == other.PtzProtocolId &&
                   RefuseUnsecureAuth == other.RefuseUnsecureAuth &&
                   RestartArchiverOnConnectionError == other.RestartArchiverOnConnectionError &&
                   SecureControlPort == other.SecureControlPort &&
                   string.Equals(ServiceUri, other.ServiceUri) &&
                   Equals(StreamUrisPerEncoder, other.StreamUrisPerEncoder) &&
                   string.Equals(UnitName, other.UnitName) &&
                   string.Equals(UserName, other.UserName) &&
                   UseSSL == other.UseSSL;
        }

        /// <summary>
        /// Test for equality of this object with another object.
        /// </summary>
        /// <param name="obj">Other object.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Null and same-reference checks run before the type check so the common cases return
            // without a GetType call.
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Exact type match means a derived instance never equals a base instance, which keeps
            // Equals symmetric.
            if (obj.GetType() != GetType())
                return false;

            // The cast is valid only because the type check above passed.
            return Equals((ConnectParams)obj);
        }

        /// <summary>
        /// Returns the object's hash code.
        /// </summary>
        /// <returns>Integer that represents the object's hash code.</returns>
        public override int GetHashCode()
        {
            // Wrap-around on overflow is intended; without unchecked, a build with overflow
            // checking enabled would throw here.
            unchecked
            {
                // Null strings contribute 0, matching string.Equals treating two nulls as equal.
                int hashCode = (ArchiverIPv4 != null ? ArchiverIPv4.GetHashCode() : 0);
                // Casting uint to int keeps the bit pattern inside unchecked, for example
                // 0xFFFFFFFF becomes -1.
                hashCode = (hashCode * 397) ^ (int)AuthScheme;
                hashCode = (hashCode * 397) ^ (Codec != null ? Codec.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)ControlPort;
                hashCode = (hashCode * 397) ^ (FirstAddFeatureSet != null ? FirstAddFeatureSet.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ ForcedUnitGuid.GetHashCode();
                hashCode = (hashCode * 397) ^ (GuidScheme != null ? GuidScheme.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ HostedDriverGuid.GetHashCode();
                hashCode = (hashCode * 397) ^ (int)HttpsOptions;
                hashCode = (hashCode * 397) ^ (IPv4 != null ? IPv4.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IPv6 != null ? IPv6.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)License;
                hashCode = (hashCode * 397) ^ (Manufacturer != null ? Manufacturer.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ModelName != null ? ModelName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Password != null ? Password.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Path != null ? Path.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (PingUri != null ? PingUri.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)PtzProtocolId;
                hashCode = (hashCode * 397) ^ RefuseUnsecureAuth.GetHashCode();
                hashCode = (hashCode * 397) ^ RestartArchiverOnConnectionError.GetHashCode();
                hashCode = (hashCode * 397) ^ (int)SecureControlPort;
                hashCode = (hashCode * 397) ^ (ServiceUri != null ? ServiceUri.GetHashCode() : 0);
                // Uses the list's reference hash, which matches the reference comparison done by
                // Equals for StreamUrisPerEncoder; two separate lists with the same URIs hash
                // differently.
                hashCode = (hashCode * 397) ^ (StreamUrisPerEncoder != null ? StreamUrisPerEncoder.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (UnitName != null ? UnitName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (UserName != null ? UserName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ UseSSL.GetHashCode();
                return hashCode;
            }
        }

        #endregion
    }

    /// <summary>
    /// Container for the connect response (a subset of <see cref="ConnectParams"/>). This information
    /// is not probided by Lantedor Security Center but optionally by the unit driver to update certain fields in Lantedor Security Center. If provided, it must contain an updated
    /// unit GUID and if existing, updated unit name and MAC address.
    /// </summary>
    public class ConnectResponse
    {
        /// <summary>
        /// Unit's unique GUID.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Unit's MAC address if available
        /// </summary>
        public string MacAddress { get; set; }
        /// <summary>
        /// Unit's model name
        /// </summary>
        public string ModelName { get; set; }
    };
}
