// Stands in for UI navigation: Selectable.navigation (Navigation and its modes) and
// EventSystem.sendNavigationEvents, which LuaHelper turns off. No keyboard or pad input is read. Plain Unity stand-in.
namespace UnityEngine.UI
{
	public partial struct Navigation
	{
		public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
		public Mode mode { get; set; }
		public static Navigation defaultNavigation => new Navigation { mode = Mode.Automatic };
	}

	public partial class Selectable
	{
		public Navigation navigation { get; set; } = Navigation.defaultNavigation;
	}
}

namespace UnityEngine.EventSystems
{
	public partial class EventSystem
	{
		public bool sendNavigationEvents { get; set; } = true;
	}
}
