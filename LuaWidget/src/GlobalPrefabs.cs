/*
 * Exposes two Inspector-assigned prefab references through a MonoSingleton for global access.
 */
using UnityEngine;

public class GlobalPrefabs : MonoSingleton<GlobalPrefabs>
{
    public GameObject _GlobalPropertyPanel;
    public GameObject _GlobalNavigation;
}
