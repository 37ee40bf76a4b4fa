using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// One emoji face in a text: the face id matched by GUIEmojiText.s_FaceId and its index in the text.
/// </summary>
public class EmojiText
{
    public string faceId;
    public int index;

    public EmojiText(string faceId, int index)
    {
        this.faceId = faceId;
        this.index = index;
    }

    // 文本里的表情, 按它在文本里的位置
    public static Dictionary<int, EmojiText> Parse(string str)
    {
        Dictionary<int, EmojiText> dic = new Dictionary<int, EmojiText>();
        if (string.IsNullOrEmpty(str))
            return dic;
        foreach (Match m in GUIEmojiText.s_FaceId.Matches(str))
            dic[m.Index] = new EmojiText(m.Groups[1].Value, m.Index);
        return dic;
    }
}
