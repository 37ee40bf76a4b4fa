// Stands in for PathologicalGames SpawnPool: a MonoBehaviour whose transform (group) holds the
// instances of its prefab pools. Spawn of a name the pool does not know returns null.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		public string poolName;
		public PrefabsDict prefabs = new PrefabsDict();
		internal readonly Dictionary<string, PrefabPool> prefabPools = new Dictionary<string, PrefabPool>();

		public Transform group
		{
			get { return transform; }
		}

		/// <summary>Adds the prefab under its lower-cased name and preloads it; a name already here keeps its pool.</summary>
		public PrefabPool CreatePrefabPool(PrefabPool prefabPool)
		{
			string key = prefabPool.prefab.name.ToLower();
			PrefabPool existing;
			if (prefabPools.TryGetValue(key, out existing))
			{
				return existing;
			}
			prefabPool.spawnPool = this;
			prefabPools[key] = prefabPool;
			prefabs.prefabs[key] = prefabPool.prefab;
			prefabPool.Preload();
			return prefabPool;
		}

		public Transform Spawn(string prefabName, Transform parent)
		{
			PrefabPool prefabPool;
			if (!prefabPools.TryGetValue(prefabName, out prefabPool))
			{
				return null;
			}
			Transform instance = prefabPool.SpawnInstance();
			if (instance == null)
			{
				return null;
			}
			instance.SetParent(parent != null ? parent : group);
			instance.gameObject.SetActive(true);
			return instance;
		}

		public void Despawn(Transform instance, Transform parent)
		{
			foreach (PrefabPool prefabPool in prefabPools.Values)
			{
				if (prefabPool.DespawnInstance(instance))
				{
					instance.SetParent(parent);
					return;
				}
			}
			Debug.LogError("SpawnPool " + poolName + ": " + instance.name + " was not spawned by this pool");
		}

		void OnDestroy()
		{
			PoolManager.Pools.Remove(this);
		}
	}
}
