// Stands in for ColorUtility.TryParseHtmlString (LuaHelper.defineColor), SpriteRenderer.color (the tint that
// SpriteRendererAlphaGradual fades), Debug.DrawLine (draws nothing) and the
// pixel calls LuaHelper copies a sprite with (Sprite.textureRect; Texture2D.GetPixels/SetPixels, blank like
// GetPixel, since the stand-in keeps no pixels). Plain Unity stand-in.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static partial class ColorUtility
	{
		static readonly Dictionary<string, string> s_Names = new Dictionary<string, string>
		{
			{ "red", "FF0000" }, { "cyan", "00FFFF" }, { "blue", "0000FF" }, { "darkblue", "0000A0" }, { "lightblue", "ADD8E6" },
			{ "purple", "800080" }, { "yellow", "FFFF00" }, { "lime", "00FF00" }, { "fuchsia", "FF00FF" }, { "white", "FFFFFF" },
			{ "silver", "C0C0C0" }, { "grey", "808080" }, { "black", "000000" }, { "orange", "FFA500" }, { "brown", "A52A2A" },
			{ "maroon", "800000" }, { "green", "008000" }, { "olive", "808000" }, { "navy", "000080" }, { "teal", "008080" },
			{ "aqua", "00FFFF" }, { "magenta", "FF00FF" },
		};

		// "#RGB", "#RGBA", "#RRGGBB", "#RRGGBBAA" or a colour name.
		public static bool TryParseHtmlString(string htmlString, out Color color)
		{
			color = Color.black;
			if (string.IsNullOrEmpty(htmlString)) return false;
			string hex;
			if (htmlString[0] == '#') hex = htmlString.Substring(1);
			else if (!s_Names.TryGetValue(htmlString.ToLowerInvariant(), out hex)) return false;
			if (hex.Length == 3 || hex.Length == 4)
			{
				string longHex = "";
				foreach (char c in hex) longHex += new string(c, 2);
				hex = longHex;
			}
			if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, null, out uint v)) return false;
			if (hex.Length == 6) v = v << 8 | 0xFF;
			color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
			return true;
		}
	}

	public static partial class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public partial class SpriteRenderer
	{
		public Color color { get; set; } = Color.white;
	}

	public partial class Sprite
	{
		public Rect textureRect => rect;
	}

	public partial class Texture2D
	{
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight) => new Color[blockWidth * blockHeight];
		public void SetPixels(Color[] colors) { }
	}
}
