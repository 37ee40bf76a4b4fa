// Stands in for UnityEngine.UI.Dropdown's option entries (Dropdown.OptionData), which LuaHelper adds to and
// removes from option lists. Plain Unity stand-in.
namespace UnityEngine.UI
{
	public partial class Dropdown : Selectable
	{
		public partial class OptionData
		{
			public string text { get; set; }
			public Sprite image { get; set; }
			public OptionData() { }
			public OptionData(string text) { this.text = text; }
		}
	}
}
