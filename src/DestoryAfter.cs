using UnityEngine;

public class DestoryAfter : MonoBehaviour
{
    public void OnEnable()
    {
        Tick.AddCallback(delegate
        {
            if ((bool)this)
            {
                Object.DestroyImmediate(base.gameObject);
            }
        }, 5f, 1u, useUnscaledTime: true);
    }
}
