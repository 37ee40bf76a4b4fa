/*
 * On enable, registers a Tick callback (5f, unscaled) that destroys this GameObject unless it is
 * already destroyed.
 */
using UnityEngine;

public class DestoryAfter : MonoBehaviour
{
    public void OnEnable()
    {
        Tick.AddCallback(delegate
        {
            if (this)
            {
                Object.DestroyImmediate(gameObject);
            }
        }, 5f, 1, useUnscaledTime: true);
    }
}
