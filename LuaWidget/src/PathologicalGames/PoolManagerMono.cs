namespace PathologicalGames
{
    using UnityEngine;
	
    public static class PoolManager
    {
        /// <summary>
        /// A single app-wide registry; the reference is fixed but its contents are not.
        /// </summary>
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();

    }
	
    public static class PoolManagerUtils
    {
        /// <summary>
        /// Wraps GameObject.SetActive(). This is not used by PoolManager, but
        /// is included to smooth over any Unity active state version 
        /// inconsistencies in the free and pro versions.
        /// </summary>
        internal static void SetActive(GameObject obj, bool state)
        {
            obj.SetActive(state);
        }
		
        internal static bool activeInHierarchy(GameObject obj)
        {
            return obj.activeInHierarchy;
        }
    }
}
