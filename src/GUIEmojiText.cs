/*
 * Builds m_OutputText from the text and maps clicks on it back to links. Whenever vertices are
 * marked dirty, BuildOutputText keeps each link's inner text, swaps each face for one placeholder
 * character and records where each link starts and ends in that string. OnPointerClick lays that
 * string out in the current rect and passes the href of the first link whose character box holds
 * the click to onClick.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A Text with emoji faces ("[#12]") and hyperlinks ("&lt;a href=name&gt;text&lt;/a&gt;"). A face takes one
/// placeholder character in the shown text, a link shows its text (underlined when Underline is on);
/// a click on a link's characters calls onClick with its href.
/// </summary>
public class GUIEmojiText : Text, IPointerClickHandler
{
    [Serializable]
    public class GUIEmojiTextClickedEvent : UnityEvent<string> { }

    private class HrefInfo
    {
        public int startIndex;
        public int endIndex;
        public string name;
    }

    public static readonly Regex s_FaceId = new Regex(@"\[#(\w+)\]", RegexOptions.Singleline);
    /// <summary>
    /// The href value runs to the first '&gt;' or whitespace and keeps any quotes, so a quoted href
    /// yields a name with its quotes; Singleline lets the inner text span newlines.
    /// </summary>
    public static readonly Regex s_HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);

    // 表情的占位字符 (全角空格, 一个字号宽)
    private const char EMOJI_PLACEHOLDER = '\u3000';

    public float UnderlinePosOffSetY { get; set; } = -2;
    public float UnderlineScale { get; set; } = 1;
    public bool Underline { get; set; } = true;
    public bool HyperLink { get; set; } = true;
    public float UnderLineHight { get; set; } = 2;
    public GUIEmojiTextClickedEvent onClick { get; set; } = new GUIEmojiTextClickedEvent();
    public string Attach { get; set; }

    private string m_OutputText = "";
    private readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();
    private readonly StringBuilder m_Builder = new StringBuilder();

    public override void SetVerticesDirty()
    {
        base.SetVerticesDirty();
        BuildOutputText();
    }

    // 去掉超链接标签, 表情换成占位字符; 记下超链接在显示文本里的位置
    private void BuildOutputText()
    {
        m_Builder.Length = 0;
        m_HrefInfos.Clear();
        string str = text;
        int index = 0;
        // For "hi <a href=p1>[#3]go</a>!" the output is "hi " then the placeholder then "go!", and
        // the link covers indices 3 up to 6.
        foreach (Match match in s_HrefRegex.Matches(str))
        {
            AppendFaces(str.Substring(index, match.Index - index));
            HrefInfo href = new HrefInfo { startIndex = m_Builder.Length, name = match.Groups[1].Value };
            AppendFaces(match.Groups[2].Value);
            href.endIndex = m_Builder.Length;
            m_HrefInfos.Add(href);
            index = match.Index + match.Length;
        }
        AppendFaces(str.Substring(index));
        m_OutputText = m_Builder.ToString();
    }

    /// <summary>
    /// A face of any length becomes exactly one character, so later indices stay countable.
    /// </summary>
    private void AppendFaces(string str)
    {
        int index = 0;
        foreach (Match match in s_FaceId.Matches(str))
        {
            m_Builder.Append(str, index, match.Index - index);
            m_Builder.Append(EMOJI_PLACEHOLDER);
            index = match.Index + match.Length;
        }
        m_Builder.Append(str, index, str.Length - index);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!HyperLink || m_HrefInfos.Count == 0)
            return;

        Vector2 lp;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, null, out lp);

        TextGenerator gen = cachedTextGenerator;
        // Laying out the output string, not the raw text, makes character indices line up with the
        // link ranges; the loop below stops at characterCount when the rect cuts text off.
        gen.Populate(m_OutputText, GetGenerationSettings(rectTransform.rect.size));
        foreach (HrefInfo href in m_HrefInfos)
        {
            for (int i = href.startIndex; i < href.endIndex && i < gen.characterCount; i++)
            {
                if (CharRect(gen, i).Contains(lp))
                {
                    onClick.Invoke(href.name);
                    return;
                }
            }
        }
    }

    private static Rect CharRect(TextGenerator gen, int i)
    {
        // Takes the last line starting at or before i, which is i's line since lines come in
        // order; the box spans down from that line's top by its height, e.g. topY 0 and height 20
        // give y from -20 to 0.
        UILineInfo line = gen.lines[0];
        foreach (UILineInfo l in gen.lines)
        {
            if (l.startCharIdx <= i)
                line = l;
        }
        UICharInfo c = gen.characters[i];
        return new Rect(c.cursorPos.x, line.topY - line.height, c.charWidth, line.height);
    }
}
