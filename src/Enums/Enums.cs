/*
 * COM-visible enums naming the commands and discovery messages exchanged with unit drivers.
 * CommandType numbers every member explicitly. DiscoveryCommandType and DiscoveryEventType are
 * numbered implicitly from zero. Because the enums are COM-visible, these integer values, not the
 * names, are what cross the interop boundary.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums 
{
	using System;
	using System.Runtime.InteropServices;
#region Enums

	/// <summary>
	/// Members run contiguously from 0 to 61 with explicit values, so a new command takes the next
	/// unused number. Renumbering an existing member changes what already-built clients send and
	/// receive.
	/// </summary>
	[ComVisible(true)]
    [Guid("FCB27C24-825B-4413-BF2E-464465D6188B")]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
    public enum CommandType 
    {
		Unknown = 0,
		UnitReady = 1,
		Ping = 2,
		StartStream = 3,
		StopStream = 4,
		GetStreamUri = 5,
		KeyFrameRequest = 6,
		RebootUnit = 7,
		Identify = 8,
		SerialData = 9,
		AudioData = 10,
		Ptz_StartZoom = 11,
		Ptz_StopZoom = 12,
		Ptz_StartPanTilt = 13,
		Ptz_StopPanTilt = 14,
		Ptz_StartIris = 15,
		Ptz_StopIris = 16,
		Ptz_StartFocus = 17,
		Ptz_StopFocus = 18,
		Ptz_GotoPreset = 19,
		Ptz_SetPreset = 20,
		Ptz_ClearPreset = 21,
		Ptz_StartPattern = 22,
		Ptz_StopPattern = 23,
		Ptz_RunPattern = 24,
		Ptz_ClearPattern = 25,
		Ptz_SetAux = 26,
		Ptz_ClearAux = 27,
		Ptz_Home = 28,
		Ptz_Flip = 29,
		Ptz_Enter = 30,
		Ptz_Menu_On = 31,
		Ptz_Menu_Off = 32,
		Ptz_Menu_Up = 33,
		Ptz_Menu_Down = 34,
		Ptz_Menu_Left = 35,
		Ptz_Menu_Right = 36,
		Ptz_GotoAbsolute = 37,
		Ptz_GotoRelative = 38,
		Ptz_GotoImagePosition = 39,
		Ptz_GetPosition = 40,
		UnitPlayback_QuerySequence = 41,
		UnitPlayback_QueryEvent = 42,
		UnitPlayback_OpenSequence = 43,
		UnitPlayback_ExportSequence = 44,
		UnitPlayback_CancelQuery = 45,
		Ptz_SpecificCommand = 46,
		UnitPlayback_InitializeReplay = 47,
		UnitPlayback_StartReplay = 48,
		UnitPlayback_PauseReplay = 49,
		UnitPlayback_StopReplay = 50,
		GetStreamBitmapHeader = 51,
		Ptz_GotoNormalized = 52,
		ExecuteEncoderCommand = 53,
		InputPin_GetInitialState = 54,
		Ptz_EmptyHandler = 55,
		HMD_Start = 56,
		HMD_Stop = 57,
		HMD_Refresh = 58,
        ReconnectUnit = 59,

        Ptz_StartPresetTour = 60,
        Ptz_StopPresetTour = 61,
    }

	[ComVisible(true)]
    [Guid("5A71D5FE-74E6-4b62-A734-24175F9500DB")]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
    public enum DiscoveryCommandType
    {
        /// <summary>
        /// Implicit numbering makes Unknown 0 and adds one per member, so ChangeIp is 5. Inserting
        /// a member mid-list shifts every value after it.
        /// </summary>
        Unknown,
        StartDiscovery,
        StopDiscovery,
		RebootUnit,
		Identify,
		ChangeIp
    }
	
	[ComVisible(true)]
    [Guid("17EB8546-B3BF-4f17-909B-0FA89B3FE2A7")]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
    public enum DiscoveryEventType 
	{
        /// <summary>
        /// Unknown is 0, which is also what an uninitialised field of this enum type holds.
        /// </summary>
        Unknown,
        DiscoveryCompleted,
        EntityDiscovered,
        EntityUpdate,
    }

#endregion
}
