/*
 * Shared string tokens and XML plumbing for the driver interface. The two switch methods map
 * CodecType to and from the video codec tokens. Deserialize turns an XML string into a typed
 * object, and SerializeObject does the reverse; both convert between string and bytes through the
 * single BOM-less UTF-8 encoding in s_encoding. Deserialize lets failures propagate, while
 * SerializeObject catches every exception and returns null.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface 
{
	public class XmlInterfaceHelpers 
    {
        /// <summary>
        /// PinStateOpen and PinStateClose share their values with PtzMotor_Iris_Open and
        /// PtzMotor_Iris_Close, so a bare value does not tell which group it came from.
        /// </summary>
        public const string PinStateActive = "active";
        public const string PinStateNormal = "normal";
        public const string PinStateOpen = "open";
        public const string PinStateClose = "close";
        public const string PinIdleStateOpen = "normally_open";
        public const string PinIdleStateClose = "normally_closed";

        public const string MotionOn = "on";
        public const string MotionOff = "off";

        public const string SignalPresent = "present";
        public const string SignalLost = "lost";

        public const string AnalogFormatNTSC = "ntsc";
        public const string AnalogFormatPAL = "pal";

        /// <summary>
        /// Each video token maps to one non-Undefined CodecType member through the two converters
        /// below. A new codec needs a constant here and a case in both switches to round-trip.
        /// </summary>
        public const string VideoStreamCodecMjpeg = "mjpeg";
        public const string VideoStreamCodecMpeg4 = "mpeg4";
        public const string VideoStreamCodecH264 = "h264";
        public const string VideoStreamCodecHevc = "hevc";
        public const string VideoStreamCodecWavelet = "wavelet";
        public const string VideoStreamCodecJPEG2000 = "jpeg2000";
        public const string VideoStreamCodecMpeg2 = "mpeg2";
        public const string VideoStreamCodecMpeg2Impath = "mpeg2_impath";
        public const string VideoStreamCodecMxpeg = "mxpeg";

        /// <summary>
        /// These audio tokens have no CodecType counterpart, so the converters below ignore them;
        /// ConvertXmlCodecToCodecType("aac") returns Undefined.
        /// </summary>
        public const string AudioStreamCodecG711 = "g711";
        public const string AudioStreamCodecG726 = "g726";
        public const string AudioStreamCodecAAC = "aac";
        public const string AudioStreamCodecG723_24 = "g723_24";
        public const string AudioStreamCodecG723_40 = "g723_40";

        public const string PtzMotor_ZoomDirection_Tele = "tele";
        public const string PtzMotor_ZoomDirection_Wide = "wide";
        public const string PtzMotor_Focus_Near = "near";
        public const string PtzMotor_Focus_Far = "far";
        public const string PtzMotor_Iris_Open = "open";
        public const string PtzMotor_Iris_Close = "close";

        /// <summary>
        /// ControllerType_Tcp and ConnectionType_UnicastTcp are both "tcp", and ControllerType_Http
        /// and ConnectionType_Http are both "http", so these groups overlap in value.
        /// </summary>
        public const string ControllerType_Rtsp = "rtsp";
        public const string ControllerType_Http = "http";
        public const string ControllerType_Driver = "driver";
        public const string ControllerType_Tcp = "tcp";

        public const string ConnectionType_MulticastUdp = "multicast_udp";
        public const string ConnectionType_UnicastUdp = "unicast_udp";
        public const string ConnectionType_UnicastTcp = "tcp";
        public const string ConnectionType_Http = "http";
        public const string ConnectionType_RtspHttp = "rtsp_http";
        public const string ConnectionType_RtspTcp = "rtsp_tcp";
        public const string ConnectionType_RtspHttps = "rtsp_https";
        public const string ConnectionType_RtspSrtpHttpsTunneled = "rtsp_srtp_https_tunneled";
        public const string ConnectionType_RtspsTcp = "rtsps_tcp";
        public const string ConnectionType_RtspsUdp = "rtsps_unicast_udp";
        public const string ConnectionType_RtspsMulticast = "rtsps_multicast_udp";

        public const string ImageRotation_0 = "0";
        public const string ImageRotation_90 = "90";
        public const string ImageRotation_180 = "180";
        public const string ImageRotation_270 = "270";        
        public const string ImageRotation_Unit = "Unit";

        public const string SerialPortMode_rs232 = "rs232";
        public const string SerialPortMode_rs422 = "rs422";
        public const string SerialPortMode_rs422_485 = "rs422/485";
        public const string SerialPortMode_rs485_4 = "rs485-4";
        public const string SerialPortMode_rs485_2 = "rs485-2";

        public const string UnitHardwareType_DVR = "DVR";

        /// <summary>
        /// Maps each named CodecType to its token with a plain switch. Undefined, and any integer
        /// cast to CodecType that names no member, fall to the default and yield null, so callers
        /// writing the result into XML must handle null. Example: CodecType.HEVC returns "hevc".
        /// </summary>
        public static string ConvertCodecTypeToXmlCodec(Enums.CodecType codec) 
        {
            switch (codec) 
            {
            default:

                return null;

            case Enums.CodecType.H264:

                return XmlInterfaceHelpers.VideoStreamCodecH264;
            case Enums.CodecType.HEVC:

                return XmlInterfaceHelpers.VideoStreamCodecHevc;
            case Enums.CodecType.MPEG4:

                return XmlInterfaceHelpers.VideoStreamCodecMpeg4;
            case Enums.CodecType.MJPEG:

                return XmlInterfaceHelpers.VideoStreamCodecMjpeg;
            case Enums.CodecType.Wavelet:

                return XmlInterfaceHelpers.VideoStreamCodecWavelet;
            case Enums.CodecType.JPEG2000:

                return XmlInterfaceHelpers.VideoStreamCodecJPEG2000;
            case Enums.CodecType.MPEG2:

                return XmlInterfaceHelpers.VideoStreamCodecMpeg2;
            case Enums.CodecType.MPEG2_Impath:

                return XmlInterfaceHelpers.VideoStreamCodecMpeg2Impath;
            case Enums.CodecType.MXPEG:
                
                return XmlInterfaceHelpers.VideoStreamCodecMxpeg;
            }
        }

        /// <summary>
        /// Inverse of ConvertCodecTypeToXmlCodec, using a case-sensitive ordinal string switch.
        /// "H264", " h264", null and any audio token therefore all return Undefined. For every
        /// member except Undefined, converting to a token and back yields the same member.
        /// </summary>
        public static Enums.CodecType ConvertXmlCodecToCodecType(string xmlCodec) 
        {
            switch (xmlCodec) 
            {
            default:

                return Enums.CodecType.Undefined;

            case XmlInterfaceHelpers.VideoStreamCodecH264:

                return Enums.CodecType.H264;
            case XmlInterfaceHelpers.VideoStreamCodecHevc:

                return Enums.CodecType.HEVC;
            case XmlInterfaceHelpers.VideoStreamCodecMpeg4:

                return Enums.CodecType.MPEG4;
            case XmlInterfaceHelpers.VideoStreamCodecMjpeg:

                return Enums.CodecType.MJPEG;
            case XmlInterfaceHelpers.VideoStreamCodecWavelet:

                return Enums.CodecType.Wavelet;
            case XmlInterfaceHelpers.VideoStreamCodecJPEG2000:

                return Enums.CodecType.JPEG2000;
            case XmlInterfaceHelpers.VideoStreamCodecMpeg2:

                return Enums.CodecType.MPEG2;
            case XmlInterfaceHelpers.VideoStreamCodecMpeg2Impath:

                return Enums.CodecType.MPEG2_Impath;
            case XmlInterfaceHelpers.VideoStreamCodecMxpeg:

                return Enums.CodecType.MXPEG;
            }
        }

        /// <summary>
        /// Typed wrapper: the serializer is built for typeof(T), and the as cast yields the T, or
        /// null if the object is not one.
        /// </summary>
        public static T Deserialize<T>(string xml) where T : class
        {
            return (Deserialize(xml, typeof(T)) as T);
        }

        /// <summary>
        /// Builds a new XmlSerializer for the type on every call and reads from a MemoryStream over
        /// the string's s_encoding bytes. Nothing is caught: a null string makes GetBytes throw,
        /// and malformed XML or a mismatched root element raise exceptions from
        /// XmlSerializer.Deserialize.
        /// </summary>
        public static object Deserialize(string xmlStr, System.Type type) 
        {
            System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(type);

            // The attached handlers have empty bodies, so unknown elements, attributes, nodes and
            // unreferenced objects are skipped with no report and do not fail the read.
            mySerializer.UnknownElement += new System.Xml.Serialization.XmlElementEventHandler(xmlserializer_UnknownElement);
            mySerializer.UnknownAttribute += new System.Xml.Serialization.XmlAttributeEventHandler(xmlserializer_UnknownAttribute);
            mySerializer.UnknownNode += new System.Xml.Serialization.XmlNodeEventHandler(xmlserializer_UnknownNode);
            mySerializer.UnreferencedObject += new System.Xml.Serialization.UnreferencedObjectEventHandler(xmlserializer_UnreferencedObject);

            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(StringToEncodingByteArray(xmlStr)))
            {
                object deserializedObject = mySerializer.Deserialize(memoryStream);

                // Detaching with new delegate instances works because delegates with the same
                // method and target compare equal. These lines run only on success; on a throw,
                // the local serializer is simply dropped.
                mySerializer.UnreferencedObject -= new System.Xml.Serialization.UnreferencedObjectEventHandler(xmlserializer_UnreferencedObject);
                mySerializer.UnknownNode -= new System.Xml.Serialization.XmlNodeEventHandler(xmlserializer_UnknownNode);
                mySerializer.UnknownAttribute -= new System.Xml.Serialization.XmlAttributeEventHandler(xmlserializer_UnknownAttribute);
                mySerializer.UnknownElement -= new System.Xml.Serialization.XmlElementEventHandler(xmlserializer_UnknownElement);

                return deserializedObject;
            }
        }

        /// <summary>
        /// Examples: -1 and 0 give false and 1 gives true; every other negative index is rejected
        /// as well.
        /// </summary>
        public static bool IsRegionOfInterestIndexValidForExtension(int regionOfInterestIndexFromDevice) 
        {
            // Region of interest (ROI) index "-1" is used by some drivers to indicate an undefined / unset ROI index and is therefore invalid.
            // In addition, ROI index "0" is used by some drivers to indicate the device's default ROI index (which does not contain a specific ROI index), so we need to check for that as well.
            // Names of all Optio extensions include the ROI index.In the above mentioned cases we must not to use ROIs in device extensions!
            return (regionOfInterestIndexFromDevice > 0);
        }

        /// <summary>
        /// Conditional("DEBUG") compiles calls to Output only into callers built with DEBUG
        /// defined. Elsewhere the call and the evaluation of its argument disappear.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void Output(object o)
        {
            if (o != null)
            {
                System.Console.WriteLine(XmlInterfaceHelpers.SerializeObject(o));
                System.Console.WriteLine("");
            }
        }

        /// <summary>
        /// Serializes any object to indented XML with no declaration and no BOM. Every exception,
        /// including the NullReferenceException from a null argument, is written to the console and
        /// turned into a null return, so callers must check for null.
        /// </summary>
        public static string SerializeObject(object pObject) 
        {
            try 
            {
                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())                
                {
                    var xmlSerializer = new System.Xml.Serialization.XmlSerializer(pObject.GetType());

                    // CheckCharacters makes the writer throw on characters XML cannot hold, such
                    // as U+0001 in a string property. That exception lands in the catch, and the
                    // method returns null.
                    var settings = new System.Xml.XmlWriterSettings()
                    {
                        OmitXmlDeclaration = true,
                        Encoding = s_encoding,
                        Indent = true,
                        CheckCharacters = true
                    };

                    var writer = System.Xml.XmlWriter.Create(memoryStream, settings);

                    // Get rid of the 3 namespaces generated.
                    var namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
                    namespaces.Add("", "");

                    xmlSerializer.Serialize(writer, pObject, namespaces);

                    // Decoding with the same BOM-less encoding the writer used keeps the result
                    // free of a leading U+FEFF.
                    return EncodingByteArrayToString(memoryStream.ToArray());
                }
            }
            catch (System.Exception ex) 
            {
                System.Console.WriteLine(ex);

                return null;
            }
        }

        private static string EncodingByteArrayToString(byte[] characters) 
        {
            return (s_encoding.GetString(characters)); // Works with ASCII and UTF-8 encodings
        }

        static byte[] StringToEncodingByteArray(string pXmlString) 
        {
            return (s_encoding.GetBytes(pXmlString)); // Works with ASCII and UTF-8 encodings
        }

        private static void xmlserializer_UnknownAttribute(object sender, System.Xml.Serialization.XmlAttributeEventArgs e) 
        { }

        private static void xmlserializer_UnknownElement(object sender, System.Xml.Serialization.XmlElementEventArgs e) 
        { }

        private static void xmlserializer_UnknownNode(object sender, System.Xml.Serialization.XmlNodeEventArgs e) 
        { }

        private static void xmlserializer_UnreferencedObject(object sender, System.Xml.Serialization.UnreferencedObjectEventArgs e) 
        { }

        /// <summary>
        /// Single encoding shared by both directions. Passing false for the UTF-8 identifier keeps
        /// the XmlWriter in SerializeObject from writing a BOM preamble. As a static field
        /// initializer, it is set before any method here reads it.
        /// </summary>
        static readonly System.Text.Encoding s_encoding = new System.Text.UTF8Encoding(encoderShouldEmitUTF8Identifier: false);
    }
}
