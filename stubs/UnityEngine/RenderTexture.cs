// Stands in for Unity's RenderTexture and the camera's target texture (LuaHelper.SetRenderTexture). Nothing is
// rendered into it. Plain Unity stand-in.
namespace UnityEngine
{
	public partial class RenderTexture : Texture
	{
		public int depth { get; set; }
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
		public void Release() { }
	}

	public partial class Camera
	{
		public RenderTexture targetTexture { get; set; }
	}
}
