using UnityEngine;

// Variables to modify Orb.shader properties in the C# script

public class OrbVariable
{
    /// <summary>
    /// These names must match the property names in the orb shader.
    /// </summary>
    public const string SURFACE_COLOR = "_SurfaceColor";
    public const string ACCENT_COLOR = "_Color";
    public const string BASE_COLOR = "_BaseColor";
    public const string FILL = "_Fill";
}
