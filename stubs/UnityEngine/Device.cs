// Stands in for the device values LuaHelper reads that the core lacks: SystemInfo.batteryLevel (0..1, -1 when
// there is no battery, as on a desktop; a test may set it). Plain Unity stand-in.
namespace UnityEngine
{
	public static partial class SystemInfo
	{
		public static float batteryLevel { get; set; } = -1;
	}
}
