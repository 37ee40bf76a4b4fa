using UnityEngine;

/// <summary>
/// Grey-screen effect of the main camera: while enabled the camera's picture is shown in grey.
/// MapCreateMgr adds it to the main camera disabled; Lua turns it on and off through enabled.
/// </summary>
public class CameraGreyImageEffect : MonoBehaviour
{
}
