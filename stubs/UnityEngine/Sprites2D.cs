// Stands in for Unity's SpriteRenderer, whose sprite ResourceManager.initTexture swaps. It draws nothing.
// Plain Unity stand-in.
namespace UnityEngine
{
	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}
}
