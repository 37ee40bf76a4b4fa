// Stands in for Unity's SpriteRenderer and Texture2D's raw pixel data (GetRawTextureData/LoadRawTextureData),
// which ResourceManager.initTexture and MapCreateMgr's default map tile use. The raw data is kept as given;
// a texture that was never given any has width * height * 4 zero bytes. Plain Unity stand-in.
namespace UnityEngine
{
	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public partial class Texture2D
	{
		byte[] m_Raw;
		public byte[] GetRawTextureData() => m_Raw ?? new byte[width * height * 4];
		public void LoadRawTextureData(byte[] data) { m_Raw = data; }
	}
}
