using UnityEngine;

/// <summary>GameObject helpers.</summary>
public static class ObjectUtil
{
    /// <summary>The component of type T on go, added first if it has none.</summary>
    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component == null)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    /// <summary>Destroys every child of parent at the end of the frame (Object.Destroy).</summary>
    public static void DestroyChildren(Transform parent)
    {
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Object.Destroy(parent.GetChild(i).gameObject);
        }
    }

    /// <summary>Destroys every child of parent at once (Object.DestroyImmediate).</summary>
    public static void DestroyChildrenNow(Transform parent)
    {
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Object.DestroyImmediate(parent.GetChild(i).gameObject);
        }
    }
}
