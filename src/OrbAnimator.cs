/*
 * Awake caches the renderer's shared material. Each Update then adds speed times deltaTime times
 * Multiplier to five texture offsets. The scrolling therefore keeps the same pace at any frame
 * rate, and the offsets accumulate without bound.
 */
using UnityEngine;

/// <summary>
/// Scrolls the orb material's smoke, particle and surface textures: every frame each offset moves by
/// its speed times Multiplier.
/// </summary>
public class OrbAnimator : MonoBehaviour
{
    private const string SMOKE1 = "_Smoke1";
    private const string SMOKE2 = "_Smoke2";
    private const string PARTICLES1 = "_Particles1";
    private const string PARTICLES2 = "_Particles2";
    private const string SURFACE = "_Surface";

    public float Multiplier = 1;
    public Vector2 Smoke1Speed;
    public Vector2 Smoke2Speed;
    public Vector2 Particles1Speed;
    public Vector2 Particles2Speed;
    public float SurfaceSpeed;

    private Material material;

    private void Awake()
    {
        // Because this edits sharedMaterial, the offsets move for every renderer that uses this
        // material.
        this.material = GetComponent<MeshRenderer>().sharedMaterial;
    }

    private void Update()
    {
        float delta = Time.deltaTime * Multiplier;
        Scroll(SMOKE1, Smoke1Speed * delta);
        Scroll(SMOKE2, Smoke2Speed * delta);
        Scroll(PARTICLES1, Particles1Speed * delta);
        Scroll(PARTICLES2, Particles2Speed * delta);
        // The surface scrolls along x only; with SurfaceSpeed 0.5, Multiplier 2 and deltaTime
        // 0.02, its x offset grows by 0.02 per frame.
        Scroll(SURFACE, new Vector2(SurfaceSpeed * delta, 0));
    }

    private void Scroll(string texture, Vector2 step)
    {
        material.SetTextureOffset(texture, material.GetTextureOffset(texture) + step);
    }
}
