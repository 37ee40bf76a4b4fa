// Stands in for Unity's character widths (Font.RequestCharactersInTexture/GetCharacterInfo, CharacterInfo) and
// TextMesh, which LuaHelper measures text with. No font is rasterized: like Text.preferredWidth, a character is
// half the font size wide and a full-width (CJK) one the full size; size 0 is the font's own size. Plain Unity stand-in.
namespace UnityEngine
{
	public partial struct CharacterInfo
	{
		public int index;
		public int size;
		public FontStyle style;
		public int advance;
	}

	public partial class Font
	{
		public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
		{
			if (size == 0) size = fontSize;
			info = new CharacterInfo { index = ch, size = size, style = style, advance = ch > 0x2E80 ? size : size / 2 };
			return true;
		}
	}

	public partial class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
	}
}
