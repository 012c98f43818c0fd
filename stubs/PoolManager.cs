// Stand-in for the PoolManager plug-in: a spawn makes a new copy of the prefab where asked,
// activates it and sends it OnSpawned.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	public static readonly SpawnPools Pools = new SpawnPools();
}

public class SpawnPools
{
	readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

	public SpawnPool this[string name]
	{
		get
		{
			if (!pools.ContainsKey(name)) pools[name] = new SpawnPool();
			return pools[name];
		}
	}
}

public class SpawnPool
{
	public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
	{
		GameObject spawned = Object.Instantiate(prefab.gameObject);
		spawned.transform.position = position;
		spawned.SetActive(true);
		spawned.SendMessage("OnSpawned");
		return spawned.transform;
	}
}
