namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface
{
    #region Delegates

    /// <summary>
    /// Callbacks that carry a transactionId answer a request that was issued with the same id. The
    /// id is how the server matches a reply to its call.
    /// </summary>
    public delegate void OnConnectDelegate(string unitGuid, string xmlParams, uint transactionId);
    public delegate void OnDisconnectDelegate(string unitGuid, string xmlParams, uint transactionId);
    public delegate void OnGetCapabilitiesDelegate(string unitGuid, string xmlParams, uint transactionId);
    public delegate void OnSetConfigDelegate(string unitGuid, string xmlParams, uint transactionId);
    public delegate void OnSendCommandDelegate(string unitGuid, string xmlParams, uint transactionId);
    /// <summary>
    /// Events, errors and debug traces are raised by the driver on its own, so they carry no
    /// transaction id.
    /// </summary>
    public delegate void OnEventDelegate(string unitGuid, string xmlParams);
    public delegate void OnErrorDelegate(string unitGuid, string xmlParams);
    public delegate void OnStatusDelegate(string unitGuid, string xmlParams, uint transactionId);
    public delegate void OnDebugTraceDelegate(string unitGuid, string xmlParams);
    /// <summary>
    /// Firmware upgrade is not tied to one unit, so this callback has no unitGuid. Its target is
    /// described inside xmlParams.
    /// </summary>
    public delegate void OnFirmwareUpgradeDelegate(string xmlParams, uint transactionId);

    /// <summary>
    /// Discovery callbacks never take a transaction id, even command and config replies. Results
    /// are matched by unit guid and message content instead.
    /// </summary>
    public delegate void OnDiscoveryEventDelegate(string unitGuid, string xmlParams);
    public delegate void OnSendDiscoveryCommandDelegate(string unitGuid, string xmlParams);
    public delegate void OnSetDiscoveryConfigDelegate(string unitGuid, string xmlParams);

    #endregion
}

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums
{
    using System.Runtime.InteropServices;

    #region Enums

    /// <summary>
    /// The explicit values start at 20 and the later members count up from 22, so InputPin is 23
    /// and MetadataStream is 33. Last = 34 is one past the final real member and works as an end
    /// marker. Add a new member before Last and bump Last with it.
    /// </summary>
    [Guid("0E73AD23-AF8C-4C97-A8BE-1F88781358D5")]
    [ComVisible(true)]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
    public enum EntityType
    {
        Unknown = 20,
        Unit = 21,
        VideoEncoder = 22,
        InputPin,
        OutputPin,
        PTZMotor,
        HttpPtzMotor,
        SerialPort,
        VideoStream,
        AudioEncoder,
        AudioDecoder,
        UnitPlayback,
        VideoDecoder,
        MetadataStream,
        Last = 34,
    }

    /// <summary>
    /// The values are positional, starting at Undefined = 0. This enum is COM-visible and its
    /// values go across the interop boundary, so new members must go at the end. HEVC and the ones
    /// after it were placed after the older codecs for that reason.
    /// </summary>
    [Guid("8EF32985-579E-49fe-93C5-18138F0D97CE")]
    [ComVisible(true)]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    public enum CodecType
    {
        Undefined,
        H264,
        MPEG4,
        MJPEG,
        Wavelet,
        JPEG2000,
        MPEG2,
        HEVC,
        MPEG2_Impath,
        MXPEG,
    }

    #endregion
}

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces
{
    using System.Runtime.InteropServices;

    #region PTZ Manufacturer Protocol Ids enum
    /// <summary>
    /// Positional values cross COM, so inserting a member mid-list renumbers every protocol after
    /// it. Add new protocols only at the end.
    /// </summary>
    [Guid("9775C373-6082-4d6b-8865-7EA7EE2E07E4")]
    [ComVisible(true)]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
    public enum PtzProtocolId
    {
        Undefined,

        /// <summary>
        /// Configuration = { AXIS, "AXIS-VP-9000", "VCPp2", "VCPp2", KBAUD_2400, 'N', 8, 1, ON, OFF, ON, ON, ON, 1000, 0, 0, 1, 15 };
        /// </summary>
        Axis,

        /// <summary>
        /// configuration = { UEP_PTZ_PROT_BLANK, "Blank", "Blank", "Blank", KBAUD_9600, 'N', 8, 1, ON, OFF, ON, ON, ON, 0, 0, 0, 0, 0 };
        /// </summary>
        Blank,

        /// <summary>
        /// Configuration = { BOSCH_BICOM, "None", "BICOM", "BICOM", KBAUD_1200, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 10, 14, 10 };
        /// </summary>
        BoschBicom,

        /// <summary>
        /// Configuration = { BOSCH_BICOM_PC, "BP", "BCOM", "BICOM", KBAUD_1200, 'N', 8, 1, OFF, OFF, OFF, OFF, ON, 2000, 0, 10, 14, 10 };
        /// </summary>
        BoschBicomPc,

        /// <summary>
        /// Configuration = { BOSCH_BILINX, "None", "BILINX", "BILINX", KBAUD_4800, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 10, 14, 10 };
        /// </summary>
        BoschBilinx,
        
        /// <summary>
        /// configuration = { UEP_PTZ_PROT_COMTEX, "NONE", "CEM004B", "CEM004B", KBAUD_9600, 'N', 8, 1, ON, ON, ON, ON, ON, 0, 0, 0, 1, 18 };
        /// </summary>
        Comtex,

        /// <summary>
        /// Only the drivers should identify GenericPlus PTZ motors
        /// </summary> 
        GenericPlus,        
        
        /// <summary>
        /// Configuration = { HYMATOM, "None", "HYMATOM", "HYMATOM", KBAUD_9600, 'E', 8, 1, OFF, OFF, OFF, OFF, OFF };
        /// </summary>
        Hymatom,

        /// <summary>
        /// Configuration = { JVC, "None", "JVC", "JVC", KBAUD_9600, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF };
        /// </summary>
        Jvc,

        /// <summary>
        /// Configuration = { JVC_MD, "MD", "MDPTZ", "MDPTZ", KBAUD_9600, 'E', 8, 1, OFF, OFF, OFF, OFF, OFF, 0, 30, 0, 1, 8 };
        /// </summary>
        JvcMd,

        /// <summary>
        /// Configuration = { KALATEL, "to be cleared", "T015", "T015", KBAUD_9600, 'N', 8, 1, ON, OFF, ON, ON, ON, 0, 30, 0, 1, 15 };
        /// </summary>
        Kalatel,

        /// <summary>
        /// Configuration = { KALATEL_LEGEND, "Kalatel_Legend", "SPECTRA", "SPECTRA", KBAUD_9600, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 600, 0, 120, 1 };
        /// </summary>
        KalatelLegend,

        /// <summary>
        /// configuration = { PANASONIC, "PANASONIC", "PANASONIC", "PANASONIC", KBAUD_9600, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 4000, 0, 0, 0, 0 };
        /// </summary>
        Panasonic,

        /// <summary>
        /// Has no configuration entry of its own.
        /// </summary>
        PanasonicExtended,

        /// <summary>
        /// Configuration = { PELCO_D, "PelcoD", "PELCO_D", "PELCO_D", KBAUD_2400, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 12, 1 };
        /// </summary>
        
        PelcoD,

        /// <summary>
        /// A separate protocol id rather than a flag, so a PelcoD configuration does not switch to
        /// this variant by itself.
        /// </summary>
        PelcoDZoom, //PelcoDZoom is a variation of PelcoD and should only be used for PTZ that supports MaxPresetId > 40

        /// <summary>
        /// Configuration = { PELCO_IP, "Pelco-ip", "PELCO_IP", "PELCO_IP", KBAUD_19200, 'N', 8, 1, ON, OFF, ON, ON, OFF };
        /// </summary>
        PelcoIp,

        /// <summary>
        /// Configuration = { PELCO_P, "Pelco_P,"PELCO_P", "PELCO_P", KBAUD_4800, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 12, 1 };
        /// </summary>
        PelcoP,
        
        /// <summary>
        /// Configuration = { PHILIPS, "Philips", "PHILIPS", "PHILIPS", KBAUD_9600, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 20, 1, 14 };
        /// </summary>
        Philips,
        
        /// <summary>
        /// configuration = { SAMSUNG, "Samsung", "SAMSUNG", "SAMSUNG", KBAUD_9600, 'N', 8, 1, ON, OFF, ON, ON, ON, 0, 0, 0, 1, 16 };
        /// </summary>
        Samsung,

        /// <summary>
        /// Configuration = { SAMSUNG_SCC, "SCC-641P/641N", "SCC_641", "SCC_641", KBAUD_9600, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 250, 30 };
        /// </summary>
        SamsungScc,

        /// <summary>
        /// configuration = { SAMSUNG_SNP337X, "SNP-3370/ 3370", "3370", "3370", KBAUD_9600, 'N', 8, 1, OFF, OFF, ON, OFF, OFF, 0, 0, 60, 1, 13, 255 };
        /// </summary>
        SamsungSnp3750,
        
        /// <summary>
        /// configuration = { SANYO_SSP, "SANYO_SSP", "Sanyo_SSP", "Sanyo_SSP", KBAUD_9600, 'E', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 0, 1 }
        /// </summary>
        SanyoSsp,

        /// <summary>
        /// configuration = { SENSORMATIC, "EyeE", "Eyea", "EyeA", KBAUD_9600, 'N', 8, 1, ON, OFF, ON, ON, ON, 1000, 0, 0, 1 };
        /// </summary>
        Sensormatic,

        /// <summary>
        /// Configuration = { SIEMENS, "SIEMENS", "Cr1billlx", "Cr1Billix", KBAUD_2400, 'N', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 20, 1, 14 };
        /// </summary>
        Siemens,

        /// <summary>
        /// Configuration = { THOMSON, "THOMSON", "THOMSON_C3650", "THOMSON_C3650", KBAUD_9600, 'N', 8, 1, OFF, OFF, OFF, OFF, 2000, 0, 20, 1, 14 };
        /// </summary>
        Thomson,

        /// <summary>
        /// Configuration = { ULTRAK, "ULTRAK", "Diamond", "Diamond", KBAUD_4800, 'E', 8, 1, OFF, OFF, OFF, OFF, OFF, 2000, 0, 20, 1, 14, 255, 5 };
        /// </summary>
        UltrakDiamond,

        /// <summary>
        /// configuration = { VIDEOTEC, "VIDEOTEC", "MACROM", "MACROM", KBAUD_9600, 'N', 8, 1, ON, OFF, ON, ON, ON, 0, 30, 0, 0, 0 };
        /// </summary>
        Videotec,

        /// <summary>
        /// Configuration = { VIVOTEK, "VIVOTEK IP camera", "VIVOTEK", "VIVOTEK", KBAUD_38400, 'N', 8, 1, ON, ON, OFF, OFF, ON, 0, 0, 0, 1, 0, 0 };
        /// </summary>
        Vivotek
    }

    #endregion
}
