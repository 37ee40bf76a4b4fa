using UnityEngine;

/// <summary>
/// Names the sprite atlas whose sprites the Image or SpriteRenderer on this GameObject takes
/// (ResourceManager.initTexture).
/// </summary>
public class AtlasName : MonoBehaviour
{
    public string atlasName;
}
