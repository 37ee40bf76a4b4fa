// Stand-in for UnityEngine.U2D.SpriteAtlas: a set of sprites; GetSprite hands out a copy, as Unity does.
using System.Collections.Generic;

namespace UnityEngine.U2D
{
	public partial class SpriteAtlas : Object
	{
		internal readonly List<Sprite> m_Sprites = new List<Sprite>();

		public Sprite GetSprite(string name)
		{
			foreach (Sprite sprite in m_Sprites)
				if (sprite.name == name) return Instantiate(sprite);
			return null;
		}
	}
}
