// Stands in for PathologicalGames PrefabPool: the instances of one prefab in a SpawnPool, with the
// options ObjectFactory sets. Spawn takes a despawned instance first. With limitInstances no more than
// limitAmount instances exist: at the limit limitFIFO recycles the oldest spawned one, otherwise Spawn
// gives null. With cullDespawned, despawned instances above cullAbove (all instances counted) are
// destroyed, cullMaxPerPass at a time every cullDelay seconds. preloadAmount instances are made at
// once, or with preloadTime after preloadFrames frames, one every preloadDelay seconds.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		public bool preloadTime = false;
		public int preloadFrames = 2;
		public float preloadDelay = 0;
		public bool limitInstances = false;
		public int limitAmount = 100;
		public bool limitFIFO = false;
		public bool cullDespawned = false;
		public int cullAbove = 50;
		public int cullDelay = 60;
		public int cullMaxPerPass = 5;

		internal SpawnPool spawnPool;
		internal readonly List<Transform> spawned = new List<Transform>();    // oldest first
		internal readonly List<Transform> despawned = new List<Transform>();
		private bool culling;

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}

		private int totalCount
		{
			get { return spawned.Count + despawned.Count; }
		}

		private int preloadTarget
		{
			get { return limitInstances ? Mathf.Min(preloadAmount, limitAmount) : preloadAmount; }
		}

		internal void Preload()
		{
			if (preloadTime)
			{
				spawnPool.StartCoroutine(PreloadOverTime());
				return;
			}
			while (totalCount < preloadTarget)
			{
				despawned.Add(NewInstance());
			}
		}

		private IEnumerator PreloadOverTime()
		{
			for (int i = 0; i < preloadFrames; i++)
			{
				yield return null;
			}
			while (totalCount < preloadTarget)
			{
				despawned.Add(NewInstance());
				if (preloadDelay > 0)
				{
					yield return new WaitForSeconds(preloadDelay);
				}
				else
				{
					yield return null;
				}
			}
		}

		private Transform NewInstance()
		{
			var go = Object.Instantiate(prefab.gameObject, spawnPool.group);
			go.SetActive(false);
			return go.transform;
		}

		internal Transform SpawnInstance()
		{
			Transform instance;
			if (despawned.Count > 0)
			{
				instance = despawned[0];
				despawned.RemoveAt(0);
			}
			else if (limitInstances && totalCount >= limitAmount)
			{
				if (!limitFIFO || spawned.Count == 0)
				{
					return null;
				}
				instance = spawned[0];
				spawned.RemoveAt(0);
			}
			else
			{
				instance = NewInstance();
			}
			spawned.Add(instance);
			return instance;
		}

		internal bool DespawnInstance(Transform instance)
		{
			if (!spawned.Remove(instance))
			{
				return false;
			}
			despawned.Add(instance);
			instance.gameObject.SetActive(false);
			if (cullDespawned && !culling && totalCount > cullAbove)
			{
				spawnPool.StartCoroutine(CullDespawned());
			}
			return true;
		}

		private IEnumerator CullDespawned()
		{
			culling = true;
			while (totalCount > cullAbove && despawned.Count > 0)
			{
				yield return new WaitForSeconds(cullDelay);
				for (int n = 0; n < cullMaxPerPass && totalCount > cullAbove && despawned.Count > 0; n++)
				{
					Object.Destroy(despawned[0].gameObject);
					despawned.RemoveAt(0);
				}
			}
			culling = false;
		}
	}
}
