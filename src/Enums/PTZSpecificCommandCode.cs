namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums
{
    /// <summary>
    /// Command code describing a floating command.
    /// </summary>
    public enum PTZSpecificCommandCode
    {
        /// <summary>A command to lock the camera PTZ.</summary>
        LockPtz = 1,
        /// <summary>A command to unlock the camera PTZ.</summary>
        UnlockPtz = 2,
        /// <summary>A command to set the camera focus in "auto" mode without activating it.</summary>
        SetFocusAuto = 3,
        /// <summary>A command to set the camera focus in "manual" mode without activating it.</summary>
        SetFocusManual = 4,
        /// <summary>A command to set the camera iris in "auto" mode without activating it.</summary>
        SetIrisAuto = 5,
        /// <summary>A command to set the camera iris in "manual" mode without activating it.</summary>
        SetIrisManual = 6,
        /// <summary>A command to activate the one shot "auto focus" once if applicable.</summary>
        SetOneShotAutoFocus = 7,
        /// <summary>A command to activate the auto-run pattern.</summary>
        AutoRunOn = 8,
        /// <summary>A command to deactivate the auto-run pattern.</summary>
        AutoRunOff = 9,
        /// <summary>A command to stop all the repetitive actions like the auto-run pattern.</summary>
        StopAllPattern = 10,
        /// <summary>A command to set the current position as the home position.</summary>
        SetHomePosition = 11,
        /// <summary>A command to start the wiper repeatedly for the set duration.</summary>
        WiperOn = 12,
        /// <summary>A command to stop the wiper.</summary>
        WiperOff = 13,
        /// <summary>A command to start the washer repeatdly for the set duration.</summary>
        WasherOn = 14,
        /// <summary>A command to stop the washer.</summary>
        WasherOff = 15,
        /// <summary>A command to start the washing procedure (washer and wiper) repeatedly for the set duration.</summary>
        WashingProcedureOn = 16,
        /// <summary>A command to stop the washing procedure (washer and wiper)</summary>
        WashingProcedureOff = 17,
        /// <summary>A command to set the camera IR lamp in "auto" mode without activating it.</summary>
        SetIrLampAuto = 18,
        /// <summary>A command to turn the IR Lamp on permanently.</summary>
        IrLampOn = 19,
        /// <summary>A command to turn the IR Lamp off permanently.</summary>
        IrLampOff = 20,
        /// <summary>
        /// A command to switch video replay to live mode.
        /// </summary>
        PlayLive = 21,
        /// <summary>
        /// A command to stop video replay.
        /// </summary>
        PlayStop = 22,
        /// <summary>
        /// A command to replay video backward.
        /// </summary>
        PlayBackward = 23,
        /// <summary>
        /// A command to replay video in forward direction.
        /// </summary>
        PlayForward = 24,
        /// <summary>
        /// A command to go to the beginning of the video.
        /// </summary>
        PlayBeginOfTrack = 25,
        /// <summary>
        /// A command to go to the end of the video.
        /// </summary>
        PlayEndOfTrack = 26,
        /// <summary>
        /// A command to fast replay video backward.
        /// </summary>
        PlayFastBackward = 27,
        /// <summary>
        /// A command to fast replay video in forward direction.
        /// </summary>
        PlayFastForward = 28,
        /// <summary>
        /// A command to step video backward by a non-hardcoded number of frames.
        /// </summary>
        PlayStepBackward = 29,
        /// <summary>
        /// A command to step video in forward direction by a non-hardcoded number of frames.
        /// </summary>
        PlayStepForward = 30,
        /// <summary>
        /// A command to retrieve current recorded video properties (timestamp, current speed, current direction, state, relative position, duration, etc).
        /// </summary>
        PlayGetTrackInfo = 31,
        /// <summary>
        /// A command to position the video play-back to a specified ISO 8601 date/time UTC.
        /// </summary>
        PlayGoToDateAndTimeIso = 32,
    }
}
