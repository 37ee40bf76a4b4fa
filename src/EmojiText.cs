/// <summary>
/// One emoji face found in a text: the face id matched by GUIEmojiText.s_FaceId and where it stands in
/// the shown text (the face takes one placeholder character there).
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
}
