// Stand-in for Texture2D.GetRawTextureData/LoadRawTextureData (MapCreateMgr copies a texture with them): the
// stand-in keeps a texture's pixels as its encoded image, so the raw data is that image. Plain Unity stand-in.
namespace UnityEngine
{
	public partial class Texture2D
	{
		public byte[] GetRawTextureData() => (byte[])EncodeToPNG().Clone();
		public void LoadRawTextureData(byte[] data) => LoadImage(data);
	}
}
