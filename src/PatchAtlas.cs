using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// Sprites added after the atlases were built: the sprite atlas asset "patchatlas", loaded (and
/// cached) through ResourceManager. GetSprite gives null when the atlas or the sprite is missing.
/// </summary>
public static class PatchAtlas
{
    public static Sprite GetSprite(string spriteName)
    {
        SpriteAtlas atlas = ResourceManager.Load("patchatlas") as SpriteAtlas;
        if (!atlas)
        {
            return null;
        }
        return atlas.GetSprite(spriteName);
    }
}
