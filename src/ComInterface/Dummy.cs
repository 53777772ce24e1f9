namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.ComInterface 
{
    using System;
    using System.Runtime.InteropServices;

	[ComVisible(true)]
    [Guid("C0B5BB69-ED0D-495B-9A60-B44D7B941B9A")]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
	public class Dummy
	{
		/// <summary>
		/// An empty COM-visible class so that the interop assembly contains at least one creatable
		/// type.
		/// </summary>
		public Dummy()
		{
			// This class doesn't do anything, it is simply used to prevent generation of an error when build the Interfaces 2008 project.
		}
	}
}
