namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Describes the modes that monitor a condition in the camera to automatically activates or deactivates a feature.
    /// </summary>
    [Flags]
    [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = true)]
    [Guid("160e365f-ceaf-42d6-b7ec-d471bc5b71ad")]
    [ComVisible(true)]
    public enum ImageryMode
    {
        /// <summary>
        /// A mode that is neither On, Off, Auto nor Manual
        /// </summary>
        None = 0x0,

        /// <summary>
        /// A mode that is always on
        /// </summary>
        On = 0x1,

        /// <summary>
        /// A mode that is always off
        /// </summary>
        Off = 0x2,

        /// <summary>
        /// A mode that verifies a specific condition and turns it on or off automatically
        /// </summary>
        Auto = 0x4,

        /// <summary>
        ///  A mode that needs a manual intervention to change its state
        /// </summary>
        Manual = 0x8
    }
}
