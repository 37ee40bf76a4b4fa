// Stands in for PathologicalGames PrefabsDict: a pool's prefabs by name. The game looks names up
// lower-cased (ObjectFactory), so the keys are the prefabs' names in lower case.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class PrefabsDict
	{
		internal readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

		public bool ContainsKey(string prefabName)
		{
			return prefabs.ContainsKey(prefabName);
		}
	}
}
