// Stands in for PathologicalGames SpawnPoolsDict: the pools by name, as PoolManager.Pools holds them.
// Hide(poolName) is the game's addition: it despawns (deactivates) every instance the pool has out.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPoolsDict
	{
		private readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public bool ContainsKey(string poolName)
		{
			return pools.ContainsKey(poolName);
		}

		public SpawnPool this[string poolName]
		{
			get { return pools[poolName]; }
		}

		/// <summary>A new GameObject "poolName + Pool" carrying the SpawnPool; its transform is the group.</summary>
		public SpawnPool Create(string poolName)
		{
			var go = new GameObject(poolName + "Pool");
			var pool = go.AddComponent<SpawnPool>();
			pool.poolName = poolName;
			pools[poolName] = pool;
			return pool;
		}

		/// <summary>Destroys the pool's GameObject with every instance under it.</summary>
		public bool Destroy(string poolName)
		{
			SpawnPool pool;
			if (!pools.TryGetValue(poolName, out pool))
			{
				return false;
			}
			pools.Remove(poolName);
			Object.Destroy(pool.gameObject);
			return true;
		}

		public void Hide(string poolName)
		{
			SpawnPool pool;
			if (pools.TryGetValue(poolName, out pool))
			{
				foreach (PrefabPool prefabPool in pool.prefabPools.Values)
				{
					for (int i = prefabPool.spawned.Count - 1; i >= 0; i--)
					{
						pool.Despawn(prefabPool.spawned[i], pool.group);
					}
				}
			}
		}

		internal void Remove(SpawnPool pool)
		{
			if (pool.poolName != null && pools.TryGetValue(pool.poolName, out var p) && ReferenceEquals(p, pool))
			{
				pools.Remove(pool.poolName);
			}
		}
	}
}
