using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// Wraps a SpriteAtlas: each sprite is taken out of the atlas once (the atlas hands out a copy each
/// time) and kept by name. destory destroys the kept copies.
/// </summary>
public class AtlasTJ
{
    private SpriteAtlas atlas;
    private Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

    public AtlasTJ(SpriteAtlas atlas)
    {
        this.atlas = atlas;
    }

    /// <summary>The sprite of that name, or null when the atlas has none.</summary>
    public Sprite getSprite(string spriteName)
    {
        Sprite sprite;
        if (!sprites.TryGetValue(spriteName, out sprite))
        {
            sprite = atlas != null ? atlas.GetSprite(spriteName) : null;
            if (sprite != null)
            {
                sprites[spriteName] = sprite;
            }
        }
        return sprite;
    }

    public void destory()
    {
        foreach (Sprite sprite in sprites.Values)
        {
            Object.Destroy(sprite);
        }
        sprites.Clear();
        atlas = null;
    }
}
