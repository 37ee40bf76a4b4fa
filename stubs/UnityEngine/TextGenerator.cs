// Stand-in for UnityEngine.TextGenerator (with TextGenerationSettings, UICharInfo, UILineInfo) and
// Text.cachedTextGenerator / GetGenerationSettings: lays characters out in lines in the rect's local space,
// with the widths Text.preferredWidth uses (half the font size, full size for CJK), wrapping at the width
// unless overflow, aligned by the anchor. Nothing is drawn. Plain Unity stand-in.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine
{
	public struct TextGenerationSettings
	{
		public Font font;
		public int fontSize;
		public float lineSpacing;
		public TextAnchor textAnchor;
		public Vector2 generationExtents;
		public Vector2 pivot;
		public HorizontalWrapMode horizontalOverflow;
	}

	public struct UICharInfo
	{
		public Vector2 cursorPos;
		public float charWidth;
	}

	public struct UILineInfo
	{
		public int startCharIdx;
		public int height;
		public float topY;
	}

	public sealed class TextGenerator
	{
		readonly List<UICharInfo> m_Chars = new List<UICharInfo>();
		readonly List<UILineInfo> m_Lines = new List<UILineInfo>();
		public IList<UICharInfo> characters => m_Chars;
		public IList<UILineInfo> lines => m_Lines;
		public int characterCount => m_Chars.Count;

		public bool Populate(string str, TextGenerationSettings s)
		{
			m_Chars.Clear();
			m_Lines.Clear();
			int height = Mathf.RoundToInt(s.fontSize * s.lineSpacing);
			var widths = new List<float>();
			float x = 0;
			m_Lines.Add(new UILineInfo { startCharIdx = 0, height = height });
			for (int i = 0; i < str.Length; i++)
			{
				// Widths are fixed instead of taken from the font's glyph advances: half the font
				// size, or the full size for characters above U+2E80.
				float w = str[i] == '\n' ? 0 : str[i] > 0x2E80 ? s.fontSize : s.fontSize * 0.5f;
				// A line breaks at whichever character passes the width, where Unity's wrapping
				// moves whole words to the next line.
				if (s.horizontalOverflow == HorizontalWrapMode.Wrap && x > 0 && x + w > s.generationExtents.x)
				{
					widths.Add(x);
					x = 0;
					m_Lines.Add(new UILineInfo { startCharIdx = i, height = height });
				}
				m_Chars.Add(new UICharInfo { cursorPos = new Vector2(x, m_Lines.Count - 1), charWidth = w });
				x += w;
				if (str[i] == '\n')
				{
					widths.Add(x);
					x = 0;
					m_Lines.Add(new UILineInfo { startCharIdx = i + 1, height = height });
				}
			}
			widths.Add(x);

			// Anchor: column 0/1/2 = left/center/right, row 0/1/2 = upper/middle/lower.
			int col = (int)s.textAnchor % 3, row = (int)s.textAnchor / 3;
			float left = -s.pivot.x * s.generationExtents.x;
			float top = (1 - s.pivot.y) * s.generationExtents.y - (s.generationExtents.y - height * m_Lines.Count) * row * 0.5f;
			for (int l = 0; l < m_Lines.Count; l++)
			{
				UILineInfo line = m_Lines[l];
				line.topY = top - l * height;
				m_Lines[l] = line;
			}
			for (int i = 0; i < m_Chars.Count; i++)
			{
				UICharInfo c = m_Chars[i];
				int l = (int)c.cursorPos.y;
				c.cursorPos = new Vector2(left + (s.generationExtents.x - widths[l]) * col * 0.5f + c.cursorPos.x, m_Lines[l].topY);
				m_Chars[i] = c;
			}
			return true;
		}
	}
}

namespace UnityEngine.UI
{
	public partial class Text
	{
		TextGenerator m_TextCache;
		public TextGenerator cachedTextGenerator => m_TextCache ?? (m_TextCache = new TextGenerator());

		public TextGenerationSettings GetGenerationSettings(Vector2 extents)
		{
			return new TextGenerationSettings
			{
				font = font, fontSize = fontSize, lineSpacing = lineSpacing, textAnchor = alignment,
				generationExtents = extents, pivot = rectTransform != null ? rectTransform.pivot : new Vector2(0.5f, 0.5f),
				horizontalOverflow = horizontalOverflow,
			};
		}
	}
}
