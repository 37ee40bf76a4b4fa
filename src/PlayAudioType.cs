/// <summary>
/// 音频类型
/// </summary>
public enum PlayAudioType
{
    BGM,
}
