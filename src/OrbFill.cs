/*
 * Eases the shared material's _Fill value toward Fill every frame, and writes back the value read
 * in Awake when destroyed.
 */
using UnityEngine;

public class OrbFill : MonoBehaviour
{
    public float AnimationSpeed = 5;

    [Range(0, 1)]
    public float Fill = 1.0f;

    private float startFill;

    private Material material;

    private void Awake()
    {
        this.material = GetComponent<MeshRenderer>().sharedMaterial;
        this.startFill = this.material.GetFloat(OrbVariable.FILL);
    }

    private void OnDestroy()
    {
        if (this.material)
        {
            this.material.SetFloat(OrbVariable.FILL, this.startFill);
        }
    }

    private void Update()
    {
        float deltaTime = Time.deltaTime * AnimationSpeed;
        // At 60 fps with speed 5, the factor is about 0.083, so each frame closes roughly 8% of
        // the remaining gap.
        material.SetFloat(OrbVariable.FILL, Mathf.Lerp(material.GetFloat(OrbVariable.FILL), Fill, deltaTime));
    }

}
