/*
 * Unity component whose serialized array keeps the listed shaders referenced.
 */
using UnityEngine;

public class ShaderList : MonoBehaviour {

	public Shader[] shaders;
}
