using UnityEngine;

/// <summary>
/// Frame rate meter on the GameMain object, switched on with DebugMode (or by Lua through
/// GameMain.SetFpsEnabled). While enabled, fps is the frame rate over the last half second.
/// </summary>
public class FpsCounter : MonoBehaviour
{
    public float fps;

    private int frames;
    private float since;

    void Update()
    {
        frames++;
        since += Time.unscaledDeltaTime;
        if (since >= 0.5f)
        {
            fps = frames / since;
            frames = 0;
            since = 0;
        }
    }
}
