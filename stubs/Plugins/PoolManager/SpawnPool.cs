// Stand-in for PathologicalGames PoolManager's SpawnPool and SpawnPoolsDict: pooled instances of prefabs, reused after Despawn.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// Spawns instances of prefabs under its own transform, reusing despawned (inactive) instances of the same prefab.
    /// </summary>
    public sealed class SpawnPool : MonoBehaviour
    {
        /// <summary>
        /// Unlike PoolManager, where a pool adds itself under this name to PoolManager.Pools when
        /// it wakes, this stub registers nothing, so the name only labels the pool.
        /// </summary>
        public string poolName = "";

        readonly Dictionary<Transform, List<Transform>> despawnedByPrefab = new Dictionary<Transform, List<Transform>>();
        readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
        readonly List<Transform> spawned = new List<Transform>();

        public Transform Spawn(Transform prefab)
        {
            Transform inst;
            List<Transform> despawned;
            if (despawnedByPrefab.TryGetValue(prefab, out despawned) && despawned.Count > 0)
            {
                inst = despawned[despawned.Count - 1];
                despawned.RemoveAt(despawned.Count - 1);
            }
            else
            {
                inst = Instantiate(prefab);
                inst.name = prefab.name;
                prefabOf[inst] = prefab;
            }
            inst.parent = transform;
            inst.gameObject.SetActive(true);
            spawned.Add(inst);
            return inst;
        }

        public void Despawn(Transform instance)
        {
            if (!spawned.Remove(instance)) return;
            instance.gameObject.SetActive(false);
            Transform prefab = prefabOf[instance];
            List<Transform> despawned;
            if (!despawnedByPrefab.TryGetValue(prefab, out despawned))
            {
                despawned = new List<Transform>();
                despawnedByPrefab[prefab] = despawned;
            }
            despawned.Add(instance);
        }

        public void DespawnAll()
        {
            foreach (Transform inst in spawned.ToArray()) Despawn(inst);
        }

        /// <summary>Destroys every instance, spawned or not, and forgets them.</summary>
        public void Clear()
        {
            foreach (Transform inst in prefabOf.Keys)
                if (inst != null) Destroy(inst.gameObject);
            prefabOf.Clear();
            despawnedByPrefab.Clear();
            spawned.Clear();
        }
    }

    /// <summary>The pools by name.</summary>
    public class SpawnPoolsDict : Dictionary<string, SpawnPool> { }
}
